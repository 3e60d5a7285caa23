/*
 * Typed wrapper for the "AirgapTip" activity with two double parameters, Volume and FlowRate. Each
 * property returns a fresh accessor tied to this object and the parameter's string key.
 */
using System;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "AirgapTip")]
    public class AirgapTip : ActivityData
    {
        internal AirgapTip(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public AirgapTip()
        {
        }

        /// <summary>
        /// The name comes from the ModelObject attribute above and is looked up by reflection each
        /// time, so changing the attribute string changes this value.
        /// </summary>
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
                return typeof(AirgapTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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
    }
}
