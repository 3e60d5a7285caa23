/*
 * Declares the GLSSetGrabObject activity as a typed ActivityData wrapper with a boolean "Reset"
 * parameter. It also carries the same three double parameter keys GLSGrabObject uses for grab
 * distance and for the retract distances before and after.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSSetGrabObject")]
    public class GLSSetGrabObject : ActivityData
    {
        internal GLSSetGrabObject(ActivityData dataObject) : base(dataObject) { }
        public GLSSetGrabObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSSetGrabObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Each property hands back a new accessor bound to this activity and its key. The key
        /// string is the only thing that ties a property to its stored parameter, so it has to
        /// match that parameter's name exactly.
        /// </summary>
        public ParameterAccessor<bool> Reset { get { return new ParameterAccessor<bool>(this, "Reset"); } }// Reset
        public ParameterAccessor<double> GrabDistance { get { return new ParameterAccessor<double>(this, "GrabDistance"); } }// Grab_Distance
        public ParameterAccessor<double> RetractDistanceBefore { get { return new ParameterAccessor<double>(this, "RetractDistanceBefore"); } }// Retract_Distance_Before
        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
    }
}
