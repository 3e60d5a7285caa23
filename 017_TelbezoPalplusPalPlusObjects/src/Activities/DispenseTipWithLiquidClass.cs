/*
 * Typed wrapper for the DispenseTipWithLiquidClass activity with a Target machine object, an int
 * Index, a double volume and a bool UseLLD flag. Unlike DispenseTip, it carries no flow rate or
 * delay parameters. TypeName comes from the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DispenseTipWithLiquidClass")]
    public class DispenseTipWithLiquidClass : ActivityData
    {
        internal DispenseTipWithLiquidClass(ActivityData dataObject) : base(dataObject) { }
        public DispenseTipWithLiquidClass() : base() { }
        /// <summary>
        /// The name associated with the DispenseTipWithLiquidClass activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (typeof(DispenseTipWithLiquidClass).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target {
            get {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }

        /// <summary>
        /// Index is stored beside Target as a separate int, with no range check made here.
        /// </summary>
        public ParameterAccessor<int> Index {
            get {
                return new ParameterAccessor<int>(this, "Index");
            }
        }
        
        public ParameterAccessor<double> Volume {
            get {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }


        /// <summary>
        /// The key is "UseLLD" exactly as written, and the property keeps that abbreviation; its
        /// accessor is typed bool.
        /// </summary>
        public ParameterAccessor<bool> UseLLD {
            get {
                return new ParameterAccessor<bool>(this, "UseLLD");
            }
        }
    }
}
