/*
 * Declares the GLSPushObjectAndCloseInjectorHead activity as a typed ActivityData wrapper whose
 * two parameters are machine-object references, one keyed "Target" and one keyed "Injector".
 * TypeName returns the name set in the class attribute.
 */
using System.Reflection;

using NLog;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSPushObjectAndCloseInjectorHead")]
    public class GLSPushObjectAndCloseInjectorHead : ActivityData
    {
        internal GLSPushObjectAndCloseInjectorHead(ActivityData dataObject) : base(dataObject) { }
        public GLSPushObjectAndCloseInjectorHead() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSPushObjectAndCloseInjectorHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Both accessors are created anew on every get and bind to this activity; they differ only
        /// in the key string.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        public ParameterAccessor<MachineObjectReference> Injector { get { return new ParameterAccessor<MachineObjectReference>(this, "Injector"); } }// Injector
    }
}
