/*
 * Starts the check-teaching workflow from a terminal menu entry once the machine and robot arms
 * pass a series of checks. IsExecutable enables the entry only when the machine state can be read,
 * the machine is idle and a left arm exists. Execute refreshes every robot arm model and stops
 * with an error dialog if there is no arm, any arm is uncalibrated or unhomed, or no tool is
 * mounted or parked. Otherwise it shows an arm selector on dual-head robots or starts the workflow
 * with the default arm. The class also serves as the teachable-module provider handed to the
 * workflow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
	/// <summary>
	/// Defines the parameterless user action to activate the wizard screen to check teaching modules.
	/// </summary>
	/// <seealso cref="Telbezo.Palplus.LocalTerminal.UIFramework.AbstractUserAction" />
	/// <seealso cref="Telbezo.Palplus.Resources.TerminalResources" />
	/// <seealso cref="Telbezo.Palplus.LocalTerminal.Application.Main.ITeachableModulesProvider" />
	internal class ActivateCheckTeachingWizardScreenUserAction:
		AbstractUserAction
		, ITeachableModulesProvider
	{
		private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateCheckTeachingWizardScreenUserAction).FullName);

		/// <summary>
		/// Supplies machine state, robot resources, arm models, dialogs and screen navigation; the
		/// constructor rejects null, so it is set for the object's lifetime.
		/// </summary>
		private readonly TerminalController _controller;

		/// <summary>
		/// Initializes a new instance of the <see cref="ActivateCheckTeachingWizardScreenUserAction"/> class.
		/// </summary>
		/// <param name="controller">The controller.</param>
		/// <param name="menuPath">The menu path.</param>
		/// <exception cref="System.ArgumentNullException">controller</exception>
		public ActivateCheckTeachingWizardScreenUserAction(TerminalController controller, IEnumerable<string> menuPath)
			: base(TerminalResources.MenuItem_CheckTeachingModules, menuPath)
		{
			if (controller == null)
			{
				throw new ArgumentNullException(nameof(controller));
			}
			_controller = controller;
		}

		/// <summary>
		/// Returns true if this instance is executable.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is executable; otherwise, <c>false</c>.
		/// </value>
		public override bool IsExecutable
		{
			get
			{
				StateDescription stateDescription;
				try
				{
					// Reading the state can throw PalOperationFailedException; it is logged and
					// the entry treated as not executable, so the failure does not reach the menu.
					stateDescription = _controller.MachineState;
				}
				catch (PalOperationFailedException ex)
				{
					logger.ErrorException("Can not read state description", ex);
					return false;
				}
				if (!stateDescription.IsMachineIdle)
				{
					return false;
				}
				// Only the left arm is required here, while Execute accepts a machine with either
				// arm.
				if (!_controller.RobotResources.HasLeftRobotArm)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Executes the user action.
		/// </summary>
		public override void Execute()
		{
			if (_controller == null)
			{
				return;
			}
			if (!_controller.RobotResources.HasLeftRobotArm && !_controller.RobotResources.HasRightRobotArm)
			{
				ScreenHelper.ShowErrorDialog(_controller.TerminalShell, _controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
				return;
			}
			// Reloading each model and fetching its flags first makes the checks below use current
			// calibration and homing data.
			foreach (var item in _controller.RobotArmModels)
			{
				item.Reload();
				item.RetrieveCalibrationAndHomingFlags();
			}
			if (!_controller.RobotArmModels.All((IRobotArmModel item) => item.IsRobotArmCalibrated && item.IsRobotArmHomed))
			{
				// If every arm is calibrated, the failure must be homing; otherwise calibration is
				// reported. For example, one arm calibrated but not homed and another not
				// calibrated gives the not-calibrated message.
				string message = (_controller.RobotArmModels.All((IRobotArmModel item) => item.IsRobotArmCalibrated)) ? ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotHomed) : ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotCalibrated);
				ScreenHelper.ShowErrorDialog(_controller.TerminalShell, _controller.DefaultDialogTitle, message);
				return;
			}
			ParkStationModel parkStationModel = _controller.ParkStationModel;
			// The check passes if any arm has a tool mounted or the park station holds at least
			// one tool.
			if (!_controller.RobotArmModels.Any((IRobotArmModel item) => item.IsToolMounted) && parkStationModel.GetTools().FirstOrDefault() == null)
			{
				ScreenHelper.ShowErrorDialog(_controller.TerminalShell, _controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoToolAvailableForCheckTeaching));
				return;
			}
			// Passing this object lets the workflow obtain teachable modules through
			// GetTeachablePalModules.
			CheckModulesWorkflow checkModulesWorkflow = new CheckModulesWorkflow(_controller, this);
			if (_controller.RobotResources.IsDualHeadRobot)
			{
				// No arm is assigned to the workflow here; it goes to the selector view model,
				// which offers left (index 0, preselected) and right arms.
				_controller.ActivateNextScreen(new RobotResourcesSelectorView(), new RobotResourcesSelectorViewModel(checkModulesWorkflow)
				{
					SelectorItems = new MachineObjectReference[2]
					{
						_controller.RobotResources.LeftRobotArm,
						_controller.RobotResources.RightRobotArm
					},
					DefaultSelection = 0
				});
			}
			else
			{
				// With a single head, the arm model must be set before the workflow starts.
				checkModulesWorkflow.RobotArmModel = _controller.DefaultRobotArmModel;
				_controller.StartWorkflow(checkModulesWorkflow);
			}
		}

		/// <summary>
		/// Gets the teachable PAL modules.
		/// </summary>
		/// <param name="dataService">The machine data service.</param>
		/// <param name="predicate">The predicate to match teachable modules.</param>
		/// <returns>Collection of teachable PAL modules.</returns>
		public IEnumerable<IMachineObjectData> GetTeachablePalModules(IMachineDataService dataService, Predicate<IMachineObjectData> predicate)
		{
			// A new provider is created per call, so no module data is kept between calls.
			TeachableModulesProvider provider = new TeachableModulesProvider();
			return provider.GetTeachablePalModules(dataService, predicate);
		}
	}
}
