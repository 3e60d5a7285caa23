/*
 * Declares the GSTGrabObject activity as a typed ActivityData wrapper with five double parameters.
 * Beside the grab distance and retract-distance keys that GLSGrabObject also has, it adds
 * "GrabSpeed" and "MagnetDelay".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTGrabObject")]
    public class GSTGrabObject : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can reinterpret an existing ActivityData as this
        /// activity. Callers elsewhere construct a new one with the public constructor.
        /// </summary>
        internal GSTGrabObject(ActivityData dataObject) : base(dataObject) { }
        public GSTGrabObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTGrabObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// All five accessors are typed as double and rebuilt on every get, each bound to this
        /// activity and its own key string.
        /// </summary>
        public ParameterAccessor<double> GrabDistance { get { return new ParameterAccessor<double>(this, "GrabDistance"); } }// Grab_Distance
        public ParameterAccessor<double> GrabSpeed { get { return new ParameterAccessor<double>(this, "GrabSpeed"); } }// Grab_Speed
        public ParameterAccessor<double> RetractDistanceBefore { get { return new ParameterAccessor<double>(this, "RetractDistanceBefore"); } }// Retract_Distance_Before
        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
        public ParameterAccessor<double> MagnetDelay { get { return new ParameterAccessor<double>(this, "MagnetDelay"); } }// Magnet_Delay
    }
}
