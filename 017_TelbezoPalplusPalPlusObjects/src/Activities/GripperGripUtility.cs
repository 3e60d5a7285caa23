/*
 * Declares the GripperGripUtility activity as a typed ActivityData wrapper with one machine-object
 * reference parameter, unlike GripperGrip, which has none.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GripperGripUtility")]
    public class GripperGripUtility : ActivityData
    {
        internal GripperGripUtility(ActivityData dataObject) : base(dataObject) { }
        public GripperGripUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GripperGripUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Keyed "machineObject" with a lower-case first letter, matching the other utility
        /// activities rather than the property name.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject

    }
}
