using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayContainerCustom' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayContainerCustomDescription")]
    public class TrayContainerCustom : MachineObjectData, IComposite, ICreatable, ICustomTrayContainer, IObstacle, ITeachable, ITeachTarget
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayContainerCustomDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayContainerCustom(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayContainerCustom CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayContainerCustom>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayContainerCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface ICustomTrayContainer
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> TrayContainerType
        {
            get
            {
                // A reference to another machine object that serves as this container's type.
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "TrayContainerType");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> SlotCount
        {
            get
            {
                // Slot count is a plain int; no range is checked by this accessor.
                return new ParameterAccessor<int>(this, "SlotCount");
            }
        }
        #endregion
    }
}
