/*
 * Declares the GSTSetGrabObject activity as a typed ActivityData wrapper with a boolean "Reset"
 * parameter. It also has the five double parameters of GSTGrabObject under the same keys: grab
 * distance, grab speed, retract distances before and after, and magnet delay.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTSetGrabObject")]
    public class GSTSetGrabObject : ActivityData
    {
        internal GSTSetGrabObject(ActivityData dataObject) : base(dataObject) { }
        public GSTSetGrabObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTSetGrabObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Each get returns a new accessor tied to this activity and a key string. The key, not the
        /// property name, decides which stored parameter it addresses, so renaming a property
        /// leaves the data untouched.
        /// </summary>
        public ParameterAccessor<bool> Reset { get { return new ParameterAccessor<bool>(this, "Reset"); } }// Reset
        public ParameterAccessor<double> GrabDistance { get { return new ParameterAccessor<double>(this, "GrabDistance"); } }// Grab_Distance
        public ParameterAccessor<double> GrabSpeed { get { return new ParameterAccessor<double>(this, "GrabSpeed"); } }// Grab_Speed
        public ParameterAccessor<double> RetractDistanceBefore { get { return new ParameterAccessor<double>(this, "RetractDistanceBefore"); } }// Retract_Distance_Before
        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
        public ParameterAccessor<double> MagnetDelay { get { return new ParameterAccessor<double>(this, "MagnetDelay"); } }// Magnet_Delay
    }
}
