/*
 * Presents an inherited MachineObjectData as the typed model object that TypeName names, with one
 * typed accessor per stored parameter. The ModelObject attribute carries TypeName.
 * CreateUpdateObject asks the base for an update object and converts it to ToolDilutor_53, so
 * changes are made through the same properties that reads use. No fields are declared, so
 * parameter values are held only in the inherited data. The constructor is internal and wraps a
 * given data object, so instances come from code inside this assembly.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using System.Xml.Serialization;
    
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    
    /// <summary>
    /// ToolDilutor_53.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ToolDilutor_53 : MachineObjectData, ICalibratable, IToolDilutor, ITool, IMountable, IComposite, IToolNeedle, IClipHolder, IXmlSerializable, IToolPlungerStrategy, IParameterContainer, IHasToolTipType
    {
        /// <summary>
        /// Name of the model object type that this class represents.
        /// </summary>
        public const string TypeName = "ToolDilutor_53Description";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDilutor_53"/> class.
        /// </summary>
        /// <param name="dataObject">The underlying <see cref="MachineObjectData"/>.</param>
        internal ToolDilutor_53(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates the update object and converts it into a <see cref="ToolDilutor_53"/>.
        /// </summary>
        /// <returns>The update object as <see cref="ToolDilutor_53"/>.</returns>
        public new ToolDilutor_53 CreateUpdateObject()
        {
            // Hides the base method rather than overriding it, so the typed conversion happens
            // only when the caller's static type is ToolDilutor_53; through a MachineObjectData
            // reference the base version runs instead.
            return base.CreateUpdateObject().ToModelObject<ToolDilutor_53>();
        }

        /// <summary>
        /// Gets metadata as attribute
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Performs the reflection lookup anew each time it is read.
            get
            {
                // The false argument skips inherited attributes, and [0] takes the first match;
                // removing the ModelObject attribute from this class would leave an empty array
                // and make the index throw IndexOutOfRangeException.
                return typeof(ToolDilutor_53).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        // custom properties
        public ParameterAccessor<System.String> Location { get { return new ParameterAccessor<System.String>(this, "Location"); } }
        /// <summary>
        /// Every getter returns a freshly built accessor over this instance, keyed by a string. The
        /// string selects the parameter, and the compiler does not check it, so a misspelt key
        /// reaches a different parameter name than intended.
        /// </summary>
        public ParameterAccessor<System.String> DisplayLocation { get { return new ParameterAccessor<System.String>(this, "DisplayLocation"); } }
        public ParameterAccessor<System.Double> Length { get { return new ParameterAccessor<System.Double>(this, "Length"); } }
        public ParameterAccessor<System.Double> MountingPlateThickness { get { return new ParameterAccessor<System.Double>(this, "MountingPlateThickness"); } }
        public ParameterAccessor<System.Int32> ToolMapId { get { return new ParameterAccessor<System.Int32>(this, "ToolMapId"); } }
        public ParameterAccessor<System.Int32> CouplingCount { get { return new ParameterAccessor<System.Int32>(this, "CouplingCount"); } }
        public ParameterAccessor<System.String> ReservedParkSlot { get { return new ParameterAccessor<System.String>(this, "ReservedParkSlot"); } }
        /// <summary>
        /// Calibration Vectors and reference point ids come in left-head and right-head pairs, each
        /// stored under its own name.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead { get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationLeftHead"); } }
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationRightHead { get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationRightHead"); } }
        public ParameterAccessor<System.Int32> ReferencePointIdLeftHead { get { return new ParameterAccessor<System.Int32>(this, "ReferencePointIdLeftHead"); } }
        public ParameterAccessor<System.Int32> ReferencePointIdRightHead { get { return new ParameterAccessor<System.Int32>(this, "ReferencePointIdRightHead"); } }
        public ParameterAccessor<System.String> Gauge { get { return new ParameterAccessor<System.String>(this, "Gauge"); } }
        public ParameterAccessor<System.Double> NeedleLength { get { return new ParameterAccessor<System.Double>(this, "NeedleLength"); } }
        /// <summary>
        /// Stored as Int32 in this class; ToolGas1000 keeps a parameter of the same name as String.
        /// </summary>
        public ParameterAccessor<System.Int32> PointStyle { get { return new ParameterAccessor<System.Int32>(this, "PointStyle"); } }
        public ParameterAccessor<System.Int32> NeedleGuideType { get { return new ParameterAccessor<System.Int32>(this, "NeedleGuideType"); } }
        public ParameterAccessor<System.Double> TransferTubeVolume { get { return new ParameterAccessor<System.Double>(this, "TransferTubeVolume"); } }
        /// <summary>
        /// This parameter and NeedleType are typed as MachineObjectReference.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> Dilutor { get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "Dilutor"); } }
        /// <summary>
        /// The two X-axis boundaries are read and written separately; this class does not tie one
        /// to the other.
        /// </summary>
        public ParameterAccessor<System.Double> XAxisLowerBoundary { get { return new ParameterAccessor<System.Double>(this, "XAxisLowerBoundary"); } }
        public ParameterAccessor<System.Double> XAxisUpperBoundary { get { return new ParameterAccessor<System.Double>(this, "XAxisUpperBoundary"); } }
        public ParameterAccessor<System.Boolean> SupportsPlungerCalibration { get { return new ParameterAccessor<System.Boolean>(this, "SupportsPlungerCalibration"); } }
        public ParameterAccessor<System.Boolean> HasPlunger { get { return new ParameterAccessor<System.Boolean>(this, "HasPlunger"); } }
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> NeedleType { get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "NeedleType"); } }
        /// <summary>
        /// New parameters follow the same one-line pattern, with the parameter name in the string
        /// key.
        /// </summary>
        public ParameterAccessor<System.Double> InstrumentLength { get { return new ParameterAccessor<System.Double>(this, "InstrumentLength"); } }
    }
}
