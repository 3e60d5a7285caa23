/*
 * Exposes the MoveStepperAbsolute activity over ActivityData with a Target machine object, double
 * Position, Velocity and Acceleration values, and a bool WaitForTerm flag. MoveStepperRelative
 * declares the same five keys and types, so only the activity name tells them apart.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveStepperAbsolute")]
    public class MoveStepperAbsolute : ActivityData
    {
        #region Construction

        internal MoveStepperAbsolute(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveStepperAbsolute()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The reflection lookup runs on every read, and [0] throws without the attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            typeof(MoveStepperAbsolute).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// Position is a double here, whereas MoveInjectorValve uses an int Position.
        /// </summary>
        public ParameterAccessor<double> Position => new ParameterAccessor<double>(this, "Position");
        public ParameterAccessor<double> Velocity => new ParameterAccessor<double>(this, "Velocity");
        public ParameterAccessor<double> Acceleration => new ParameterAccessor<double>(this, "Acceleration");
        public ParameterAccessor<bool> WaitForTerm => new ParameterAccessor<bool>(this, "WaitForTerm");
        #endregion
    }
}
