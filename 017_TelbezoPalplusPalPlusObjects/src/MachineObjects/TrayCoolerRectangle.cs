using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayCoolerRectangle' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayCoolerRectangleDescription")]
    public class TrayCoolerRectangle : MachineObjectData, I3SlotTrayHolder, IComposite, ICreatable, IObstacle, IRectangleTrayContainer, ITeachable, ITeachTarget
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayCoolerRectangleDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayCoolerRectangle(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayCoolerRectangle CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayCoolerRectangle>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayCoolerRectangle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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
                // Although the type implements I3SlotTrayHolder, only SlotCount and Slot1Config
                // are exposed here.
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
                // Slot1Config is the only slot config string exposed on this type.
                return new ParameterAccessor<string>(this, "Slot1Config");
            }
        }
        #endregion
    }
}
