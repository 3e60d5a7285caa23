/*
 * Typed wrapper for the "AspirateTip" activity with volume, flow rate and pull-up delay as doubles
 * plus a TrackLiquidLevel flag. Compared with AspirateSyringe it has no overfill rate but adds the
 * liquid-level flag.
 */
using System;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "AspirateTip")]
    public class AspirateTip : ActivityData
    {
        /// <summary>
        /// The internal constructor takes another activity's data and passes it to the base, giving
        /// a typed view of it. The public one needs no input.
        /// </summary>
        internal AspirateTip(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public AspirateTip()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(AspirateTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<Double> Volume
        {
            get { return new ParameterAccessor<Double>(this, "Volume"); }
        }

        public ParameterAccessor<Double> FlowRate
        {
            get { return new ParameterAccessor<Double>(this, "FlowRate"); }
        }

        public ParameterAccessor<Double> PullupDelay
        {
            get { return new ParameterAccessor<Double>(this, "PullupDelay"); }
        }

        public ParameterAccessor<bool> TrackLiquidLevel
        {
            get { return new ParameterAccessor<bool>(this, "TrackLiquidLevel"); }
        }
    }
}
