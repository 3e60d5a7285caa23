/*
 * Provides the shared base for calibration screens. When the screen is created, it fills in a
 * missing park station model and, for a single-head robot, a missing robot arm model, which is
 * then reloaded. It then links its own cancellation token to the controller's token. Cancel, Back
 * and Home either stop a calibration task or leave the workflow, and Back and Home are ignored
 * while a utility activity runs. Derived screens implement StartCalibrating and set
 * CalibrationTask and CalibrationState.
 */
using System;

using Telbezo.Palplus.Base.Exceptions;

using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;

using Task = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public abstract class CalibrationScreenModelBase : WorkflowScreenModelBase
	{
		/// <summary>
		/// These are stages a derived screen can record in CalibrationState; this class itself
		/// neither reads nor writes them.
		/// </summary>
		protected enum CalibrationStates
		{
			AutoStartCalibration,
			CalibrationRunning,
			CalibrationDone
		}

		private readonly IUserAction activateNextScreenUserAction;

		protected CalibrationScreenModelBase(ApplicationWorkflowBase workflowBase)
			: base(workflowBase)
		{
			// The token starts as None and is replaced in HandleScreenCreated by one derived from
			// the controller's token.
			this.CancellationToken = Telbezo.Palplus.PalPlusApi.Task.CancellationToken.None;
			this.activateNextScreenUserAction = new GenericUserAction(
				name: "Next",
				text: Telbezo.Palplus.Resources.TerminalResources.MenuItem_NextStep,
				actionMethod: () => this.ExecuteNextPage(),
				isAvailableMethod: () => true,
				isExecutableMethod: () => !IsUtilityActivityRunning);
		}

		#region WorkflowScreenModelBase members

		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			var controller = this.Controller;

			if (controller == null)
				return;

			// Models are filled in only when unset, so anything assigned before creation is kept.
			if (this.ParkstationModel == null)
				this.ParkstationModel = controller.ParkStationModel;

			if (this.RobotArmModel == null)
			{
				// A dual-head robot has no default arm, so its arm model must already be assigned
				// before creation, or creation throws.
				if (!controller.RobotResources.IsDualHeadRobot)
				{
					this.RobotArmModel = controller.DefaultRobotArmModel;
					this.RobotArmModel.Reload();
				}
				else
				{
					throw new PalInvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Class '{0}': No robot-arm model assigned!", this.GetType().Name));
				}
			}

			// The linked source gives this screen its own Source, which
			// HandleCancelEditingRequested cancels.
			this.CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
		}

		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			this.OnPropertyChanged(TitleChanged);
			this.OnPropertyChanged(InfoTextChanged);
		}

		protected override void HandleScreenShown(object sender, EventArgs e)
		{ }

		protected override void HandleScreenDeactivated(object sender, EventArgs e)
		{ }

		#endregion

		#region WorkflowScreenModelBase implementations

		public override IUserAction ActivateNextScreenUserAction
		{
			get { return this.activateNextScreenUserAction; }
		}

		#endregion

		#region Properties

		public virtual ParkStationModel ParkstationModel { get; set; }

		protected Task<IActivityResultData> CalibrationTask { get; set; }

		#endregion

		#region event handlers

		public override void HandleCancelEditingRequested()
		{
			// The task is cancelled when it exists and has not completed successfully, meaning it
			// is still running or ended failed, cancelled or refused. With no task, or after a
			// clean success, the robot moves home and the home screen is shown instead.
			if (this.CalibrationTask != null && !(this.CalibrationTask.IsCompleted && !this.CalibrationTask.Failed && !this.CalibrationTask.Cancelled && !this.CalibrationTask.Refused))
				this.CancellationToken.Source.Cancel();
			else
				this.RunMoveToHomeAndShowHomeScreenAsync();
		}

		public override void HandleBackButtonPressed()
		{
			if (this.IsUtilityActivityRunning)
				return;

			// Back closes the workflow with cleanup, then asks the view to re-evaluate its
			// actions.
			this.CleanupAndCloseWorkflowAsync(true);

			OnActionsChanged(ScreenEventArgs.Empty);
		}

		public override void HandleHomeButtonPressed()
		{
			if (this.IsUtilityActivityRunning)
				return;

			this.RunMoveToHomeAndShowHomeScreenAsync();

			OnActionsChanged(ScreenEventArgs.Empty);
		}

		#endregion

		#region Properties

		protected CalibrationStates CalibrationState { get; set; }

		#endregion

		#region Calibration methods

		public abstract void StartCalibrating();

		#endregion
	}

}
