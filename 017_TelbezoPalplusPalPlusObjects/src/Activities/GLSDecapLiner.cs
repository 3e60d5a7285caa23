/*
 * Declares the GLSDecapLiner activity, which has the same shape as GLSCapLiner. It is a typed
 * ActivityData wrapper whose name comes from its attribute and whose two machine-object parameters
 * use the keys "Source" and "Cdcs".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSDecapLiner")]
    public class GLSDecapLiner : ActivityData
    {
        internal GLSDecapLiner(ActivityData dataObject) : base(dataObject) { }
        public GLSDecapLiner() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection runs on every get, and index 0 is the ModelObject attribute declared just
            // above the class.
            get { return typeof(GLSDecapLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Source { get { return new ParameterAccessor<MachineObjectReference>(this, "Source"); } }// Source
        public ParameterAccessor<MachineObjectReference> Cdcs { get { return new ParameterAccessor<MachineObjectReference>(this, "Cdcs"); } }// Cdcs
    }
}
