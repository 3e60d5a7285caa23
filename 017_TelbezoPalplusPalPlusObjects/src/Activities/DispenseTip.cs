/*
 * Typed wrapper for the DispenseTip activity: volume, flow rate and a dispense delay as doubles,
 * plus a bool that turns liquid-level tracking on or off. It has no target or index parameter.
 * TypeName reads the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DispenseTip")]
    public class DispenseTip : ActivityData
    {
        internal DispenseTip(ActivityData dataObject) : base(dataObject) { }
        public DispenseTip() : base() { }
        /// <summary>
        /// The name associated with the DispenseTip activity.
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
                return (typeof(DispenseTip).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }        

        public ParameterAccessor<double> Volume        {
            get {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }

        public ParameterAccessor<double> FlowRate {
            get {
                return new ParameterAccessor<double>(this, "FlowRate");
            }
        }

        /// <summary>
        /// DispenseDilutor's counterpart has no delay; DispenseDelay is a key of its own, distinct
        /// from the pull-up delays used by other activities.
        /// </summary>
        public ParameterAccessor<double> DispenseDelay {
            get {
                return new ParameterAccessor<double>(this, "DispenseDelay");
            }
        }

        /// <summary>
        /// TrackLiquidLevel is the only bool here, and this class sets no default for it.
        /// </summary>
        public ParameterAccessor<bool> TrackLiquidLevel {
            get {
                return new ParameterAccessor<bool>(this, "TrackLiquidLevel");
            }
        }
    }
}
