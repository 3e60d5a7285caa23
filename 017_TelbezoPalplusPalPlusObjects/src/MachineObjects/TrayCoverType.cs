using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayCoverType' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayCoverTypeDescription")]
    public class TrayCoverType : MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, ITrayCoverType
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayCoverTypeDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayCoverType(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayCoverType CreateUpdateObject()
        {
            // Rewraps the base update object as this type so its accessors can build the update.
            return base.CreateUpdateObject().ToModelObject<TrayCoverType>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayCoverType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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
        public ParameterAccessor<double> ZTolerance
        {
            get
            {
                // This type's template region carries ZTolerance and only LengthX and LengthY,
                // with no LengthZ.
                return new ParameterAccessor<double>(this, "ZTolerance");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> LengthX
        {
            get
            {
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
        #endregion
        #region interface ITrayCoverType
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> CoverThickness
        {
            get
            {
                // The cover thickness and the two offsets are independent doubles; no relation
                // between them is enforced here.
                return new ParameterAccessor<double>(this, "CoverThickness");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> MinZOffset
        {
            get
            {
                return new ParameterAccessor<double>(this, "MinZOffset");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> ContactOffsetForSmallToolTip
        {
            get
            {
                // A separate contact offset used for small tool tips, stored beside MinZOffset
                // rather than derived from it.
                return new ParameterAccessor<double>(this, "ContactOffsetForSmallToolTip");
            }
        }
        #endregion
    }
}
