/*
 * A screen model that checks taught vial positions with the active robot arm. The Check action
 * gathers targets from Targets: wash stations, the two named station descriptions, and descendants
 * of trays and stacks that have exactly three teach points. It keeps only taught targets and sorts
 * them by the X, then Y, of their first teach point. It then runs a check-position task for each
 * target in turn and waits for each one to finish. Failures not caused by cancellation are
 * collected, the first is shown in an error dialog, and the next screen is activated. Back, Home
 * and Previous all start the move to home.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;
using MessagesKeys = Telbezo.Palplus.Resources.MessagesKeys;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class CheckVialPositionsScreenModel : WorkflowScreenModelBase
	{
		/// <summary>
		/// Filled in HandleScreenCreated with only the Previous action; the Check action is offered
		/// as the default action instead.
		/// </summary>
		private readonly List<IUserAction> userActions = new List<IUserAction>();

		private static readonly Logger logger = LogManager.GetLogger(typeof(CheckVialPositionsScreenModel).FullName);

		/// <summary>
		/// Enumerated twice when Check runs, so it must be set through Targets before then.
		/// </summary>
		private IEnumerable<IMachineObjectData> targets;

		public IUserAction CheckVialPositionsUserAction { get; private set; }

		public virtual IUserAction PreviousScreenUserAction { get; private set; }

		public IEnumerable<IMachineObjectData> Targets { get { return targets; } set { targets = value; } }

    public override string TitleDescription
    {
      get { return TerminalResources.TitleDescription_CheckVialPositions; }
    }

    public override string StatusText
    {
      get { return TerminalResources.StatusText_CheckVialPositions; }
    }

		public CheckVialPositionsScreenModel(ApplicationWorkflowBase workflowBase)
			: base(workflowBase)
		{
			// Always visible, because the second delegate returns true, but executable only while
			// the machine is idle or waiting and no utility activity runs.
			CheckVialPositionsUserAction = new GenericUserAction(
				"Check",
				TerminalResources.MenuItem_Check,
				() => CheckVialPositionsAndActivateNextScreen(),
				() => true,
				() => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);

			PreviousScreenUserAction = new GenericUserAction
				{
					Name = "Previous",
					Text = TerminalResources.MenuItem_Back,
					Group = 2,
					ActionMethod = () => ExecutePreviousPage(),
					IsExecutableMethod = () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning
				};
		}

		protected override void HandleScreenShown(object sender, EventArgs e)
		{
		}

		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			OnPropertyChanged(TitleChanged);
			InfoText = TerminalResources.CheckVialPositionsScreenInstruction;
			// Makes Check the default action each time the screen becomes active, because a
			// finished check run replaces it with ActivateNextScreenUserAction.
			DefaultUserAction = CheckVialPositionsUserAction;
			OnActionsChanged(ScreenEventArgs.Empty);
		}

		protected override void HandleScreenDeactivated(object sender, EventArgs e)
		{
		}

		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			TerminalController controller = Controller;
			if (controller != null)
			{
				userActions.Clear();
				userActions.Add(PreviousScreenUserAction);

				// Linked to the controller's token, so cancelling the controller cancels this one
				// too; the task continuations read it to drop errors caused by cancellation.
				CancellationToken =
					CancellationTokenSource.CreateLinkedTokenSource(
						new[] { controller.CancellationToken }).Token;
			}
		}

		public override void HandleBackButtonPressed()
		{
			// Ignored while a utility activity runs, so the home move cannot start on top of it.
			if (!IsUtilityActivityRunning)
			{
				RunMoveToHomeAndShowHomeScreenAsync();

				OnActionsChanged(ScreenEventArgs.Empty);
			}
		}

		public override void HandleHomeButtonPressed()
		{
			if (!IsUtilityActivityRunning)
			{
				RunMoveToHomeAndShowHomeScreenAsync();

				OnActionsChanged(ScreenEventArgs.Empty);
			}
		}

		public override IEnumerable<IUserAction> UserActions
		{
			get { return userActions; }
		}

		protected override void ExecutePreviousPage()
		{
			RunMoveToHomeAndShowHomeScreenAsync();
		}

		/// <summary>
		/// A target counts as taught when at least one teach point for the active arm's head
		/// differs from a zero vector built in that point's own unit.
		/// </summary>
		private bool IsTaught(IMachineObjectData currentTarget)
		{
			return currentTarget.
				GetTeachPoints(RobotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead).
				Any(tp => tp !=
					new Vector(Vector.Zero, tp.Unit));
		}

		/// <summary>
		/// Depth-first walk that yields each node before its children. Children are pushed in
		/// order, so the last child is visited first: parent P with children A and B yields P, then
		/// B and B's subtree, then A.
		/// </summary>
		private static IEnumerable<IMachineObjectData> Expand(
			IMachineObjectData parent, Func<IMachineObjectData, IEnumerable<IMachineObjectData>> childSelector)
		{
			var stack = new Stack<IMachineObjectData>();
			stack.Push(parent);

			while (stack.Any())
			{
				var next = stack.Pop();
				yield return next;
				foreach (var child in childSelector(next))
					stack.Push(child);
			}
		}

		private IEnumerable<IMachineObjectData> GetChildren(IMachineObjectData parent)
		{
			if (parent.Children.Any())
			{
				var controller = Controller;
				// Reads each child reference from the data service with MemoryRead; ToList
				// performs the reads once here instead of on every enumeration.
				return parent.Children.Select(child => controller.MachineServices.DataService.GetMachineObject(
							child, ParameterFragment.MemoryRead)).ToList();
			}

			// Leaves return an empty array, which ends that branch of the expansion.
			return new IMachineObjectData[0];
		}
		
		private void CheckVialPositionsAndActivateNextScreen()
		{
			var terminalController = Controller;
			if (terminalController != null)
			{
				var workflowAssistant = new WorkflowAssistant(terminalController.MachineServices.DataService, RobotArmModel);
				var checkTargets = new List<IMachineObjectData>();
				// Stations are added as they are, without the three-teach-point filter applied to
				// container descendants.
				checkTargets.AddRange(targets.Where(candidate => candidate.MachineObjectDescription.HasCapability("IWashStation") 
					|| candidate.MachineObjectDescription.Name == "Multiport9xDescription"
					|| candidate.MachineObjectDescription.Name == "LargeVolumeSolventStationDescription"));
				var resource = robotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead;
				foreach (var container in targets.Where(candidate =>
					candidate.MachineObjectDescription.HasCapability("TrayContainer")
					|| candidate.MachineObjectDescription.HasCapability("IStack")))
				{
					// The expansion includes the container itself, so the container is added too
					// if it has exactly three teach points.
					var children = Expand(container, GetChildren).ToList();
					checkTargets.AddRange(
						children.Where(child => child.GetTeachPoints(resource).Count() == 3));
				}
				var reducedTargets =
					checkTargets.Where(target => IsTaught(target)).ToArray();
				// IsTaught has already required at least one teach point, so FirstOrDefault has a
				// point whose X and Y can be read.
				reducedTargets =
					reducedTargets.OrderBy(t => t.GetTeachPoints(resource).FirstOrDefault().QuantityX.ValueSI).ThenBy(
						t => t.GetTeachPoints(resource).FirstOrDefault().QuantityY.ValueSI).ToArray();
				// Filled by the continuations below; only the first entry is ever shown.
				IList<string> errorMessages = new List<string>();
				for (var i = 0; i < reducedTargets.Count(); i++)
				{
					try
					{
						var target = reducedTargets[i];
						InfoText =
							string.Format(
								TerminalResources
									.CheckVialPositionsScreenInstructionRunning,
								target.Name);
						var task =
							workflowAssistant
								.CreateCheckVialPositionsTask(
									target
										.
										GetReference());
						// A refusal adds the generic check-failure key. A failure adds the task's
						// localized runtime error, or the same key when there is none. Both are
						// skipped once cancellation is requested, and success or termination adds
						// nothing.
						task.ContinueWith("continuation checkVialPositions",
								new Continuation<IActivityResultData>
									{
										OnRefuse =
											(
												stepTask)
												=>
											{
												if (!CancellationToken.IsCancellationRequested)
												{
													errorMessages.Add(MessagesKeys.MessageCommonCheckPositionFailure);
												}
											},
										OnFail =
											(
												stepTask)
												=>
											{
												if (!CancellationToken.IsCancellationRequested)
												{
													string runtimeError = stepTask.GetLocalizedRuntimeError();
													if (runtimeError != null)
													{
														errorMessages.Add(runtimeError);
													}
													else
													{
														errorMessages.Add(MessagesKeys.MessageCommonCheckPositionFailure);
													}
												}
											},
										OnSucceed = stepTask => { },
										OnTerminate = stepTask => { }
									},
								TaskScheduler.Default);
						// The task is started and waited on only when the arm resource is
						// acquired; otherwise this target is skipped and no message is recorded.
						if (AcquireResource(RobotArmModel))
						{
							task.Start(GetAppropriateExecutor(RobotArmModel));
							task.Wait();
						}
					}
					catch (PalException exception)
					{
						// The workflow is aborted, but the loop still continues with the next
						// target.
						logger.ErrorException("An internal error occured: ", exception);
						terminalController.AbortWorkflow();
					}
				}
				if (errorMessages.Any())
				{
					ScreenHelper.ShowErrorDialog(terminalController.TerminalShell,
						terminalController.DefaultDialogTitle, errorMessages.First());
				}

				// Runs whether or not any check failed, so the screen always moves on after the
				// dialog.
				DefaultUserAction = ActivateNextScreenUserAction;
				OnActionsChanged(ScreenEventArgs.Empty);
				InfoText = TerminalResources.CheckVialPositionsScreenInstructionDone;

				terminalController.ActivateNextScreen();
			}
		}
	}
}
