namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    ///     Represents the model object <code>DilutorValveType</code>.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DilutorValveType : MachineObjectData, IComposite, IValveType, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        ///     The type name.
        /// </summary>
        public const string TypeName = "DilutorValveTypeDescription";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DilutorValveType" /> class.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        internal DilutorValveType(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates a modifyable copy of this instance.
        /// </summary>
        /// <returns>A modifyable copy of this instance</returns>
        public new DilutorValveType CreateUpdateObject()
        {
            // The base copy is rewrapped as DilutorValveType so callers get the typed parameter
            // accessors. This method hides the base method rather than overriding it, so a call
            // through a MachineObjectData reference returns the untyped copy.
            return base.CreateUpdateObject().ToModelObject<DilutorValveType>();
        }

        /// <summary>
        ///     Gets the model object metadata.
        /// </summary>
        /// <value>The model object metadata.</value>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every read. Index 0 relies on the ModelObject attribute on
                // this class, which carries TypeName. Without it the indexer throws, and an
                // attribute of another type would give null through the "as" cast.
                return ((typeof(DilutorValveType)).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        ///     IsImmutable parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<bool> IsImmutable
        {
            // Every read builds a new accessor bound to this instance. The string key, not the
            // property name, selects the stored parameter, so renaming the property leaves the key
            // unchanged.
            get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
        }

        /// <summary>
        ///     IsEmbeddedResource parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
        }

        /// <summary>
        ///     NumberOfPorts parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> NumberOfPorts
        {
            // NumberOfPorts is stored as a plain int with no range check here. The port-number
            // parameters below are separate values and are not checked against it in this class.
            get { return new ParameterAccessor<int>(this, "NumberOfPorts"); }
        }

        /// <summary>
        ///     ToolPositionPort parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> ToolPositionPort
        {
            // ToolPositionPort is a port number held as an int, like the home and homing ports.
            // Any agreement with NumberOfPorts is left to whoever writes the values.
            get { return new ParameterAccessor<int>(this, "ToolPositionPort"); }
        }

        /// <summary>
        ///     HomePositionPort parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> HomePositionPort
        {
            get { return new ParameterAccessor<int>(this, "HomePositionPort"); }
        }

        /// <summary>
        ///     PlungerHomingPositionPort parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> PlungerHomingPositionPort
        {
            get { return new ParameterAccessor<int>(this, "PlungerHomingPositionPort"); }
        }

        /// <summary>
        ///     OffsetPort1 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort1
        {
            // There are eight fixed offset parameters, one per key "OffsetPort1".."OffsetPort8". A
            // valve type with more ports has no offset accessor beyond the eighth.
            get { return new ParameterAccessor<double>(this, "OffsetPort1"); }
        }

        /// <summary>
        ///     OffsetPort2 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort2
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort2"); }
        }

        /// <summary>
        ///     OffsetPort3 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort3
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort3"); }
        }

        /// <summary>
        ///     OffsetPort4 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort4
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort4"); }
        }

        /// <summary>
        ///     OffsetPort5 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort5
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort5"); }
        }

        /// <summary>
        ///     OffsetPort6 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort6
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort6"); }
        }

        /// <summary>
        ///     OffsetPort7 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort7
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort7"); }
        }

        /// <summary>
        ///     OffsetPort8 parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> OffsetPort8
        {
            get { return new ParameterAccessor<double>(this, "OffsetPort8"); }
        }

        /// <summary>
        ///     SwitchTime parameter.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> SwitchTime
        {
            // SwitchTime is a double whose unit is not stated in this class.
            get { return new ParameterAccessor<double>(this, "SwitchTime"); }
        }
    }
}
