/*
 * Typed wrapper for the CloseCentrifugeCoverUtility activity; its only parameter is the machine
 * object it acts on, and TypeName reports the name stored in the class's ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "CloseCentrifugeCoverUtility")]
    public class CloseCentrifugeCoverUtility : ActivityData
    {
        internal CloseCentrifugeCoverUtility(ActivityData dataObject) : base(dataObject) { }
        public CloseCentrifugeCoverUtility() : base() { }
        /// <summary>
        /// The name associated with the CloseCentrifugeCoverUtility activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (typeof(CloseCentrifugeCoverUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get
            {
                // The key is the lowercase "machineObject", not the property name, so the accessor
                // is bound to that exact string.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
