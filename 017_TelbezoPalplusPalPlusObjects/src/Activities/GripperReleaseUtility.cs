/*
 * Declares the GripperReleaseUtility activity as a typed ActivityData wrapper that adds one
 * machine-object reference parameter to what GripperRelease has.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GripperReleaseUtility")]
    public class GripperReleaseUtility : ActivityData
    {
        internal GripperReleaseUtility(ActivityData dataObject) : base(dataObject) { }
        public GripperReleaseUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GripperReleaseUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// The stored key is "machineObject" with a lower-case first letter. Editing this string,
        /// not the property name, changes which parameter the accessor addresses.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject

    }
}
