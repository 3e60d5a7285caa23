/*
 * Typed wrapper for an LcInjectorValveDescription machine object. Its parameters cover load and
 * inject positions, home position, switch time, velocity, move delay, SyncPinLogic, a Status
 * integer, ValveDrivePosition and an LcInjectorType reference. The internal constructor wraps
 * existing data, and CreateUpdateObject converts the base update copy into an LcInjectorValve.
 * Every property read creates a new ParameterAccessor for its named parameter.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LcInjectorValveDescription")]
    public class LcInjectorValve : MachineObjectData,
            IComposite,
            IDataPublisher,
            ILcInjectorValve,
            ITwoPositionNPortValve
    {
        public const string TypeName = "LcInjectorValveDescription";

        internal LcInjectorValve(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LcInjectorValve CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LcInjectorValve>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LcInjectorValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<double> ActiveLoadPosition { get { return new ParameterAccessor<double>(this, "ActiveLoadPosition"); } }
        public ParameterAccessor<double> StandbyInjectPosition { get { return new ParameterAccessor<double>(this, "StandbyInjectPosition"); } }
        /// <summary>
        /// HomePosition is typed string here, while LcInjectorValveType reads its HomePosition as
        /// int. Code that copies between the two must convert the value.
        /// </summary>
        public ParameterAccessor<string> HomePosition { get { return new ParameterAccessor<string>(this, "HomePosition"); } }
        public ParameterAccessor<double> SwitchTime { get { return new ParameterAccessor<double>(this, "SwitchTime"); } }
        public ParameterAccessor<double> Velocity { get { return new ParameterAccessor<double>(this, "Velocity"); } }
        public ParameterAccessor<double> MoveDelay { get { return new ParameterAccessor<double>(this, "MoveDelay"); } }
        public ParameterAccessor<bool> SyncPinLogic { get { return new ParameterAccessor<bool>(this, "SyncPinLogic"); } }
        /// <summary>
        /// Velocity, Status and ValveDrivePosition have no counterparts on LcInjectorValveType.
        /// </summary>
        public ParameterAccessor<int> Status { get { return new ParameterAccessor<int>(this, "Status"); } }
        public ParameterAccessor<double> ValveDrivePosition { get { return new ParameterAccessor<double>(this, "ValveDrivePosition"); } }
        public ParameterAccessor<MachineObjectReference> LcInjectorType { get { return new ParameterAccessor<MachineObjectReference>(this, "LcInjectorType"); } }
    };
}
