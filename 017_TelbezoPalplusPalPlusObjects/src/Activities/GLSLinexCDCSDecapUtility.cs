/*
 * Declares the GLSLinexCDCSDecapUtility activity, a typed ActivityData wrapper whose name comes
 * from its ModelObject attribute and whose one parameter is a machine-object reference.
 */
using System.Reflection;

using NLog;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSLinexCDCSDecapUtility")]
    public class GLSLinexCDCSDecapUtility : ActivityData
    {
        /// <summary>
        /// Code in this assembly can reinterpret an existing ActivityData as this activity through
        /// this internal constructor. Callers outside the assembly only get the parameterless one.
        /// </summary>
        internal GLSLinexCDCSDecapUtility(ActivityData dataObject) : base(dataObject) { }
        public GLSLinexCDCSDecapUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSLinexCDCSDecapUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject

    }
}
