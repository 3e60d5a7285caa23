/*
 * Exposes the MoveStepperVelocity activity over ActivityData with a Target machine object, an int
 * Direction, and double Velocity and Acceleration values. Unlike the other stepper activities, it
 * has no Position or WaitForTerm key.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveStepperVelocity")]
    public class MoveStepperVelocity : ActivityData
    {
        #region Construction

        internal MoveStepperVelocity(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveStepperVelocity()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The reflection lookup runs on every read, and [0] throws if the attribute is absent.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            typeof(MoveStepperVelocity).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// Direction is an int, and this class defines no set of allowed values for it.
        /// </summary>
        public ParameterAccessor<int> Direction => new ParameterAccessor<int>(this, "Direction");
        public ParameterAccessor<double> Velocity => new ParameterAccessor<double>(this, "Velocity");
        public ParameterAccessor<double> Acceleration => new ParameterAccessor<double>(this, "Acceleration");
        #endregion
    }
}
