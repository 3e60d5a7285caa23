using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm state machine to unmount its current tool and park in a safe location.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PrepareRobotArmForShutdown")]
    public class PrepareRobotArmForShutdown : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; AllowBlockingParkStation is its only parameter.
        /// </summary>
        internal PrepareRobotArmForShutdown(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PrepareRobotArmForShutdown()
        {
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the type name of this class
        /// </summary>
        public static string TypeName { get { return Metadata.Name; } }

        #endregion

        #region Private Members

        /// <summary>
        /// Get model object attribute information that identifies the model element
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // The ModelObject attribute must stay on the class for TypeName to resolve.
            get
            {
                // Returns the attribute named "PrepareRobotArmForShutdown".
                return typeof(PrepareRobotArmForShutdown).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>If true, the Open Robotic Arm will attempt to return to the shutdown park position without detaching its tool.
        /// If it is at the tool slot, it will attempt to return onto the tool slot instead.  It will detach a tool if there is no clear
        /// path up to the shutdown park position just over the deck plate.  This is the preferred option for shutting down the robot arm
        /// as it will reduce the time taken to shut down if a path can be found.  If no clear path can be found, the robot arm will
        /// attempt to return without the tool on the Parking station, as it would if AllowBlockingParkStation was set to false.</summary>
        public ParameterAccessor<bool> AllowBlockingParkStation { get { return new ParameterAccessor<bool>(this, "AllowBlockingParkStation"); } }
        #endregion
    }
}
