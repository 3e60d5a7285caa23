/*
 * Declares the GSTReleaseObject activity as a typed ActivityData wrapper with two double
 * parameters, "RetractDistanceAfter" and "MagnetDelay". Both are keys that GSTGrabObject also
 * carries.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTReleaseObject")]
    public class GSTReleaseObject : ActivityData
    {
        internal GSTReleaseObject(ActivityData dataObject) : base(dataObject) { }
        public GSTReleaseObject() { }

        /// <summary>
        /// Static, so callers can get the activity name without an instance; the value is the name
        /// string in the ModelObject attribute.
        /// </summary>
        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTReleaseObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
        public ParameterAccessor<double> MagnetDelay { get { return new ParameterAccessor<double>(this, "MagnetDelay"); } }// Magnet_Delay
    }
}
