/*
 * Wraps a machine data object as a typed dilutor adapter and exposes its location, geometry,
 * needle, plunger and axis-boundary parameters. Each property builds a new ParameterAccessor on
 * every read from this instance and a string key, so this class caches nothing and the key literal
 * decides which parameter is reached. CreateUpdateObject calls the base version and converts its
 * result back to this type, so the copy a caller edits still has these typed parameter properties.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "AdapterDilutor_93Description")]
    public class AdapterDilutor_93 : MachineObjectData, IToolDilutor
    {
        public const string TypeName = "AdapterDilutor_93Description";
        
        internal AdapterDilutor_93(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        /// <summary>
        /// Marked new, so it hides the base method rather than overriding it: a caller holding this
        /// object through a MachineObjectData variable gets the untyped base result instead.
        /// </summary>
        public new AdapterDilutor_93 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<AdapterDilutor_93>();
		}

        /// <summary>
        /// Reads the first ModelObject attribute declared on this class itself, ignoring inherited
        /// ones. The [0] index throws if the attribute is absent, and the reflection lookup runs
        /// again on every read.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            (typeof (AdapterDilutor_93).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;

        #region Parameters
        /// <summary>
        /// Location and DisplayLocation use separate keys, so each is read and written on its own.
        /// </summary>
        public ParameterAccessor<string> Location => new ParameterAccessor<string>(this, "Location");

        public ParameterAccessor<string> DisplayLocation => new ParameterAccessor<string>(this, "DisplayLocation");

        /// <summary>
        /// Total Length of the object
        /// </summary>
        public ParameterAccessor<double> Length => new ParameterAccessor<double>(this, "Length");

        /// <summary>
        /// Thickness of the mounting plate of the object
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness => new ParameterAccessor<double>(this, "MountingPlateThickness");

        public ParameterAccessor<string> Gauge => new ParameterAccessor<string>(this, "Gauge");

        public ParameterAccessor<double> NeedleLength => new ParameterAccessor<double>(this, "NeedleLength");

        public ParameterAccessor<int> PointStyle => new ParameterAccessor<int>(this, "PointStyle");

        public ParameterAccessor<int> NeedleGuideType => new ParameterAccessor<int>(this, "NeedleGuideType");

        public ParameterAccessor<double> TransferTubeVolume => new ParameterAccessor<double>(this, "TransferTubeVolume");

        /// <summary>
        /// Typed as MachineObjectReference rather than a number, text or flag like most parameters
        /// here.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Dilutor => new ParameterAccessor<MachineObjectReference>(this, "Dilutor");

        /// <summary>
        /// Valid X-axis lower position from machine coordinates
        /// </summary>
        public ParameterAccessor<double> XAxisLowerBoundary => new ParameterAccessor<double>(this, "XAxisLowerBoundary");

        /// <summary>
        /// Valid X-axis upper position from machine coordinates
        /// </summary>
        public ParameterAccessor<double> XAxisUpperBoundary => new ParameterAccessor<double>(this, "XAxisUpperBoundary");

        public ParameterAccessor<bool> SupportsPlungerCalibration => new ParameterAccessor<bool>(this, "SupportsPlungerCalibration");

        public ParameterAccessor<bool> HasPlunger => new ParameterAccessor<bool>(this, "HasPlunger");

        public ParameterAccessor<MachineObjectReference> NeedleType => new ParameterAccessor<MachineObjectReference>(this, "NeedleType");

        /// <summary>
        /// Length of instrument to be picked.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength => new ParameterAccessor<double>(this, "InstrumentLength");
        #endregion
    }
}
