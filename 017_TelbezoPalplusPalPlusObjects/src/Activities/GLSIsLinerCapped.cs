/*
 * Declares the GLSIsLinerCapped activity as a typed ActivityData wrapper. Its single parameter,
 * keyed "Target", holds a machine-object reference.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSIsLinerCapped")]
    public class GLSIsLinerCapped : ActivityData
    {
        internal GLSIsLinerCapped(ActivityData dataObject) : base(dataObject) { }
        public GLSIsLinerCapped() { }

        /// <summary>
        /// TypeName takes its value from the ModelObject attribute, not from the class name, so
        /// edit both together if the activity is renamed.
        /// </summary>
        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSIsLinerCapped).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
    }
}
