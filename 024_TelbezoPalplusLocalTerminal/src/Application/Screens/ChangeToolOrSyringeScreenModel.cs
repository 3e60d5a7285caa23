/*
 * Guides a manual tool or syringe change. On activation it builds a WorkflowAssistant and reads
 * the head position. If the head is already at the eject position, it starts the move at once;
 * otherwise it offers a Move action. The move to the eject position, the home move and the W-axis
 * homing each follow the same steps: create a task from the assistant, attach a UI-scheduled
 * continuation, acquire the robot arm, and then either start the task or abort the workflow. Next,
 * Back and Home first home the W axis and only then chain to the following step. The arm's tool
 * mounting state is updated except when Activity is Unmount.
 */
using System;
using System.Drawing;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;

using NLog;

using Telbezo.Palplus.Base.Mathematics;

using Task = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class ChangeToolOrSyringeScreenModel : WorkflowScreenModelBase
	{
		public const string ImageChanged = "Picture";

		private static readonly Logger Logger = LogManager.GetLogger(typeof(ChangeToolOrSyringeScreenModel).FullName);

		private Image _image;

		private WorkflowAssistant _workflowAssistant;

		/// <summary>
		/// When true, the default, Next moves the robot home, may set a standby temperature, and
		/// then activates the next screen. When false, it calls the base ExecuteNextPage after
		/// homing the W axis.
		/// </summary>
		public bool MoveToHome { get; set; } = true;

		#region Constructor

		public ChangeToolOrSyringeScreenModel(ApplicationWorkflowBase workflowBase, string statusText, string titleDescription)
			: base(workflowBase)
		{
			// Both texts are required; a null or empty value throws ArgumentException.
			if (string.IsNullOrEmpty(statusText))
				throw new ArgumentException("statusText");

			if (string.IsNullOrEmpty(titleDescription))
				throw new ArgumentException("titleDescription");

			this.MoveToEjectPositionUserAction = new GenericUserAction(
				name: "MoveToEjectPosition",
				text: TerminalResources.MenuItem_Move,
				actionMethod: this.MoveToEjectPositionAndChangeToolManuallyAsync,
				isAvailableMethod: () => true,
				isExecutableMethod: () => this.IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);

			this.ActivateNextScreenUserAction = new GenericUserAction()
			{
				Name = "Next",
				Text = TerminalResources.MenuItem_NextStep,
				ActionMethod = () => this.ExecuteNextPage(),
				IsAvailableMethod = () => true,
				IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && !IsUtilityActivityRunning && !(this.IsInEditMode),
			};

			this.StatusText = statusText;
			this._titleDescription = titleDescription;
		}

		#endregion

		public IMachineObjectData Tool { get; set; }

		public MountUnmountTool Activity { get; set; }

		#region Screen event handlers

		protected override void HandleScreenDeactivated(object sender, EventArgs e)
		{ }

		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			this.CancellationToken = PalPlusApi.Task.CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
		}

		protected override void HandleScreenShown(object sender, EventArgs e)
		{ }

		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			this.CanBeEdited = false;

			this.InfoText = TerminalResources.InfoText_ChangeToolManually;

			// The assistant is rebuilt on every activation with the current RobotArmModel. The
			// move and homing methods use it, so they depend on activation having run first.
			this._workflowAssistant = new WorkflowAssistant(controller.MachineServices.DataService, this.RobotArmModel);

			var ejectPosition = this.GetEjectPosition();
			var currentHeadPosition = new Vector();
			// If reading the head position throws, the zero vector remains and is compared with
			// the eject position instead.
			try
			{
				currentHeadPosition = controller.MachineServices.ExecutionService.GetHeadPosition(this.RobotArmModel.GetRobotArm().GetReference());
			}
			catch (Exception)
			{}
			// Within a tolerance of 0.001, a head already at the eject position skips the Move
			// prompt. The move task then starts directly and leads to the change instructions when
			// it succeeds.
			if (currentHeadPosition.EpsilonEquals(ejectPosition, 0.001))
				this.MoveToEjectPositionAndChangeToolManuallyAsync();
			else
				this.SetupMoveToEjectPositionView();

			this.OnPropertyChanged(TitleChanged);
		}

		/// <summary>
		/// Returns the eject position of the matching arm model type, or the zero vector for any
		/// other type.
		/// </summary>
		private Vector GetEjectPosition()
		{
			var lsiRobot = this.robotArmModel as RobotArmLsiModel;
			var dsiRobot = this.robotArmModel as RobotArmDsiModel;
			var rsiRobot = this.robotArmModel as RobotArmRsiModel;

			if (lsiRobot != null)
				return lsiRobot.EjectPosition;

			if (dsiRobot != null)
				return ((RobotArmDsiModel) this.robotArmModel).EjectPosition;

			if (rsiRobot != null)
				return rsiRobot.EjectPosition;

			return new Vector();
		}

		public override void HandleBothFunctionButtonsPressed()
		{}

		public override void HandleCancelEditingRequested()
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			// While a utility activity runs or a dialog is open, only the token is cancelled. The
			// running task's OnTerminate then sees the request and aborts the workflow.
			if (this.IsUtilityActivityRunning || controller.IsMessageDialogActive)
				this.CancellationToken.Source.Cancel();
			else
			{
				if (this.IsInEditMode)
					this.OnPropertyChanged(ParameterEditCancelled);

				this.CleanupAndCloseWorkflowAsync(true);
			}
		}

		public override string StatusText { get; }

		public override void HandleBackButtonPressed()
		{
			if (Controller == null)
				return;

			if (this.IsUtilityActivityRunning)
				return;

			if (this.IsInEditMode)
			{
				this.OnPropertyChanged(ParameterEditCancelled);
				return;
			}

			// Unless Activity is Unmount, the arm is marked MountingSucceeded before the W axis is
			// homed and the workflow closes.
			this.UpdateMountingState(ToolMountingState.MountingSucceeded /* To avoid GUI flickering */);
			this.HomePlungerDriveAsync(() => this.CleanupAndCloseWorkflowAsync(true));
		}

		public override void HandleHomeButtonPressed()
		{
			if (Controller == null)
				return;

			if (this.IsUtilityActivityRunning)
				return;

			if (this.IsInEditMode)
			{
				this.OnPropertyChanged(ParameterEditCancelled);
				return;
			}

			// The W axis is homed first. The home move and home screen follow only if no
			// cancellation was requested; otherwise the workflow aborts.
			this.HomePlungerDriveAsync(this.RunMoveToHomeAndShowHomeScreenAsync);
		}

		#endregion

		#region Execution methods

		public IUserAction ActivateNextScreenUserAction { get; }
		public IUserAction MoveToEjectPositionUserAction { get; }

		public Image Image
		{
			get { return this._image; }
			private set
			{
				this._image = value;
				this.OnPropertyChanged(ImageChanged);
			}
		}

		private readonly string _titleDescription;

		public override string TitleDescription
		{
			get { return this._titleDescription + RobotArmSuffix; }
		}

		public override void ExecuteNextPage()
		{
			// Both paths home the W axis before taking the next step.
			if (this.MoveToHome)
				this.HomePlungerDriveAsync(this.MoveToHomeAndActivateNextPageAsync);
			else
				this.HomePlungerDriveAsync(base.ExecuteNextPage);
		}

		private void SetupMoveToEjectPositionView()
		{
			var controller = this.Controller;
			if (controller != null)
			{
				this.DefaultUserAction = this.MoveToEjectPositionUserAction;

				this.Image = controller.ImageLocator.GetImageByName("MoveExchangePosition");
			}
		}

		private void SetupChangeToolOrSyringeView(bool isToolMounted)
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			// For an RSI arm, the text depends on Activity and on whether a tool was mounted
			// before the move. For example, Change with no tool mounted shows the mount text, and
			// Mount with Tool set inserts Tool.Name. Other arms get one fixed syringe text.
			if (this.RobotArmModel is RobotArmRsiModel)
			{
				this.Image = controller.ImageLocator.GetImageByName("ChangeToolRsi");

				switch (this.Activity)
				{
					case MountUnmountTool.Change:
						this.InfoText = isToolMounted ? TerminalResources.InfoText_ChangeToolManuallyBasic : TerminalResources.InfoText_MountToolManuallyBasic;
						break;
					case MountUnmountTool.Mount:
						this.InfoText = this.Tool != null
							? string.Format(TerminalResources.InfoText_MountDedicatedToolManuallyBasic, this.Tool.Name)
							: TerminalResources.InfoText_MountToolManuallyBasic;
						break;
					case MountUnmountTool.Unmount:
						this.InfoText = TerminalResources.InfoText_UnmountToolManuallyBasic;
						break;
					case MountUnmountTool.ChangeSyringe:
						this.InfoText = TerminalResources.InfoText_ChangeSyringeBasic;
						break;
				}
			}
			else
			{
				this.Image = controller.ImageLocator.GetImageByName("ChangeSyringeLsi");
				this.InfoText = TerminalResources.InfoText_ChangeSyringeSimple;
			}

			// Once the instructions are shown, Next becomes the default action instead of Move.
			this.DefaultUserAction = this.ActivateNextScreenUserAction;
		}

		private void MoveToEjectPositionAndChangeToolManuallyAsync()
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			try
			{
				// The mounted flag is captured before the state is set to in progress and before
				// the move, so the instruction view reflects the tool as it was.
				var isToolMounted = this.robotArmModel.IsToolMounted;

				this.UpdateMountingState(ToolMountingState.MountingInProgress);
				this.robotArmModel.RetrieveAxesLimits();

				var workflowScheduler = this.GetAppropriateExecutor(this.RobotArmModel);
				var uiTaskScheduler = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var moveTask = this._workflowAssistant.CreateMoveToEjectPositionTask(this.RobotArmModel.GetRobotArm().GetReference());

				// Continuations run on the scheduler taken from the caller's synchronization
				// context, where they update screen state and show dialogs.
				moveTask.ContinueWith(new Continuation<IActivityResultData>
				{
					OnFail = task =>
					{
						// Error dialogs are suppressed after a cancellation request, but the
						// mounting state is reset to succeeded either way.
						if (!this.CancellationToken.IsCancellationRequested)
						{
							var errorMessage = task.GetLocalizedRuntimeError();
							if (errorMessage != null)
								ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
						}

						this.UpdateMountingState(ToolMountingState.MountingSucceeded);
					},
					OnSucceed = task =>
					{
						// After a successful move, the state stays MountingInProgress until a
						// later home move or Back resets it.
						if (!this.CancellationToken.IsCancellationRequested)
						{
							this.SetupChangeToolOrSyringeView(isToolMounted);

							return;
						}

						this.UpdateMountingState(ToolMountingState.MountingSucceeded);
					},
					OnTerminate = task =>
					{
						if (this.CancellationToken.IsCancellationRequested)
							controller.AbortWorkflow();
					}
				}, uiTaskScheduler);

				// The continuation is attached first, but the task starts only if the robot arm
				// could be acquired; otherwise the workflow is aborted.
				var scheduled = this.AcquireResource(this.RobotArmModel);
				if (scheduled)
				{
					moveTask.Start(workflowScheduler);
					this.OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
					controller.AbortWorkflow();
			}
			catch (PalException e)
			{
				Logger.ErrorException("An internal error occured: ", e);
				controller.AbortWorkflow();
			}
		}

		private void UpdateMountingState(ToolMountingState state)
		{
			// An Unmount activity never changes the arm's mounting state.
			if (Activity != MountUnmountTool.Unmount)
				this.robotArmModel.UpdateToolMountingState(state);
		}

		private void MoveToHomeAndActivateNextPageAsync()
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			try
			{
				var activityScheduler = this.GetAppropriateExecutor(this.RobotArmModel);
				var uiTaskScheduler = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var homeTask = this._workflowAssistant.CreateMoveToHomeTask();

				homeTask.ContinueWith(new Continuation<IActivityResultData>
				{
					OnRefuse = (task) => { /* ignore activity cancellation - activity has been cancelled by plF */ },
					OnFail = task =>
					{
						this.UpdateMountingState(ToolMountingState.MountingSucceeded); /* To avoid tool remount error after a movement error */

						if (!this.CancellationToken.IsCancellationRequested)
						{
							var errorMessage = task.GetLocalizedRuntimeError();
							if (errorMessage != null)
								ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
						}
					},
					OnSucceed = task =>
					{
						this.UpdateMountingState(ToolMountingState.MountingSucceeded);

						// set standby temperature of mounted tool
						if (this.robotArmModel.IsToolMounted && this.robotArmModel.MountedTool.Children.Any())
						{
							var temperatureControllableModelDescriptions = this.MachineServices.DataService.GetMachineObjectDescriptionsByCapability("ITemperatureControl");
							var temperatureControllableChild = this.robotArmModel.MountedTool.Children.FirstOrDefault(child => temperatureControllableModelDescriptions.Any(description => description.Name.Equals(child.DescriptionName)));

							if (temperatureControllableChild != null)
							{
								var setStandbyTemperatureTask = this._workflowAssistant.CreateSetStandbyTemperatureTask(temperatureControllableChild);
								setStandbyTemperatureTask.Start(activityScheduler);
								setStandbyTemperatureTask.Wait();
							}
						}
					},
					OnTerminate = task =>
					{
						// OnTerminate activates the next screen unless cancellation was requested,
						// in which case it aborts the workflow.
						if (this.CancellationToken.IsCancellationRequested)
							controller.AbortWorkflow();
						else
							controller.ActivateNextScreen();
					}
				}, uiTaskScheduler);

				var scheduled = this.AcquireResource(this.RobotArmModel);
				if (scheduled)
				{
					homeTask.Start(activityScheduler);
					this.OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
					controller.AbortWorkflow();
			}
			catch (PalException e)
			{
				Logger.ErrorException("An internal error occured: ", e);
				controller.AbortWorkflow();
			}
		}

		private void HomePlungerDriveAsync(Action nextAction)
		{
			var controller = this.Controller;
			if (controller == null)
				return;

			// Editing is turned off before the W axis is homed.
			this.CanBeEdited = false;

			try
			{
				var uiTaskScheduler = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var homeDriveTask = this._workflowAssistant.CreateHomeDriveUtilityTask(this.RobotArmModel.GetAxis(RobotAxis.W).GetReference());

				homeDriveTask.ContinueWith(new Continuation<IActivityResultData>
				{
					OnFail = task =>
					{
						if (!this.CancellationToken.IsCancellationRequested)
						{
							var errorMessage = task.GetLocalizedRuntimeError();
							// When the task provides no localized error, the generic drive
							// calibration failure message is shown.
							if (errorMessage == null)
								this.ShowErrorMessage(MessagesKeys.MessageDriveCalibrationFailed);
							else
								ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
						}
					},
					OnTerminate = task =>
					{
						if (this.CancellationToken.IsCancellationRequested)
							controller.AbortWorkflow();
						else
							nextAction?.Invoke();
					}
				}, uiTaskScheduler);

				var scheduled = this.AcquireResource(this.RobotArmModel);
				if (scheduled)
					homeDriveTask.Start(this.GetAppropriateExecutor(this.RobotArmModel));
				else
				{
					// Robot controlled by other Terminal / Current activity must not be interrupted
					ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
					controller.AbortWorkflow();
				}
			}
			catch (PalException e)
			{
				Logger.ErrorException("An internal error occured: ", e);
				ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
				controller.ActivateHomeScreen();
			}
		}

		#endregion
	}
}
