/*
 * Declares the GLSSetReleaseObject activity as a typed ActivityData wrapper with a boolean "Reset"
 * parameter and a double "RetractDistanceAfter" parameter. The latter uses the same key as
 * GLSReleaseObject.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSSetReleaseObject")]
    public class GLSSetReleaseObject : ActivityData
    {
        internal GLSSetReleaseObject(ActivityData dataObject) : base(dataObject) { }
        public GLSSetReleaseObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection runs on every get, and the inherit flag false keeps the lookup to the
            // attribute declared on this class.
            get { return typeof(GLSSetReleaseObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<bool> Reset { get { return new ParameterAccessor<bool>(this, "Reset"); } }// Reset
        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After

    }
}
