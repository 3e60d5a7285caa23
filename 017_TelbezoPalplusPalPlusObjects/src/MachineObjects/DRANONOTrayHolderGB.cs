namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class DRANONOTrayHolderGBDescription of PAL+ API
    /// MachineObject of XCA type DRANONOTrayHolderGB.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DRANONOTrayHolderGBDescription")]
    public class DRANONOTrayHolderGB : MachineObjectData, IComposite, ICreatable, IMachineObjectData, IObstacle, ITeachable, ITeachTarget, TrayContainer 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "DRANONOTrayHolderGBDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="DRANONOTrayHolderGB"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal DRANONOTrayHolderGB(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new DRANONOTrayHolderGB CreateUpdateObject() 
        {
            // Re-wraps the base update copy as DRANONOTrayHolderGB so typed accessors can be used on
            // it.
            return base.CreateUpdateObject().ToModelObject<DRANONOTrayHolderGB>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Throws if the ModelObjectAttribute is missing, because index 0 is read without a
                // length check.
                return (typeof(DRANONOTrayHolderGB).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region SlotCount : int
        /// <summary>
        /// "SlotCount" Accessor for PAL+ XCA parameter DRANONOTrayHolderGBDescription.SlotCount.
        /// </summary>
        public ParameterAccessor<int> SlotCount
        {
            get
            {
                // SlotCount is not tied to how many SlotNConfig accessors exist. Only Slot1Config
                // and Slot2Config are exposed.
                return new ParameterAccessor<int>(this, "SlotCount");
            }
        }
        #endregion

        #region Slot1Config : string
        /// <summary>
        /// "Slot1Config" Accessor for PAL+ XCA parameter DRANONOTrayHolderGBDescription.Slot1Config.
        /// </summary>
        public ParameterAccessor<string> Slot1Config
        {
            get
            {
                // Config strings pass through as stored. Their format is not parsed or validated
                // here.
                return new ParameterAccessor<string>(this, "Slot1Config");
            }
        }
        #endregion

        #region Slot2Config : string
        /// <summary>
        /// "Slot2Config" Accessor for PAL+ XCA parameter DRANONOTrayHolderGBDescription.Slot2Config.
        /// </summary>
        public ParameterAccessor<string> Slot2Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot2Config");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
