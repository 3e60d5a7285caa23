using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayHolder1x4Gantry' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayHolder1x4GantryDescription")]
    public class TrayHolder1x4Gantry : MachineObjectData, IComposite, ICreatable, IObstacle, IRectangleTrayContainer, ITeachable, ITeachTarget
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayHolder1x4GantryDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayHolder1x4Gantry(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayHolder1x4Gantry CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayHolder1x4Gantry>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayHolder1x4Gantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> SlotCount
        {
            get
            {
                // The slot accessors are declared on the class directly, since no slot-holder
                // interface is implemented.
                return new ParameterAccessor<int>(this, "SlotCount");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot1Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot1Config");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot2Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot2Config");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot3Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot3Config");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot4Config
        {
            get
            {
                // The fourth slot config exists only on this 1x4 holder; three-slot code paths
                // will not see it.
                return new ParameterAccessor<string>(this, "Slot4Config");
            }
        }
    }
}
