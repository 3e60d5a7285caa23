/*
 * Declares the GLSOperateLinexInjectorHead activity as a typed ActivityData wrapper that pairs a
 * "Target" machine-object reference with an integer "Position". TypeName exposes the activity name
 * from its ModelObject attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSOperateLinexInjectorHead")]
    public class GLSOperateLinexInjectorHead : ActivityData
    {
        internal GLSOperateLinexInjectorHead(ActivityData dataObject) : base(dataObject) { }
        public GLSOperateLinexInjectorHead() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Passing false for inherit limits the search to attributes declared on this class
            // itself, so index 0 is the one declared above.
            get { return typeof(GLSOperateLinexInjectorHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        public ParameterAccessor<int> Position { get { return new ParameterAccessor<int>(this, "Position"); } }// Position
    }
}
