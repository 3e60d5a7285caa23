/*
 * Typed wrapper for the DeCapperDispose activity, carrying one machine object reference under the
 * key "Target"; TypeName returns "DeCapperDispose" as written in the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DeCapperDispose")]
    public class DeCapperDispose : ActivityData
    {
        internal DeCapperDispose(ActivityData dataObject) : base(dataObject) { }
        /// <summary>
        /// Calls the base default constructor, giving a new activity without passing in an existing
        /// ActivityData.
        /// </summary>
        public DeCapperDispose() : base() { }
        /// <summary>
        /// The name associated with the DeCapperDispose activity.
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
                return (typeof(DeCapperDispose).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }
    }
}
