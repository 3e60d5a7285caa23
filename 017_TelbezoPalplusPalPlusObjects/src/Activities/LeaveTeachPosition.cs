/*
 * Exposes the LeaveTeachPosition activity over ActivityData with six parameters: a target machine
 * object, two int values and three bool flags. Each property builds a new accessor keyed by its
 * own name, and TypeName is read from the ModelObject attribute by reflection.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LeaveTeachPosition")]
    public class LeaveTeachPosition : ActivityData
    {
        #region Construction

        internal LeaveTeachPosition(ActivityData dataObject) : base(dataObject)
        {
        }

        public LeaveTeachPosition()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The attribute is looked up again on every read, and [0] throws if the class loses its
        /// ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(LeaveTeachPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// TeachPosition and Workflow are typed as int, and this class applies no range check to
        /// either.
        /// </summary>
        public ParameterAccessor<int> TeachPosition => new ParameterAccessor<int>(this, "TeachPosition");
        public ParameterAccessor<bool> MoveHome => new ParameterAccessor<bool>(this, "MoveHome");
        public ParameterAccessor<bool> NegativeDirection => new ParameterAccessor<bool>(this, "NegativeDirection");
        public ParameterAccessor<bool> IsLastTeachPosition => new ParameterAccessor<bool>(this, "IsLastTeachPosition");
        public ParameterAccessor<int> Workflow => new ParameterAccessor<int>(this, "Workflow");
        #endregion
    }
}
