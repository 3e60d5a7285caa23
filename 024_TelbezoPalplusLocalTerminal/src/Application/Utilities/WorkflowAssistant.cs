using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Builds activities for service and calibration work and wraps each in a task that is created
    /// but not started; the caller decides when to start it. Every task uses no cancellation token
    /// and is marked long running, so once started it cannot be cancelled through the token.
    /// </summary>
    public class WorkflowAssistant
    {
        private readonly IMachineDataService dataService;
        private readonly ActivityFactory activityFactory;
        private readonly IRobotArmModel robotArmModel;

        /// <summary>
        /// Both dependencies are required; the activity factory is built here from the data
        /// service, so every activity this class creates reads the same machine data.
        /// </summary>
        public WorkflowAssistant(IMachineDataService machineDataService, IRobotArmModel robotArmModel)
        {
            if (machineDataService == null)
            {
                throw new ArgumentNullException("machineDataService");
            }

            if (robotArmModel == null)
            {
                throw new ArgumentNullException("robotArmModel");
            }

            dataService = machineDataService;
            this.robotArmModel = robotArmModel;
            activityFactory = new ActivityFactory(dataService);
        }

        protected IMachineDataService DataService
        {
            get { return dataService; }
        }

        protected ActivityFactory ActivityFactory
        {
            get { return activityFactory; }
        }

        protected IRobotArmModel RobotArmModel
        {
            get { return robotArmModel; }
        }

        public Task<IActivityResultData> CreateMoveToHomeTask()
        {
            MoveToHomeUtility moveToHomeActivity = ActivityFactory.Create<MoveToHomeUtility>();
            // Homing always targets the arm returned by the robot arm model at the moment the task
            // is created, not when it starts.
            moveToHomeActivity.MachineObject.Value = robotArmModel.GetRobotArm().GetReference();
            return ActivityTaskScheduler.CreateActivityTask(moveToHomeActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public Task<IActivityResultData> CreateCheckPenetrationPositionTask(MachineObjectReference machineObjectReference)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            CheckPenetrationPositionUtility checkPenetrationPositionActivity =
                ActivityFactory.Create<CheckPenetrationPositionUtility>();
            checkPenetrationPositionActivity.MachineObject.Value = machineObjectReference;
            // The arm reference is taken when the task is built; if the model later returns a
            // different arm, this task still uses the earlier one.
            checkPenetrationPositionActivity.RobotArm.Value = RobotArmModel.GetRobotArm().GetReference();
            return ActivityTaskScheduler.CreateActivityTask(checkPenetrationPositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public Task<IActivityResultData> CreateMoveToEjectPositionTask(MachineObjectReference machineObjectReference)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            MoveToEjectPositionUtility moveToEjectPositionActivity =
                ActivityFactory.Create<MoveToEjectPositionUtility>();
            moveToEjectPositionActivity.MachineObject.Value = machineObjectReference;
            return ActivityTaskScheduler.CreateActivityTask(moveToEjectPositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public Task<IActivityResultData> CreateMoveToExchangePositionTask()
        {
            MoveToExchangePosition moveToExchangePositionActivity =
                ActivityFactory.Create<MoveToExchangePosition>();
            moveToExchangePositionActivity.MachineObject.Value = robotArmModel.GetRobotArm().GetReference();
            return ActivityTaskScheduler.CreateActivityTask(moveToExchangePositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that parks the tool.
        /// </summary>
        public Task<IActivityResultData> CreateParkToolTask()
        {
            // No slot is set, so the activity falls back on whatever slot handling it has when
            // none is given.
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<ParkTool>(), CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public Task<IActivityResultData> CreateParkToolTask(MachineObjectReference slot)
        {
            // Unlike most methods here, slot is not checked for null and is passed on as given.
            ParkTool parkToolActivity = ActivityFactory.Create<ParkTool>();
            parkToolActivity.Slot.Value = slot;
            return ActivityTaskScheduler.CreateActivityTask(parkToolActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that holds the logic to leave the teach position.
        /// </summary>
        /// <param name="machineObjectReference">Reference to the TeachModel.</param>
        /// <param name="negativeDirection">Moving in negative direction?</param>
        public Task<IActivityResultData> CreateLeaveTeachPositionTask(MachineObjectReference machineObjectReference, int teachPosition, bool negativeDirection, bool moveToHome)
        {
            // Defaults isLastTeachPosition to true, so callers of this overload always get the
            // behaviour for the final teach position.
            return CreateLeaveTeachPositionTask(machineObjectReference, teachPosition, negativeDirection, moveToHome, true);
        }

        /// <summary>
        /// Creates a task that holds the logic to leave the teach position.
        /// </summary>
        /// <param name="machineObjectReference">Reference to the TeachModel.</param>
        /// <param name="negativeDirection">Moving in negative direction?</param>
        public Task<IActivityResultData> CreateLeaveTeachPositionTask
            (MachineObjectReference machineObjectReference,
            int teachPosition, bool negativeDirection, bool moveToHome, bool isLastTeachPosition)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            LeaveTeachPosition leaveTeachPositionActivity = ActivityFactory.Create<LeaveTeachPosition>();
            leaveTeachPositionActivity.Target.Value = machineObjectReference;
            leaveTeachPositionActivity.TeachPosition.Value = teachPosition;
            leaveTeachPositionActivity.NegativeDirection.Value = negativeDirection;
            leaveTeachPositionActivity.MoveHome.Value = moveToHome;
            leaveTeachPositionActivity.IsLastTeachPosition.Value = isLastTeachPosition;
            // Workflow 0 marks the plain leave-teach-position run; the sibling method builds the
            // same activity with Workflow 1, so this number is the only thing telling the two
            // flows apart.
            leaveTeachPositionActivity.Workflow.Value = 0;

            return ActivityTaskScheduler.CreateActivityTask(leaveTeachPositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that leaves the teach position; the form with named options. The
        /// LeaveTeachPosition activity has no parameters for returning with the servo off or for
        /// linear movements, so these two options are not passed on.
        /// </summary>
        public Task<IActivityResultData> CreateLeaveTeachPositionTask(MachineObjectReference machineObjectReference, int teachPosition,
            bool negativeDirection = false, bool moveToHome = false, bool isLastTeachPosition = true,
            bool returnWithArmServoOff = false, bool enforceLinearMovements = false)
        {
            return CreateLeaveTeachPositionTask(machineObjectReference, teachPosition, negativeDirection, moveToHome, isLastTeachPosition);
        }

        public Task<IActivityResultData> CreateLeaveCheckTeachPositionTask
            (MachineObjectReference machineObjectReference,
            int teachPosition, bool negativeDirection, bool moveToHome, bool isLastTeachPosition)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            LeaveTeachPosition leaveTeachPositionActivity = ActivityFactory.Create<LeaveTeachPosition>();
            leaveTeachPositionActivity.Target.Value = machineObjectReference;
            leaveTeachPositionActivity.TeachPosition.Value = teachPosition;
            leaveTeachPositionActivity.NegativeDirection.Value = negativeDirection;
            leaveTeachPositionActivity.MoveHome.Value = moveToHome;
            leaveTeachPositionActivity.IsLastTeachPosition.Value = isLastTeachPosition;
            // Workflow 1 selects the check-teach variant of LeaveTeachPosition; the other inputs
            // are set exactly as in CreateLeaveTeachPositionTask, so keep both methods in step
            // when adding a parameter.
            leaveTeachPositionActivity.Workflow.Value = 1;

            return ActivityTaskScheduler.CreateActivityTask(leaveTeachPositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }


        /// <summary>
        /// Creates a task that holds the logic to check the teach position.
        /// </summary>
        /// <param name="machineObjectReference">Reference to the TeachModel.</param>
        /// <returns>Ready to be started Task.</returns>
        /// <exception cref="ArgumentNullException">machineObjectReference</exception>
        public Task<IActivityResultData> CreateCheckTeachPositionTask(MachineObjectReference machineObjectReference, int teachPosition, bool? openCoverPlate)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            CheckTeachPosition checkTeachPositionUtility = ActivityFactory.Create<CheckTeachPosition>();
            checkTeachPositionUtility.Target.Value = machineObjectReference;
            checkTeachPositionUtility.TeachPosition.Value = teachPosition;

            // OpenCoverPlate is written only when the caller gives a value; with null the activity
            // keeps whatever default the factory gave it instead of being forced to false.
            if (openCoverPlate.HasValue)
            {
                checkTeachPositionUtility.OpenCoverPlate.Value = openCoverPlate.Value;
            }

            return ActivityTaskScheduler.CreateActivityTask(checkTeachPositionUtility, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public Task<IActivityResultData> CreateCheckReferencePositionTask(MachineObjectReference referencePoint)
        {
            if (referencePoint == null)
            {
                throw new ArgumentNullException("referencePoint");
            }

            CheckReferencePositionUtility checkReferencePositionUtility =
                ActivityFactory.Create<CheckReferencePositionUtility>();
            checkReferencePositionUtility.MachineObject.Value = referencePoint;
            checkReferencePositionUtility.RobotArm.Value = RobotArmModel.GetRobotArm().GetReference();
            return ActivityTaskScheduler.CreateActivityTask(checkReferencePositionUtility, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that runs a Wiggle Activity.
        /// </summary>
        /// <param name="axis">Which axis to use for the wiggle.</param>
        /// <param name="torqueLimit">Value of the torque.</param>
        /// <param name="repetitions">The amount of times the wiggle will be repeated.</param>
        public Task<IActivityResultData> CreateWiggleTask(RobotAxis axis, Quantity torqueLimit, int repetitions)
        {
            Wiggle wiggleActivity = ActivityFactory.Create<Wiggle>();

            // The axis enum is stored as its integer value, so reordering or renumbering RobotAxis
            // changes which axis the activity moves.
            wiggleActivity.Axis.Value = (int)axis;
            // The activity takes a plain number, so the quantity is passed in SI units; a torque
            // given in another unit is converted here rather than copied as entered.
            wiggleActivity.TorqueLimit.Value = torqueLimit.ValueSI;
            wiggleActivity.Repetitions.Value = repetitions;
            
            return ActivityTaskScheduler.CreateActivityTask(wiggleActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }


        /// <summary>
        /// Creates a task that checks whether the pick up position m4 encoder value on the slot deviates from the expected value.
        /// </summary>
        /// <param name="toolSlot">Reference to the slot.</param>
        public Task<IActivityResultData> CreateCheckSlotPositionTask(MachineObjectReference toolSlot)
        {
            if (toolSlot == null)
            {
                throw new ArgumentNullException("toolSlot");
            }

            CheckSlotPositionUtility checkSlotPositionActivity = ActivityFactory.Create<CheckSlotPositionUtility>();
            checkSlotPositionActivity.MachineObject.Value = toolSlot;
            checkSlotPositionActivity.RobotArm.Value = RobotArmModel.GetRobotArm().GetReference();
            return ActivityTaskScheduler.CreateActivityTask(checkSlotPositionActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that disables the pal drive.
        /// </summary>
        /// <param name="palDrive">Reference to the pal drive.</param>
        public Task<IActivityResultData> CreateDisableDriveTask(MachineObjectReference palDrive)
        {
            if (palDrive == null)
            {
                throw new ArgumentNullException("palDrive");
            }

            DisablePalDriveUtility disableActivity = ActivityFactory.Create<DisablePalDriveUtility>();
            disableActivity.MachineObject.Value = palDrive;
            return ActivityTaskScheduler.CreateActivityTask(disableActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that enables the pal drive.
        /// </summary>
        /// <param name="palDrive">Reference to the pal drive.</param>
        public Task<IActivityResultData> CreateEnableDriveTask(MachineObjectReference palDrive)
        {
            if (palDrive == null)
            {
                throw new ArgumentNullException("palDrive");
            }

            EnablePalDriveUtility enableActivity = ActivityFactory.Create<EnablePalDriveUtility>();
            enableActivity.MachineObject.Value = palDrive;
            return ActivityTaskScheduler.CreateActivityTask(enableActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that homes the Agitator Module. 
        /// </summary>
        public Task<IActivityResultData> CreateHomeAgitatorTask()
        {
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<HomeModule>(), CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that homes the mixer.
        /// </summary>
        public Task<IActivityResultData> CreateHomeMixerTask()
        {
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<HomeMixerDrive>(), CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task to home a drive via the drive utility.
        /// </summary>
        public Task<IActivityResultData> CreateHomeDriveUtilityTask(MachineObjectReference palDrive)
        {
            // palDrive is not checked for null here, unlike the enable and disable drive methods.
            HomeAxisUtility homeAxisUtility = ActivityFactory.Create<HomeAxisUtility>();
            homeAxisUtility.MachineObject.Value = palDrive;
            return ActivityTaskScheduler.CreateActivityTask(homeAxisUtility, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that checks the fiber exposure of the robot tool.
        /// </summary>
        public Task<IActivityResultData> CreateSpmeCheckFiberExposureTask(MachineObjectReference target, int index, Quantity fiberPenetrationDepth)
        {
            // target is not checked for null and is passed to the activity unchanged.
            SpmeCheckFiberExposure spmeCheckFiberExposureActivity = ActivityFactory.Create<SpmeCheckFiberExposure>();
            spmeCheckFiberExposureActivity.Target.Value = target;
            spmeCheckFiberExposureActivity.Index.Value = index;
            // Depth is handed over in SI units, so a depth entered in millimetres arrives as
            // metres, e.g. 10 mm becomes 0.01.
            spmeCheckFiberExposureActivity.FiberPenetrationDepth.Value = fiberPenetrationDepth.ValueSI;
            return ActivityTaskScheduler.CreateActivityTask(spmeCheckFiberExposureActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that will move the object to the parking position.
        /// </summary>
        public Task<IActivityResultData> CreateSpmeLeaveObjectTask()
        {
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<LeaveObject>(), CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task that homes the X-Axis and sets its position to zero, while keeping the position values from
        /// X-Axis to YZ-Axis.
        /// </summary>
        public Task<IActivityResultData> CreateHomeAndResetXAxisTask()
        {
            // Only the home position is set; all other homing settings stay at the factory
            // defaults.
            HomeXAxis homeXAxisActivity = ActivityFactory.Create<HomeXAxis>();

            // This is absolutely necessary for calibration in LT. Do not change home procedure except if explicitly
            // requested by the maintenance guy.
            homeXAxisActivity.HomePosition.Value = 0.0;
            // HomePosition is pinned to 0.0 so that after homing the X axis reads zero;
            // calibration in the local terminal relies on this origin, so changing the value
            // shifts every position later taught or checked against it.
            return ActivityTaskScheduler.CreateActivityTask(homeXAxisActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates the right arm setup reference position activity.
        /// </summary>
        public Task<IActivityResultData> CreateRightArmSetupReferencePositionTask()
        {
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<RightArmSetupReferencePosition>(), CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Creates a task to set the standby temperature setpoint on the specified target.
        /// </summary>
        public Task<IActivityResultData> CreateSetStandbyTemperatureTask(MachineObjectReference target)
        {
            // target is passed on without a null check.
            SetStandbyTemperature setStandbyTemperatureActivity = ActivityFactory.Create<SetStandbyTemperature>();
            setStandbyTemperatureActivity.Target.Value = target;
            // CommitImmediately is always set, so the setpoint is applied as soon as the activity
            // runs rather than held back.
            setStandbyTemperatureActivity.CommitImmediately.Value = true;
            return ActivityTaskScheduler.CreateActivityTask(setStandbyTemperatureActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }
        /// <summary>
        /// Creates the CheckVialPosition activity.
        /// </summary>
        public Task<IActivityResultData> CreateCheckVialPositionsTask(MachineObjectReference target)
        {
            // target is passed on without a null check.
            CheckVialPositions checkVialPos = ActivityFactory.Create<CheckVialPositions>();
            checkVialPos.Target.Value = target;
            return ActivityTaskScheduler.CreateActivityTask(checkVialPos, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Calls the activity to retract the needle guide
        /// </summary>
        /// <param name="target">Reference to the needle guide</param>
        /// <returns>The resulting task</returns>
        public Task<IActivityResultData> CreateRetractNeedleGuideTask(MachineObjectReference target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            var activity = ActivityFactory.Create<RetractNeedleGuideAboveTeachTarget>();
            activity.Target.Value = target;
            return ActivityTaskScheduler.CreateActivityTask(activity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

    }
}
