/*
 * Typed wrapper for the DetectTarget activity with eleven parameters. There are six doubles for
 * search distance, search release distance, search speed, collision retraction distance and speed,
 * and detection current. There are four bool flags for retry, penetrated detection, synchronized
 * move and bottom sensing, and one int touchdown mode. It has no target or index parameter of its
 * own. Each accessor is keyed by the same text as its property name, and TypeName reads the
 * ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DetectTarget")]
    public class DetectTarget : ActivityData
    {
        internal DetectTarget(ActivityData dataObject) : base(dataObject) { }
        public DetectTarget() : base() { }
        /// <summary>
        /// The name associated with the DetectTarget activity.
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
                return (typeof(DetectTarget).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<double> SearchDistance 
        {
            get 
            {
                return new ParameterAccessor<double>(this, "SearchDistance");
            }
        }

        /// <summary>
        /// SearchReleaseDistance is a separate key from SearchDistance, and the class stores both
        /// without relating one to the other.
        /// </summary>
        public ParameterAccessor<double> SearchReleaseDistance 
        {
            get 
            {
                return new ParameterAccessor<double>(this, "SearchReleaseDistance");
            }
        }

        public ParameterAccessor<double> SearchSpeed
        {
            get 
            {
                return new ParameterAccessor<double>(this, "SearchSpeed");
            }
        }

        /// <summary>
        /// The two collision retraction values, a distance and a speed, are kept as separate
        /// doubles with no check that either is positive.
        /// </summary>
        public ParameterAccessor<double> CollisionRetractionDistance 
        {
            get 
            {
                return new ParameterAccessor<double>(this, "CollisionRetractionDistance");
            }
        }

        public ParameterAccessor<double> CollisionRetractionSpeed 
        {
            get 
            {
                return new ParameterAccessor<double>(this, "CollisionRetractionSpeed");
            }
        }

        public ParameterAccessor<double> DetectionCurrent 
        {
            get 
            {
                return new ParameterAccessor<double>(this, "DetectionCurrent");
            }
        }

        public ParameterAccessor<bool> Retry
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Retry");
            }
        }

        public ParameterAccessor<bool> AllowPenetratedDetection
        {
            get 
            {
                return new ParameterAccessor<bool>(this, "AllowPenetratedDetection");
            }
        }

        public ParameterAccessor<bool> SynchronizedMove
        {
            get 
            {
                return new ParameterAccessor<bool>(this, "SynchronizedMove");
            }
        }

        public ParameterAccessor<bool> IsBottomSense
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsBottomSense");
            }
        }

        /// <summary>
        /// TouchdownMode is held as a plain int rather than an enum, so this class gives no meaning
        /// to its values and does not limit them.
        /// </summary>
        public ParameterAccessor<int> TouchdownMode
        {
            get
            {
                return new ParameterAccessor<int>(this, "TouchdownMode");
            }
        }
    }
}
