using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.PalPlusApi.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// This is the screen model class for the Mount_Needle.xaml screen of the terminal.
    /// </summary>
    public class MountNeedleScreenModel : IllustratedInstructionScreenModel
    {
        #region c'tor

        /// <summary>
        /// Constructor of the screen model class of the terminal.
        /// </summary>
        /// <param name="workflowBase">This is the base class of all workflows inside the application.</param>
        /// <param name="statusText">This string is displayed in the status bar soon the screen is activated.</param>
        /// <param name="titleDescription">This string is displayed in the title bar soon the screen is activated.</param>
        public MountNeedleScreenModel(ApplicationWorkflowBase workflowBase, string statusText, string titleDescription)
            : base(workflowBase, statusText, titleDescription)
        {
            // The action is enabled only while the machine is idle or waiting, no utility activity
            // is running and the screen is not in edit mode.
            NdlgMoveToHomeAndExecuteNextPageUserAction = new GenericUserAction("Next",
                TerminalResources.MenuItem_NextStep,
                () => NeedleGuideMoveToHomeAndExecuteNextPage(),
                () => true,
                () => IsMachineIdleOrWaiting() && !(IsUtilityActivityRunning) && !(IsInEditMode));
        }

        #endregion

        private IUserAction NdlgMoveToHomeAndExecuteNextPageUserAction { get; set; }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // define a cancellation token linked to the controller's token
            TerminalController controller = Controller;
            // Without a controller no linked token is created and the existing CancellationToken
            // is kept.
            if (controller != null)
                CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            if (Controller != null)
            {
                DefaultUserAction = NdlgMoveToHomeAndExecuteNextPageUserAction;

                OnPropertyChanged(TitleChanged);
                OnPropertyChanged(InfoTextChanged);
                OnPropertyChanged(IllustrationChanged);
            }
        }

        /// <summary>
        /// Intentionally left empty so that pressing both function buttons has no effect on this
        /// screen.
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
        }

        private void NeedleGuideMoveToHomeAndExecuteNextPage()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                IMachineControlService controlService = controller.MachineServices.ControlService;
                IMachineExecutionService executionService = controller.MachineServices.ExecutionService;
                MachineObjectReference robotArm = RobotArmModel.GetRobotArm().GetReference();

                // The arm is switched to setup mode only for the duration of the shaft move; the
                // finally block below guarantees execution mode is restored even when the move
                // throws.
                controlService.EnterOperationSetupMode(ClientId);

                try
                {
                    // Moves the shaft along Z to 0.0 mm before the next instruction page is shown.
                    executionService.MoveToPosition(ClientId, robotArm, RobotAxis.Z, RobotPart.Tool, new Quantity(0.0, "mm"), true);
                }
                finally
                {
                    // Runs whether or not the move succeeded, so a failed move never leaves the
                    // machine stuck in setup mode. If the move throws, the exception still
                    // propagates and the next page is not shown.
                    controlService.EnterActivityExecutionMode(ClientId);
                }

                ExecuteNextPage();
            }
        }
    }
}
