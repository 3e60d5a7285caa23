/*
 * Declares the GSTOperatemVAPLockingUtility activity as a typed ActivityData wrapper with a
 * machine-object reference and an integer "Position".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTOperatemVAPLockingUtility")]
    public class GSTOperatemVAPLockingUtility : ActivityData
    {
        /// <summary>
        /// The internal constructor limits wrapping of an existing ActivityData to this assembly.
        /// </summary>
        internal GSTOperatemVAPLockingUtility(ActivityData dataObject) : base(dataObject) { }
        public GSTOperatemVAPLockingUtility() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTOperatemVAPLockingUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// GSTOperatemVAPLocking keys its reference as "Target", but this one uses the lower-case
        /// key "machineObject", as the other utility activities do.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }// machineObject
        public ParameterAccessor<int> Position { get { return new ParameterAccessor<int>(this, "Position"); } }// Position
    }
}
