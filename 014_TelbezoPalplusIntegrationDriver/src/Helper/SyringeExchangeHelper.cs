/*
 * Runs the robot-side steps of a syringe exchange for one arm. The constructor accepts only three
 * robot types and maps the requested resource to the left or right arm, rejecting other resources.
 * MoveToExchangePosition and Home each open a direct execution session bound to that resource and
 * post a status message. Each then locks when ManageLocking is set and executes utility activities
 * whose machineObject is the module found by GetModule. The lock is released in a finally block
 * before the session is disposed. No session or lock is kept between calls.
 */
using System;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    /// <summary>
    /// A helper class to Handle Syringe Exchanges.
    /// </summary>
    public class SyringeExchangeHelper 
    {
        private readonly PalPlusDriver _driver;
        private readonly PalPlusConfigurationService _configuration;
        private readonly RobotArm _arm;
        
        /// <summary>
        /// Aquire and release locks for synchronized axes movements
        /// and sensitive operations
        /// </summary>
        public bool ManageLocking { get; set; }

        private readonly PalPlusResourceType _resource;

        internal SyringeExchangeHelper(IPalPlusDriver driver, PalPlusResourceType resource)
        {
            // Locking is on by default; set this to false to leave locking to the caller.
            ManageLocking = true;
            if (driver == null)
            {
                throw new ArgumentNullException("driver");
            }

            this._driver = (PalPlusDriver)driver;
            this._configuration = (PalPlusConfigurationService) driver.Services.GetConfigurationService();

            // Only the LeftSyringe, RightSyringe and Xyz robot types pass; any other type throws
            // before the resource is looked at.
            if (this._configuration.SystemInformation.RobotType != PALRobotType.LeftSyringe &&
                this._configuration.SystemInformation.RobotType != PALRobotType.RightSyringe &&
                this._configuration.SystemInformation.RobotType != PALRobotType.Xyz)
            {
                throw new DriverException("Must have an LSI or RSI robot head!");
            }

            this._resource = resource;
            switch (resource)
            {
                case PalPlusResourceType.LeftSyringe:
                    _arm = _configuration.ModuleManager.Robot.LeftArm;
                    // Jumps into the shared case below, so the arm just looked up is checked for
                    // null.
                    goto case PalPlusResourceType.LeftSyringeLeftXYZ;
                case PalPlusResourceType.RightSyringe:
                    _arm = _configuration.ModuleManager.Robot.RightArm;
                    goto case PalPlusResourceType.LeftSyringeLeftXYZ;
                // Robot and every value not listed here are rejected with
                // ArgumentOutOfRangeException.
                case PalPlusResourceType.Robot:
                default:
                    throw new ArgumentOutOfRangeException("resource", "Must specify a proper Arm");
                case PalPlusResourceType.LeftSyringeLeftXYZ:
                case PalPlusResourceType.RightSyringeRightXYZ:
                    if (_arm == null)
                    {
                        throw new DriverResourceNotAvailableException("Cannot find robot Arm " + resource);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first module whose machine object reference matches, or null from
        /// FirstOrDefault when none does; that null is then passed on as the activity parameter.
        /// </summary>
        private IModule GetModule(MachineObjectReference data)
        {
            return _configuration.ModuleManager.QueryModulesInternal(data, false,
                ModuleFilter.MachineObjectReference, true).FirstOrDefault();
        }
        /// <summary>
        /// Moves the robot to the eject position. The robot will move away from the washstation, the pinch valve 
        /// will move to wash buffer and the jaw will be moved to the home position.
        /// </summary>
        public void MoveToExchangePosition()
        {
            var service = _driver.Services.GetDirectExecutionService();
            // The session is tied to this helper's resource and lives only for this call.
            using (var session = service.CreateExecutionSession("SyringeExchange_MoveToExchangePosition", _resource, true))
            {
                session.SendStatusMessageByText(ControlsResources.ToolConfiguration_MessageStateMovingExchangePosition);

                // The lock type is the resource value bitwise-ANDed with the Operation lock flag.
                if (ManageLocking) service.Lock((PalPlusResourceLockType)((int)this._resource & (int)PalPlusResourceLockType.Operation));
                try
                {
                    var activity = session.CreateActivity("MoveToEjectPositionUtility");

                    // The activity acts on the module that matches the arm's own reference.
                    activity["machineObject"] = GetModule(_arm.Arm.GetReference());
                    session.Execute(activity);
                }
                finally
                {
                    // Runs even when Execute throws, so the lock is released before the using
                    // block disposes the session.
                    if(ManageLocking) service.Unlock();
                }
            }
        }

        /// <summary>
        /// Moves the robot to home position. This method performs the following actions:
        /// * Homes the jaw
        /// * Moves the robot arm to the Home (right position)
        /// </summary>
        public void Home()
        {
            var service = _driver.Services.GetDirectExecutionService();
            using (var session = service.CreateExecutionSession("SyringeExchange_Home",_resource, true))
            {
                session.SendStatusMessageByText(ControlsResources.ToolConfiguration_MessageStateHomingAxis);

                if (ManageLocking) service.Lock((PalPlusResourceLockType)((int)this._resource & (int)PalPlusResourceLockType.Operation));
                try
                {
                    var homeActivity = session.CreateActivity("HomeAxisUtility");

                    // The jaw is the first child of the arm whose description name starts with
                    // DriveW, or null if no child does.
                    MachineObjectReference jaw =
                        _arm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    
                    homeActivity["machineObject"] = GetModule(jaw);
                    // The jaw is homed first, and only then does the arm move to its home
                    // position, all under the same lock and session.
                    session.Execute(homeActivity);


                    session.SendStatusMessageByText(ControlsResources.ToolConfiguration_MessageStateMovingHome);

                    IActivity activity = session.CreateActivity("MoveToHomeUtility");
                    activity["machineObject"] = GetModule(_arm.Arm.GetReference());
                    session.Execute(activity);
                }
                finally
                {
                    if (ManageLocking) service.Unlock();
                }
            }
        }
    }
}
