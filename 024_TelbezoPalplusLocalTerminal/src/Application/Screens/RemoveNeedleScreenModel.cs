using System;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using NLog;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// The screen model for the remove needle screen.
    /// </summary>
    public class RemoveNeedleScreenModel : IllustratedInstructionScreenModel
    {
        #region Private properties

		/// <summary>
		/// The logger of this instance
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(RemoveNeedleScreenModel).FullName);

		private IUserAction MoveToExchangePositionUserAction { get; set; }

		/// <summary>
		/// Each read builds a new task from a fresh WorkflowAssistant. It must come back unstarted,
		/// because the caller starts it on the robot arm's executor.
		/// </summary>
		private Task<IActivityResultData> MoveToExchangePositionTask
		{
			get
			{
				WorkflowAssistant workflowAssistant = new WorkflowAssistant(Controller.MachineServices.DataService, RobotArmModel);
				return workflowAssistant.CreateMoveToExchangePositionTask();
			}
		}

		/// <summary>
		/// Each read returns a new continuation. It touches screen properties and dialogs, so it
		/// must run on the UI scheduler.
		/// </summary>
		private Continuation<IActivityResultData> MoveToExchangePositionContinuation
		{
			get
			{
				return new Continuation<IActivityResultData>
				{
					OnFail = task =>
					{
						// A failure after cancellation was requested shows no dialog.
						if (CancellationToken.IsCancellationRequested)
						{
							return;
						}

						var localizedRuntimeError = task.GetLocalizedRuntimeError();
						if (localizedRuntimeError != null)
						{
							ScreenHelper.ShowErrorDialog(
								Controller.TerminalShell,
								Controller.DefaultDialogTitle,
								localizedRuntimeError);
						}
					},
					OnSucceed = task =>
					{
						// Only after the arm has reached the exchange position does the screen
						// show the unmount instructions and let the default action move on to the
						// next screen.
						InfoText = TerminalResources.InfoText_RemoveNeedle;
						Illustration = Controller.ImageLocator.GetImageByName("MaintainNeedleUnmount");
						DefaultUserAction = ActivateNextScreenUserAction;
					}
				};
			}
		}

		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RemoveNeedleScreenModel"/> class.
		/// </summary>
		/// <param name="workflowBase">The application workflow base.</param>
		/// <param name="statusText">The status text.</param>
		/// <param name="titleDescription">The title description.</param>
		public RemoveNeedleScreenModel(ApplicationWorkflowBase workflowBase, string statusText, string titleDescription) : base(workflowBase, statusText, titleDescription)
        {
			// Always available, but executable only while the machine is idle or waiting and no
			// utility activity runs.
			MoveToExchangePositionUserAction = new GenericUserAction("MoveToExchangePosition", Resources.TerminalResources.MenuItem_Move, MoveToExchangePositionAsync, () => true, () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);
		}

		#endregion

		#region Excecution Control

		/// <summary>
		/// Handles tasks which need to be done right after the screen has been created.
		/// Do not handle tasks dependent on other screens.
		/// </summary>
		/// <param name="sender">The object which fired the event.</param>
		/// <param name="e">The associated event args.</param>
		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			var controller = Controller;
			if (controller != null)
			{
				// Linked to the controller's token, so cancelling the controller also cancels this
				// screen.
				CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
			}
		}

		/// <summary>
		/// Handles tasks which need to be done when the screen has been activated. E.g. by pressing the next-button.
		/// </summary>
		/// <param name="sender">The object which fired the event.</param>
		/// <param name="e">The associated event args.</param>
		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			if (Controller != null)
			{
				DefaultUserAction = MoveToExchangePositionUserAction;
				OnPropertyChanged(TitleChanged);
			}
		}
        
        public override void HandleBothFunctionButtonsPressed()
        {
        }

		/// <summary>
		/// Move the MaintainNeedle to the ExchangePosition
		/// </summary>
		private void MoveToExchangePositionAsync()
		{
			var controller = Controller;
			if (controller != null)
			{
				try
				{
					var taskScheduler = GetAppropriateExecutor(RobotArmModel);
					// FromCurrentSynchronizationContext throws without a current context, so this
					// must be called on the UI thread.
					var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

					var executionTask = MoveToExchangePositionTask;
					// The continuation is attached before the task is started.
					executionTask.ContinueWith(MoveToExchangePositionContinuation, uiScheduler);

					// If the arm cannot be acquired the task is never started, so its continuation
					// never runs and the workflow is aborted instead.
					if (AcquireResource(RobotArmModel))
					{
						executionTask.Start(taskScheduler);
						OnActionsChanged(ScreenEventArgs.Empty);
					}
					else
					{
						controller.AbortWorkflow();
					}
				}
				catch (PalException exception)
				{
					logger.ErrorException("An internal error occured: ", exception);
					controller.AbortWorkflow();
				}
			}
		}

		#endregion
	}
}
