/*
 * Declares the GLSReleaseObject activity as a typed ActivityData wrapper with a single double
 * parameter keyed "RetractDistanceAfter".
 */
using System.Reflection;

using NLog;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSReleaseObject")]
    public class GLSReleaseObject : ActivityData
    {
        internal GLSReleaseObject(ActivityData dataObject) : base(dataObject) { }
        public GLSReleaseObject() { }

        /// <summary>
        /// Static, so the activity name is available without an instance. It comes from the
        /// ModelObject attribute, not from the class name.
        /// </summary>
        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSReleaseObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<double> RetractDistanceAfter { get { return new ParameterAccessor<double>(this, "RetractDistanceAfter"); } }// Retract_Distance_After
    }
}
