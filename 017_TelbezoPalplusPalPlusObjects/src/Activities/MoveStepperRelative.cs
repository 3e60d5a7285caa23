/*
 * Exposes the MoveStepperRelative activity over ActivityData with the same five parameters as
 * MoveStepperAbsolute: Target, Position, Velocity, Acceleration and WaitForTerm. The two are
 * distinguished by the ModelObject attribute name, which Metadata reads back into TypeName.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveStepperRelative")]
    public class MoveStepperRelative : ActivityData
    {
        #region Construction

        /// <summary>
        /// Internal wrapper constructor for an existing ActivityData record.
        /// </summary>
        internal MoveStepperRelative(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveStepperRelative()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata =>
            typeof(MoveStepperRelative).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// The key is "Position", the same as in the absolute variant, and nothing in this class
        /// marks it as an offset.
        /// </summary>
        public ParameterAccessor<double> Position => new ParameterAccessor<double>(this, "Position");
        public ParameterAccessor<double> Velocity => new ParameterAccessor<double>(this, "Velocity");
        public ParameterAccessor<double> Acceleration => new ParameterAccessor<double>(this, "Acceleration");
        public ParameterAccessor<bool> WaitForTerm => new ParameterAccessor<bool>(this, "WaitForTerm");
        #endregion
    }
}
