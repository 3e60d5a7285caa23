/*
 * Wraps a machine data object as a typed liquid adapter and exposes its location, dimension,
 * volume, needle and syringe parameters by string key. Reading any property creates a new
 * ParameterAccessor bound to this instance, so no state is kept here and the key literal decides
 * which parameter is reached. CreateUpdateObject runs the base version and converts its result
 * back to this type.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "AdapterLiquidD7_85Description")]
    public class AdapterLiquidD7_85 : MachineObjectData, IToolFluid
    {
        public const string TypeName = "AdapterLiquidD7_85Description";
        
        internal AdapterLiquidD7_85(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        /// <summary>
        /// Hides the base method through new, so only callers holding this class get the typed
        /// result; through a MachineObjectData reference the base method runs.
        /// </summary>
        public new AdapterLiquidD7_85 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<AdapterLiquidD7_85>();
		}

        /// <summary>
        /// Reads the first ModelObject attribute declared directly on this class, ignoring
        /// inherited ones, with a new reflection lookup on each read.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            (typeof (AdapterLiquidD7_85).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;

        #region Parameters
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

        public ParameterAccessor<double> Volume => new ParameterAccessor<double>(this, "Volume");

        public ParameterAccessor<string> Gauge => new ParameterAccessor<string>(this, "Gauge");

        public ParameterAccessor<double> NeedleLength => new ParameterAccessor<double>(this, "NeedleLength");

        public ParameterAccessor<double> ScaleLength => new ParameterAccessor<double>(this, "ScaleLength");

        public ParameterAccessor<string> PointStyle => new ParameterAccessor<string>(this, "PointStyle");

        public ParameterAccessor<int> NeedleGuideType => new ParameterAccessor<int>(this, "NeedleGuideType");

        /// <summary>
        /// The syringe type is held as a MachineObjectReference, not as a number or text.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> SyringeType => new ParameterAccessor<MachineObjectReference>(this, "SyringeType");

        /// <summary>
        /// Length of instrument to be picked.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength => new ParameterAccessor<double>(this, "InstrumentLength");
        #endregion
    }
}
