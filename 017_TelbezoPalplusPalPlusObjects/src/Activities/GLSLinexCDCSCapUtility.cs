/*
 * Declares the GLSLinexCDCSCapUtility activity as a typed wrapper over ActivityData that exposes
 * one machine-object reference parameter and a TypeName read from its attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSLinexCDCSCapUtility")]
    public class GLSLinexCDCSCapUtility : ActivityData
    {
        internal GLSLinexCDCSCapUtility(ActivityData dataObject) : base(dataObject) { }
        public GLSLinexCDCSCapUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSLinexCDCSCapUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Stored under the key "machineObject", which has a lower-case first letter unlike the
        /// property. The other utility activities here use the same key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject

    }
}
