/*
 * Exposes the MoveInjectorValve activity over ActivityData with a Target machine object, an int
 * Position, and two machine-object references named InjectedSignal1 and InjectedSignal2. Each read
 * builds a new accessor keyed by the property name.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveInjectorValve")]
    public class MoveInjectorValve : ActivityData
    {
        #region Construction

        internal MoveInjectorValve(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveInjectorValve()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata =>
            typeof(MoveInjectorValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// Position is an int here, while the stepper activities type their Position as double.
        /// </summary>
        public ParameterAccessor<int> Position => new ParameterAccessor<int>(this, "Position");
        /// <summary>
        /// The two signal keys differ only by their trailing digit, so each property must keep its
        /// own number.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> InjectedSignal1 => new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal1");
        public ParameterAccessor<MachineObjectReference> InjectedSignal2 => new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal2");
        #endregion
    }
}
