using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayAdapterTypeCustom' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayAdapterTypeCustomDescription")]
    public class TrayAdapterTypeCustom : MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayAdapterTypeCustomDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayAdapterTypeCustom(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayAdapterTypeCustom CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayAdapterTypeCustom>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayAdapterTypeCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface ITemplateBasedMachineObject
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable
        {
            get
            {
                // Whether the type may be edited is held as data; this accessor does not block
                // writes when it is true.
                return new ParameterAccessor<bool>(this, "IsImmutable");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsEmbeddedResource");
            }
        }
        #endregion
        #region interface ITemplateBasedMachineObjectType
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> LengthX
        {
            get
            {
                // The three lengths are independent double parameters.
                return new ParameterAccessor<double>(this, "LengthX");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> LengthY
        {
            get
            {
                return new ParameterAccessor<double>(this, "LengthY");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> LengthZ
        {
            get
            {
                return new ParameterAccessor<double>(this, "LengthZ");
            }
        }
        #endregion
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> SlotOffset
        {
            get
            {
                // Declared outside every interface region, so it is reachable only through this
                // concrete type.
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "SlotOffset");
            }
        }
    }
}
