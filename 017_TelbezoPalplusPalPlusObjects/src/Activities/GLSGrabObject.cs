/*
 * Declares the GLSGrabObject activity as a typed view over ActivityData, named through its
 * ModelObject attribute. It has three double parameters: a grab distance and retract distances for
 * before and after.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSGrabObject")]
    public class GLSGrabObject : ActivityData
    {
        internal GLSGrabObject(ActivityData dataObject) : base(dataObject) { }
        public GLSGrabObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSGrabObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Each get builds a new accessor bound to this activity and the key string. Nothing is
        /// cached, so the key text is what links the property to its stored parameter.
        /// </summary>
        public ParameterAccessor<double> GrabDistance { get { return new ParameterAccessor<double>(this, "GrabDistance"); } }// Grab_Distance
        public ParameterAccessor<double> RetractDistanceBefore { get { return new ParameterAccessor<double>(this, "RetractDistanceBefore"); } }// Retract_Distance_Before
        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
    }
}
