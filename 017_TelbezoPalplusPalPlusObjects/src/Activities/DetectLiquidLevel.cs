/*
 * Typed wrapper for the DetectLiquidLevel activity. Its four double parameters cover search
 * distance, blow-out rate, retraction after detection and detection current. Unlike the positional
 * activities, it has no target or index parameter. TypeName comes from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DetectLiquidLevel")]
    public class DetectLiquidLevel : ActivityData
    {
        internal DetectLiquidLevel(ActivityData dataObject) : base(dataObject) { }
        public DetectLiquidLevel() : base() { }
        /// <summary>
        /// The name associated with the DetectLiquidLevel activity.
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
                return (typeof(DetectLiquidLevel).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<double> SearchDistance
        {
            get
            {
                return new ParameterAccessor<double>(this, "SearchDistance");
            }
        }

        public ParameterAccessor<double> BlowOutRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "BlowOutRate");
            }
        }

        /// <summary>
        /// RetractionAfterDetection and SearchDistance are separate doubles; this class neither
        /// relates them nor bounds either value.
        /// </summary>
        public ParameterAccessor<double> RetractionAfterDetection
        {
            get
            {
                return new ParameterAccessor<double>(this, "RetractionAfterDetection");
            }
        }

        /// <summary>
        /// The key "DetectionCurrent" is also used by DetectObject, DetectObjectContainer and
        /// DetectTarget in this namespace, each bound to its own activity instance.
        /// </summary>
        public ParameterAccessor<double> DetectionCurrent
        {
            get
            {
                return new ParameterAccessor<double>(this, "DetectionCurrent");
            }
        }
    }
}
