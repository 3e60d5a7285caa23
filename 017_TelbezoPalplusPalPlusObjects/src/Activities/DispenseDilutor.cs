/*
 * Typed wrapper for the DispenseDilutor activity with a Dilutor machine object, a volume and a
 * single flow rate. Compared with DeliverLiquidDilutor, it has no aspirate settings or port
 * numbers. TypeName comes from the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DispenseDilutor")]
    public class DispenseDilutor : ActivityData
    {
        internal DispenseDilutor(ActivityData dataObject) : base(dataObject) { }
        public DispenseDilutor() : base() { }
        /// <summary>
        /// The name associated with the DispenseDilutor activity.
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
                return (typeof(DispenseDilutor).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// The key "Dilutor" is the same as in DeliverLiquidDilutor, and each class binds it to its
        /// own instance.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Dilutor
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Dilutor");
            }
        }

        public ParameterAccessor<double> Volume
        {
            get
            {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }

        /// <summary>
        /// Only one FlowRate key is used here, not the separate aspirate and dispense rates of
        /// DeliverLiquidDilutor.
        /// </summary>
        public ParameterAccessor<double> FlowRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "FlowRate");
            }
        }
    }
}
