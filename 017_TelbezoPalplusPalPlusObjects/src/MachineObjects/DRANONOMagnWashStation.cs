namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class DRANONOMagnWashStationDescription of PAL+ API
    /// MachineObject of XCA type DRANONOMagnWashStation.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DRANONOMagnWashStationDescription")]
    public class DRANONOMagnWashStation : MachineObjectData, IComposite, ICreatable, IEditChildrenProhibited, IIndexableComposite, IMachineObjectData, IMoveTarget, IObstacle, ITeachable, ITeachTarget, IWashSource, IWashStation, IWasteTarget 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "DRANONOMagnWashStationDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="DRANONOMagnWashStation"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal DRANONOMagnWashStation(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new DRANONOMagnWashStation CreateUpdateObject() 
        {
            // Returns the modifiable copy as DRANONOMagnWashStation. This instance itself is not the
            // one to edit.
            return base.CreateUpdateObject().ToModelObject<DRANONOMagnWashStation>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 assumes a single ModelObjectAttribute whose name equals TypeName.
                return (typeof(DRANONOMagnWashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region MaxIndex : int
        /// <summary>
        /// "MaxIndex" Accessor for PAL+ XCA parameter DRANONOMagnWashStationDescription.MaxIndex.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                // The raw int is returned with no bound, and no link to WashVialCount is checked.
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }
        #endregion

        #region WashVialCount : int
        /// <summary>
        /// "WashVialCount" Accessor for PAL+ XCA parameter DRANONOMagnWashStationDescription.WashVialCount.
        /// </summary>
        public ParameterAccessor<int> WashVialCount
        {
            get
            {
                // Each read builds a new accessor keyed by the literal name.
                return new ParameterAccessor<int>(this, "WashVialCount");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
