/*
 * Typed wrapper for the DeliverLiquidDilutor activity: a Dilutor machine object, a volume,
 * separate aspirate and dispense flow rates, a pull-up delay after aspirating, and two int port
 * numbers, one for the solvent and one for delivery. Each property returns a new ParameterAccessor
 * keyed by its own name, and TypeName reads the name from the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DeliverLiquidDilutor")]
    public class DeliverLiquidDilutor : ActivityData
    {
        internal DeliverLiquidDilutor(ActivityData dataObject) : base(dataObject) { }
        public DeliverLiquidDilutor() : base() { }
        /// <summary>
        /// The name associated with the DeliverLiquidDilutor activity.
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
                return (typeof(DeliverLiquidDilutor).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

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

        public ParameterAccessor<double> AspirateFlowRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "AspirateFlowRate");
            }
        }

        /// <summary>
        /// AspiratePullupDelay uses a different key from the PullupDelay parameter of CleanSyringe,
        /// so the two are distinct parameter names even though both are doubles.
        /// </summary>
        public ParameterAccessor<double> AspiratePullupDelay
        {
            get
            {
                return new ParameterAccessor<double>(this, "AspiratePullupDelay");
            }
        }

        public ParameterAccessor<double> DispenseFlowRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "DispenseFlowRate");
            }
        }

        /// <summary>
        /// SolventPort and DeliveryPort are independent int parameters; this class does not check
        /// that they differ or that either is in range.
        /// </summary>
        public ParameterAccessor<int> SolventPort
        {
            get
            {
                return new ParameterAccessor<int>(this, "SolventPort");
            }
        }

        public ParameterAccessor<int> DeliveryPort
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeliveryPort");
            }
        }
    }
}
