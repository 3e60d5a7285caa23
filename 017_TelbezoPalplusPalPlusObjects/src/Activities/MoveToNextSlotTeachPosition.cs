using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Moves from the teach position of one park slot to the teach position of the next one.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "MoveToNextSlotTeachPosition")]
    public class MoveToNextSlotTeachPosition : ActivityData
    {
        internal MoveToNextSlotTeachPosition(ActivityData dataObject) : base(dataObject) { }
        public MoveToNextSlotTeachPosition() : base() { }

        /// <summary>
        /// The name associated with the MoveToNextSlotTeachPosition activity.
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
                return (typeof(MoveToNextSlotTeachPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Source
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Source");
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
