/*
 * Main-menu action that starts the tool calibration check. It is enabled only while the machine is
 * idle and a left robot arm exists. On execution it picks the first robot arm model with a tool
 * mounted and hands it to a new CheckToolCalibrationWorkflow, or shows an error dialog when no arm
 * carries a tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Main menu entry that checks the calibration of the tool mounted on the robot arm.
    /// </summary>
    internal class ActivateCheckToolCalibrationWizardScreenUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateCheckToolCalibrationWizardScreenUserAction).FullName);

        private readonly TerminalController controller;

        public ActivateCheckToolCalibrationWizardScreenUserAction(TerminalController controller, IEnumerable<string> menuPath)
            : base(TerminalResources.StatusText_CheckToolCalibration, menuPath)
        {
            // Rejected at construction, since every member reads the controller.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;
        }

        public override bool IsExecutable
        {
            get
            {
                try
                {
                    // A PalOperationFailedException while reading the state disables the entry
                    // instead of escaping; other exceptions are not caught.
                    return controller.MachineState.IsMachineIdle && controller.RobotResources.HasLeftRobotArm;
                }
                catch (PalOperationFailedException exception)
                {
                    logger.Error(exception, "Can not read state description");
                    return false;
                }
            }
        }

        public override void Execute()
        {
            // Null entries are skipped, and the first arm in RobotArmModels order that has a tool
            // wins.
            var robotArmModel = controller.RobotArmModels.FirstOrDefault(arm => arm != null && arm.IsToolMounted);
            if (robotArmModel == null)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.DialogText_NoToolDetected);
                return;
            }

            controller.StartWorkflow(new CheckToolCalibrationWorkflow(controller) { RobotArmModel = robotArmModel });
        }
    }
}
