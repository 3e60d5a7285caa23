/*
 * Declares the GLSCloseLinexInjectorHeadUtility activity as a typed wrapper over ActivityData with
 * one machine-object reference parameter. TypeName returns the name given in the class attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSCloseLinexInjectorHeadUtility")]
    public class GLSCloseLinexInjectorHeadUtility : ActivityData
    {
        internal GLSCloseLinexInjectorHeadUtility(ActivityData dataObject) : base(dataObject) { }
        public GLSCloseLinexInjectorHeadUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSCloseLinexInjectorHeadUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// The key string here is "machineObject" with a lower-case first letter, so it differs
        /// from the property name. Keep it as it is when renaming the property.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject

    }
}
