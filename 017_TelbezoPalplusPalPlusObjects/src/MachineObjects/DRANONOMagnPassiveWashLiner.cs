namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class DRANONOMagnPassiveWashLinerDescription of PAL+ API
    /// MachineObject of XCA type DRANONOMagnPassiveWashLiner.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DRANONOMagnPassiveWashLinerDescription")]
    public class DRANONOMagnPassiveWashLiner : MachineObjectData, IComposite, IMachineObjectData, IMoveTarget, IPenetratable, ITeachable, IWashSource 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "DRANONOMagnPassiveWashLinerDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="DRANONOMagnPassiveWashLiner"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal DRANONOMagnPassiveWashLiner(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new DRANONOMagnPassiveWashLiner CreateUpdateObject() 
        {
            // Returns a typed modifiable copy, built by the base CreateUpdateObject and re-wrapped
            // by ToModelObject.
            return base.CreateUpdateObject().ToModelObject<DRANONOMagnPassiveWashLiner>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Needs exactly one ModelObjectAttribute on the class. Without it, index 0 throws
                // rather than yielding null.
                return (typeof(DRANONOMagnPassiveWashLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region Index : int
        /// <summary>
        /// "Index" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.Index.
        /// </summary>
        public ParameterAccessor<int> Index
        {
            get
            {
                // Index and MaxIndex are read independently. Index <= MaxIndex is not checked
                // here.
                return new ParameterAccessor<int>(this, "Index");
            }
        }
        #endregion

        #region MaxIndex : int
        /// <summary>
        /// "MaxIndex" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.MaxIndex.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }
        #endregion

        #region VoidDistance : double
        /// <summary>
        /// "VoidDistance" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.VoidDistance.
        /// </summary>
        public ParameterAccessor<double> VoidDistance
        {
            get
            {
                // The parameter key string must match the XCA name exactly, because the property
                // name is not used for lookup.
                return new ParameterAccessor<double>(this, "VoidDistance");
            }
        }
        #endregion

        #region Volume : double
        /// <summary>
        /// "Volume" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.Volume.
        /// </summary>
        public ParameterAccessor<double> Volume
        {
            get
            {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }
        #endregion

        #region ZTolerance : double
        /// <summary>
        /// "ZTolerance" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.ZTolerance.
        /// </summary>
        public ParameterAccessor<double> ZTolerance
        {
            get
            {
                return new ParameterAccessor<double>(this, "ZTolerance");
            }
        }
        #endregion

        #region PenetrationSpeed : double
        /// <summary>
        /// "PenetrationSpeed" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.PenetrationSpeed.
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed
        {
            get
            {
                // PenetrationSpeed and DepenetrationSpeed are separate keys, and no sign or range
                // is enforced on either.
                return new ParameterAccessor<double>(this, "PenetrationSpeed");
            }
        }
        #endregion

        #region DepenetrationSpeed : double
        /// <summary>
        /// "DepenetrationSpeed" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.DepenetrationSpeed.
        /// </summary>
        public ParameterAccessor<double> DepenetrationSpeed
        {
            get
            {
                return new ParameterAccessor<double>(this, "DepenetrationSpeed");
            }
        }
        #endregion

        #region MaxNdlPenetrDepth : double
        /// <summary>
        /// "MaxNdlPenetrDepth" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.MaxNdlPenetrDepth.
        /// </summary>
        public ParameterAccessor<double> MaxNdlPenetrDepth
        {
            get
            {
                // MaxNdlPenetrDepth and DefNdlPenetrDepth are independent values. This class does
                // not keep the default within the maximum.
                return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth");
            }
        }
        #endregion

        #region DefNdlPenetrDepth : double
        /// <summary>
        /// "DefNdlPenetrDepth" Accessor for PAL+ XCA parameter DRANONOMagnPassiveWashLinerDescription.DefNdlPenetrDepth.
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth
        {
            get
            {
                return new ParameterAccessor<double>(this, "DefNdlPenetrDepth");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
