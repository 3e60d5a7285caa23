namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class DRANONOTraySlotGBDescription of PAL+ API
    /// MachineObject of XCA type DRANONOTraySlotGB.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DRANONOTraySlotGBDescription")]
    public class DRANONOTraySlotGB : MachineObjectData, IComposite, IMachineObjectData, ITeachable, ITraySlot 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "DRANONOTraySlotGBDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="DRANONOTraySlotGB"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal DRANONOTraySlotGB(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new DRANONOTraySlotGB CreateUpdateObject() 
        {
            // Returns the modifiable copy typed as DRANONOTraySlotGB.
            return base.CreateUpdateObject().ToModelObject<DRANONOTraySlotGB>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Relies on the single ModelObjectAttribute, whose name must stay equal to
                // TypeName.
                return (typeof(DRANONOTraySlotGB).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region ExtensionX : double
        /// <summary>
        /// "ExtensionX" Accessor for PAL+ XCA parameter DRANONOTraySlotGBDescription.ExtensionX.
        /// </summary>
        public ParameterAccessor<double> ExtensionX
        {
            get
            {
                // ExtensionX and ExtensionY are separate double keys, and no sign or minimum is
                // enforced.
                return new ParameterAccessor<double>(this, "ExtensionX");
            }
        }
        #endregion

        #region ExtensionY : double
        /// <summary>
        /// "ExtensionY" Accessor for PAL+ XCA parameter DRANONOTraySlotGBDescription.ExtensionY.
        /// </summary>
        public ParameterAccessor<double> ExtensionY
        {
            get
            {
                return new ParameterAccessor<double>(this, "ExtensionY");
            }
        }
        #endregion

        #region OffsetFromParent : Vector
        /// <summary>
        /// "OffsetFromParent" Accessor for PAL+ XCA parameter DRANONOTraySlotGBDescription.OffsetFromParent.
        /// </summary>
        public ParameterAccessor<Vector> OffsetFromParent
        {
            get
            {
                // A Vector accessor, with Vector coming from Base.Mathematics. The offset is
                // stored relative to the parent object, as the key name says, and is not resolved
                // to absolute coordinates here.
                return new ParameterAccessor<Vector>(this, "OffsetFromParent");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
