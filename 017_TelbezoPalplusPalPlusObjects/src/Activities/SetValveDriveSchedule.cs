/*
 * Activity model object with nine parameters: two numbered groups of a machine object reference
 * target, a double position and a double velocity, then two machine object references Signal1 and
 * Signal2, and a double WaitTime. As in the other activity classes, each parameter is a typed
 * accessor built on demand from this instance and a key string, and TypeName reads the registered
 * name from the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetValveDriveSchedule")]
    public class SetValveDriveSchedule : ActivityData
    {
        #region Constructors

        internal SetValveDriveSchedule(ActivityData dataObject) : base(dataObject) { }

        public SetValveDriveSchedule() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(SetValveDriveSchedule).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        /// <summary>
        /// The keys carry a numeric suffix, and the groups suffixed 1 and 2 are separate
        /// parameters; nothing in this class ties Target1 to Target2 or checks that both groups are
        /// filled.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target1
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target1"); }
        }

        public ParameterAccessor<double> Position1
        {
            get { return new ParameterAccessor<double>(this, "Position1"); }
        }

        public ParameterAccessor<double> Velocity1
        {
            get { return new ParameterAccessor<double>(this, "Velocity1"); }
        }

        public ParameterAccessor<MachineObjectReference> Target2
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target2"); }
        }

        public ParameterAccessor<double> Position2
        {
            get { return new ParameterAccessor<double>(this, "Position2"); }
        }

        public ParameterAccessor<double> Velocity2
        {
            get { return new ParameterAccessor<double>(this, "Velocity2"); }
        }

        /// <summary>
        /// Signal1 and Signal2 are typed as machine object references, unlike the position and
        /// velocity doubles.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Signal1
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Signal1"); }
        }

        public ParameterAccessor<MachineObjectReference> Signal2
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Signal2"); }
        }

        /// <summary>
        /// This class puts no range on WaitTime or any other double; any such checks would have to
        /// live outside it.
        /// </summary>
        public ParameterAccessor<double> WaitTime
        {
            get { return new ParameterAccessor<double>(this, "WaitTime"); }
        }

        #endregion
    }
}
