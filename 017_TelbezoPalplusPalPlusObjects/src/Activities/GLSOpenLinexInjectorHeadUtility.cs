/*
 * Declares the GLSOpenLinexInjectorHeadUtility activity as a typed ActivityData wrapper with one
 * machine-object reference parameter and a TypeName taken from its class attribute.
 */
using System.Reflection;

using NLog;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSOpenLinexInjectorHeadUtility")]
    public class GLSOpenLinexInjectorHeadUtility : ActivityData
    {
        internal GLSOpenLinexInjectorHeadUtility(ActivityData dataObject) : base(dataObject) { }
        public GLSOpenLinexInjectorHeadUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSOpenLinexInjectorHeadUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// The key is "machineObject" in lower-case camel form. Renaming the property leaves the
        /// stored key unchanged, but editing this string changes which parameter the accessor
        /// addresses.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject
    }
}
