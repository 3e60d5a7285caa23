/*
 * Declares the GLSResetLinexInjectorHead activity as an ActivityData wrapper with no typed
 * parameters, only a TypeName read from its ModelObject attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSResetLinexInjectorHead")]
    public class GLSResetLinexInjectorHead : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can view an existing ActivityData as this activity type.
        /// </summary>
        internal GLSResetLinexInjectorHead(ActivityData dataObject) : base(dataObject) { }
        public GLSResetLinexInjectorHead() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSResetLinexInjectorHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
    }
}
