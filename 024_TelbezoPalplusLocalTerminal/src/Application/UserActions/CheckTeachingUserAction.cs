/*
 * Implements the check-teaching menu action for one module's machine object. The constructor
 * requires a screen model with a machine object and left-head teach points, and IsExecutable
 * decides whether the entry can run. Execute runs checks in a fixed order: controller present, at
 * least one robot arm, every arm calibrated and homed after a reload, a tool available, and the
 * module taught. Each failed check shows an error dialog and returns. It then either starts a
 * CheckModulesWorkflow on the resolved arm or opens an arm selector, and it hands itself to that
 * workflow as the provider of this single module.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Base;
    using NLog;
    using PalPlusApi;
    using Resources;
    using Screens;
    using UIFramework;
    using Workflows;

    // This is the implementation for the 'check teaching' function for one module in a machine object.
    internal partial class CheckTeachingUserAction : AbstractUserAction, Telbezo.Palplus.LocalTerminal.Application.Main.ITeachableModulesProvider
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(CheckTeachingUserAction).FullName);
        public CheckTeachingUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null) : base(TerminalResources.MenuItem_CheckTeaching, menuPath)
        {
            // The checks run from the outside in, so MachineObject is only read once the model is
            // known to be non-null.
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }
            if (screenModel.MachineObject == null)
            {
                throw new ArgumentException("MachineObject not set", "screenModel");
            }
            if (screenModel.MachineObject.GetTeachPoints(RobotResources.LeftHead) == null)
            {
                throw new ArgumentException("No teach points", "screenModel");
            }

            this.screenModel = screenModel;
        }

        public override bool IsExecutable
        {
            get
            {
                var controller = screenModel.Controller;
                // All six conditions must hold. Only the left arm is required here, while Execute
                // accepts either arm.
                return controller != null 
         && screenModel.IsCheckTeachable 
         && screenModel.IsMachineIdle() 
         && controller.RobotResources.HasLeftRobotArm 
         && !screenModel.IsUtilityActivityRunning
         && !screenModel.IsInEditMode;
            }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            // Execute checks the arms again because it can be called without going through
            // IsExecutable.
            if (!controller.RobotResources.HasLeftRobotArm && !controller.RobotResources.HasRightRobotArm)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArm));
                return;
            }

            Utilities.IRobotArmModel robotArmModel;
            // A failed lookup is only logged. robotArmModel then stays null, and the selector
            // screen below lets the user pick an arm.
            if (!this.TryGetRobotArmModel(out robotArmModel))
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "Class '{0}': Couldn't resolve robot-arm!", GetType().Name));
            }

            // Update the robot-arms before we check their calibration- and homing-state.
            foreach (var item in controller.RobotArmModels)
            {
                item.Reload();
                item.RetrieveCalibrationAndHomingFlags();
            }

            // The flags are refreshed first, so this check uses current drive state and not cached
            // values.
            if (!controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed))
            {
                // If every arm is calibrated but one is not homed, the message is "not homed". If
                // any arm is uncalibrated, the message is "not calibrated", even when it is also
                // not homed.
                var messageKey = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated)
                                     ? Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotHomed
                                     : Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotCalibrated;
                var errorMessage = ModelTranslations.FormatMessage(messageKey);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
                return;
            }

            var parkStationModel = controller.ParkStationModel;
            // This fails only when no arm holds a tool and the park station has none either.
            if (!controller.RobotArmModels.Any(item => item.IsToolMounted) && !parkStationModel.GetTools().Any())
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoToolAvailableForCheckTeaching));
                return;
            }

            // The model is reloaded before IsTaught is read, so the taught state is current.
            screenModel.Reload(true);
            if (!screenModel.IsTaught)
            {
                var message = ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.RobotArm_ObjectNotTaught, new object[] { screenModel.MachineObject.Name });
                var formatted = string.Format(Telbezo.Palplus.Resources.TerminalResources.ErrorMessage_Layout, 1089, message);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, formatted);
                return;
            }

            // Two arms are offered, with index 0 (the left arm) preselected. The workflow is
            // created without a RobotArmModel and gets one from the selection.
            if (robotArmModel == null)
            {
                // Create and activate robot-arm selector view and model.
                controller.ActivateNextScreen(
                    new RobotResourcesSelectorView(),
                    new RobotResourcesSelectorViewModel(new CheckModulesWorkflow(controller, this))
                    {
                        SelectorItems = new[] { controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm },
                        DefaultSelection = 0
                    });
            }
            else
            {
                var workflow = new CheckModulesWorkflow(controller, this)
                               {
                                   RobotArmModel = robotArmModel
                               };

                // When an arm was resolved, the workflow starts directly and the selector screen
                // is skipped.
                controller.StartWorkflow(workflow);
            }
        }

        public IEnumerable<IMachineObjectData> GetTeachablePalModules(IMachineDataService unused1, Predicate<IMachineObjectData> unused2)
        {
            // Always returns a one-element array holding this screen's machine object, so only
            // this module is offered for checking.
            return new IMachineObjectData[] { screenModel.MachineObject };
        }
    }
}
