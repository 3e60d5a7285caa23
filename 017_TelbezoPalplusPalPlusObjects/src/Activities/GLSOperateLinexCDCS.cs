/*
 * Declares the GLSOperateLinexCDCS activity as a typed view over ActivityData with two parameters:
 * a machine-object reference keyed "Target" and an integer keyed "Sequence".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSOperateLinexCDCS")]
    public class GLSOperateLinexCDCS : ActivityData
    {
        internal GLSOperateLinexCDCS(ActivityData dataObject) : base(dataObject) { }
        public GLSOperateLinexCDCS() { }

        public static string TypeName
        {
            // Each call looks the attribute up again through reflection; nothing is cached between
            // calls, and the value follows the attribute string above.
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSOperateLinexCDCS).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        public ParameterAccessor<int> Sequence { get { return new ParameterAccessor<int>(this, "Sequence"); } }// Sequence
    }
}
