/*
 * Typed wrapper for the CloseOpenDrawers activity; its single parameter, Stack, is a machine
 * object reference, and TypeName reads the activity name from the ModelObject attribute by
 * reflection.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "CloseOpenDrawers")]
    public class CloseOpenDrawers : ActivityData
    {
        internal CloseOpenDrawers(ActivityData dataObject) : base(dataObject) { }
        public CloseOpenDrawers() : base() { }
        /// <summary>
        /// The name associated with the CloseOpenDrawers activity.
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
                return (typeof(CloseOpenDrawers).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Stack {
            get {
                // No accessor is cached: every read of Stack creates a new one tied to this
                // instance and the "Stack" key.
                return new ParameterAccessor<MachineObjectReference>(this, "Stack");
            }
        }
    }
}
