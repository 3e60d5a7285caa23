using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Moves the given machine object (e.g. a robot arm) to its home position.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "MoveToHomeUtility")]
    public class MoveToHomeUtility : ActivityData
    {
        internal MoveToHomeUtility(ActivityData dataObject) : base(dataObject) { }
        public MoveToHomeUtility() : base() { }

        /// <summary>
        /// The name associated with the MoveToHomeUtility activity.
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
                return (typeof(MoveToHomeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
