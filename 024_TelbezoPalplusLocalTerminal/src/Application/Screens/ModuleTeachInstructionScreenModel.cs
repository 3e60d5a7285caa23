/*
 * Shows the closing instruction after a module has been taught, remembering the taught module and
 * its last teach point. Each way out (cancel, back, home and the OK user action) uses the same
 * pattern. It builds a leave-teach-position task from WorkflowAssistant for that module and point,
 * and attaches a continuation on the caller's synchronization context. It starts the task only if
 * the robot arm resource can be acquired. When the task terminates, or straight away if
 * acquisition fails or a PalException is thrown, the screen aborts the workflow, shows the home
 * screen or closes the workflow with a closed status.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi.Task;
using NLog;
using PalPlusApi = Telbezo.Palplus.PalPlusApi;
using PalPlusApiInterfaces = Telbezo.Palplus.PalPlusApi.Interfaces;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	/// <summary>
	/// This class represents the optional Instruction Screen of a <see cref="ApplicationWorkflowBase"/> implementation.
	/// It is used to display instructions before an operator is able to close a workflow with a user action.
	/// </summary>
	public class ModuleTeachInstructionScreenModel : InstructionScreenModelBase
	{
		/// <summary>
		/// Module the leave-teach-position task is built for; never null after construction.
		/// </summary>
		private readonly PalPlusApi.IMachineObjectData machineObject;
		/// <summary>
		/// Teach point index handed to every leave-teach-position task; whether it is above zero
		/// sets that task's third argument.
		/// </summary>
		private int teachPoint;

		private static readonly Logger logger = LogManager.GetLogger(typeof(ModuleTeachInstructionScreenModel).FullName);


		public ModuleTeachInstructionScreenModel(
			ApplicationWorkflowBase screenWorkflowBase, 
			string statusText, 
			string titleDescription,
			PalPlusApi.IMachineObjectData lastModule, 
			int lastTeachPoint)
			: base(screenWorkflowBase, titleDescription, statusText, Resources.TerminalResources.InstructionText_FinishWorkflow)
		{
			// Rejects a null module here, because every handler dereferences it later without
			// checking.
			if (lastModule == null)
			{
				throw new System.ArgumentNullException("lastModule");
			}

			this.machineObject = lastModule;
			this.teachPoint = lastTeachPoint;

			// Runs the closing sequence; the second predicate is always true, and the third holds
			// only while the machine is idle or waiting and no utility activity runs.
			ExitWorkflowUserAction = new GenericUserAction("Exit", Resources.TerminalResources.MenuItem_Ok, () =>
			{
				ExecuteCloseWorkflowUserActionAsync();
			},
			() => true,
			() => this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning);
		}

		/// <summary>
		/// Does nothing while a utility activity runs or a message dialog is open, so the leave
		/// task is not started twice or over a dialog.
		/// </summary>
		public override void HandleCancelEditingRequested()
		{
			var terminalController = Controller;
			if (terminalController == null) { return; }

			if (this.IsUtilityActivityRunning || terminalController.IsMessageDialogActive) { return; }

			try
			{
				// Captures the scheduler of the calling thread's synchronization context, so the
				// continuation below runs on that context.
				var executor = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				// The third argument is true only for a positive teach point, e.g. 3 gives true
				// and 0 gives false.
				var task = WorkflowAssistant.CreateLeaveTeachPositionTask(machineObject.GetReference(), this.teachPoint, this.teachPoint > 0, true);
				task.ContinueWith(new PalPlusApi.Task.Continuation
				{
					OnTerminate = task2 =>
					{                       
					   // Aborts the workflow once the leave task ends, whatever its outcome.
					   terminalController.AbortWorkflow();
					}
				}, executor);              

				// If anyone try to access the resource, we should not override its access.
				if (AcquireResource(RobotArmModel))
				{
					// The task only runs while this screen holds the robot arm resource; the
					// action refresh lets the UI re-evaluate its predicates now that a task is
					// active.
					task.Start(GetAppropriateExecutor(RobotArmModel));
					OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
				{
					// Without the resource no move is attempted and the workflow is aborted at
					// once.
					terminalController.AbortWorkflow();
				}
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.ErrorException("An internal error occured: ", ex);
				terminalController.AbortWorkflow();
			}
		}

		/// <summary>
		/// Same sequence as cancel, but without the message dialog check.
		/// </summary>
		public override void HandleBackButtonPressed()
		{
			var terminalController = Controller;
			if (terminalController == null) { return; }

			if (this.IsUtilityActivityRunning) { return; }

			try
			{
				var executor = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var task = WorkflowAssistant.CreateLeaveTeachPositionTask(machineObject.GetReference(), this.teachPoint, this.teachPoint > 0, true);
				task.ContinueWith(new PalPlusApi.Task.Continuation
				{
					OnTerminate = task2 =>
					{
						terminalController.AbortWorkflow();
					}
				}, executor);

				// If anyone try to access the resource, we should not override its access.
				if (AcquireResource(RobotArmModel))
				{
					task.Start(GetAppropriateExecutor(RobotArmModel));
					OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
				{
					terminalController.AbortWorkflow();
				}
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.ErrorException("An internal error occured: ", ex);
				terminalController.AbortWorkflow();
			}
		}

		/// <summary>
		/// Same sequence as back, but ends on the home screen instead of aborting.
		/// </summary>
		public override void HandleHomeButtonPressed()
		{
			var terminalController = Controller;
			if (terminalController == null) { return; }

			if (this.IsUtilityActivityRunning) { return; }

			try
			{
				var executor = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var task = WorkflowAssistant.CreateLeaveTeachPositionTask(machineObject.GetReference(), this.teachPoint, this.teachPoint > 0, true);
				task.ContinueWith(new PalPlusApi.Task.Continuation
				{
					OnTerminate = task2 =>
					{
						terminalController.ActivateHomeScreen();
					}
				}, executor);

				// If anyone try to access the resource, we should not override its access.
				if (AcquireResource(RobotArmModel))
				{
					// Here the executor comes from the controller rather than from this screen.
					task.Start(terminalController.GetAppropriateExecutor(RobotArmModel));
					OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
				{
					terminalController.ActivateHomeScreen();
				}
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.ErrorException("An internal error occured: ", ex);
				terminalController.ActivateHomeScreen();
			}           
		}

		/// <summary>
		/// Drives the OK action: moves out of the teach position and then closes the workflow as
		/// finished.
		/// </summary>
		protected void ExecuteCloseWorkflowUserActionAsync()
		{
			var terminalController = Controller;
			if (terminalController == null) { return; }

			try
			{
				var executor = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();

				var task = WorkflowAssistant.CreateLeaveTeachPositionTask(machineObject.GetReference(), this.teachPoint, this.teachPoint > 0, true);
				task.ContinueWith(new PalPlusApi.Task.Continuation<PalPlusApi.IActivityResultData>
				{
					OnFail = task2 =>
					{
						// A failure message is shown only when the task supplies a localized
						// error; the workflow is still closed afterwards by OnTerminate.
						string msg = task2.GetLocalizedRuntimeError();
						if (msg != null)
						{
							Telbezo.Palplus.LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, msg);
						}
					},
					OnTerminate = task2 =>
					{
						// Closes with a closed task status and false as the second argument; the
						// paths where the task never started pass true instead.
						terminalController.CloseWorkflow(new TaskListScreenModel.TaskStatus { IsClosed = true }, false);
					}
				}, executor);
			

				// If anyone try to access the resource, we should not override its access.
				if (AcquireResource(RobotArmModel))
				{
					task.Start(terminalController.GetAppropriateExecutor(RobotArmModel));
					OnActionsChanged(ScreenEventArgs.Empty);
				}
				else
				{
					terminalController.CloseWorkflow(new TaskListScreenModel.TaskStatus { IsClosed = true }, true);
				}
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.ErrorException("An internal error occured: ", ex);
				terminalController.CloseWorkflow(new TaskListScreenModel.TaskStatus { IsClosed = true }, true);
			}
		}
	}
}
