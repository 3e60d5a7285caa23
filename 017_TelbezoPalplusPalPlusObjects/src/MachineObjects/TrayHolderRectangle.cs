using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayHolderRectangle' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayHolderRectangleDescription")]
    public class TrayHolderRectangle : MachineObjectData, I3SlotTrayHolder, IComposite, ICreatable, IObstacle, IRectangleTrayContainer, ITeachable, ITeachTarget, TrayContainer
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayHolderRectangleDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayHolderRectangle(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayHolderRectangle CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayHolderRectangle>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayHolderRectangle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface I3SlotTrayHolder
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> SlotCount
        {
            get
            {
                // SlotCount is a separate int and is not checked against the three config strings.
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
                // Slot config strings are passed through as stored; no format is applied by the
                // accessor.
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
        #endregion
    }
}
