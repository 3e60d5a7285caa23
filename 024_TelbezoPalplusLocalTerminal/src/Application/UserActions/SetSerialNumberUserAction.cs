using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Base;
using NLog;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
	/// <summary>
	/// Action for entering the serial number on the control cabinet
	/// </summary>
	public class SetSerialNumberUserAction : AbstractUserAction
	{
		#region fields

		/// <summary>Max length of the serial number on the control cabinet.</summary>
		public const int SERIAL_NUMBER_MAX_CHARS = 10;

		/// <summary>Logging for static methods</summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(SetSerialNumberUserAction).FullName);
		/// <summary>The actual <see cref="TerminalController"/></summary>
		private TerminalController controller;

		#endregion fields

		#region Ctors

		/// <summary>Constructor</summary>
		/// <param name="controller">Reference to <see cref="TerminalController"/></param>
		/// <param name="menuPath">path to this action</param>
		public SetSerialNumberUserAction(TerminalController controller, IEnumerable<String> menuPath) :
			base(TerminalResources.MenuItem_EnterSerialNumber, menuPath)
		{
			if (controller == null)
				throw new ArgumentNullException("controller");
			this.controller = controller;
		}

		#endregion Ctors

		#region methods

		/// <summary>
		/// Check if the specified role is allowed to execute this action.
		/// </summary>
		/// <param name="role">current <see cref="AccessLevels"/></param>
		/// <returns>true if the role is allowed</returns>
		public override bool HasPermission(AccessLevels role) { return (((int)role & (int)AccessLevels.ServiceTechnician) > 0); }

		#endregion methods

		#region properties

		/// <summary>IsAvailable means the action will be visible</summary>
		/// <remarks>Will be available if the user has permission to use it</remarks>
		public override bool IsAvailable
		{
			get
			{
				if (controller != null && HasPermission(controller.UserRole))
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// IsExecutable means, the action can be executed
		/// </summary>
		/// <remarks>Can be executed while no activities are running</remarks>
		public override bool IsExecutable
		{
			get
			{
				// controller is never null here because the constructor rejects null.
				if (!(controller.IsRunningActivities))
				{
					return true;
				}
				return false;
			}
		}

		#endregion properties

		#region logic

		/// <summary>This method opens an Edit Text screen with the user interface for entering the serial number</summary>
		public override void Execute()
		{
			var editSerialScreen = new EnterTextScreenModel();
			editSerialScreen.OverrideStatusText(TerminalResources.StatusText_EnterSerialNumber);
			editSerialScreen.DescriptionText = String.Format(TerminalResources.DescriptionText_SetSerialNumber, SERIAL_NUMBER_MAX_CHARS);
			editSerialScreen.Prompt = TerminalResources.Prompt_EnterSerialNumber;
			// Caps entry at 10 characters, the same limit quoted in the description text.
			editSerialScreen.TextLength = SERIAL_NUMBER_MAX_CHARS;
			// Pre-fills the field with the serial number currently reported by the system
			// information.
			editSerialScreen.Text = controller.MachineServices.DataService.GetSystemInformation().SerialNumber;
			GenericUserAction customAction = new GenericUserAction()
			{
				Name = "Save",
				Text = TerminalResources.MenuItem_Save,
				ActionMethod = () => SetSerialNumber(editSerialScreen.Text),
				IsAvailableMethod = () => true,
				IsExecutableMethod = () => !editSerialScreen.IsInEditMode && !(String.IsNullOrEmpty(editSerialScreen.Text) == true),
				MenuPath = Enumerable.Empty<string>(),
			};
			editSerialScreen.OverrideDefaultAction(customAction);
			controller.ActivateDialogScreen(new EnterTextScreenView(), editSerialScreen);
		}
		
		/// <summary>
		/// Sets the serial number on the smart interface of the robot.
		/// </summary>
		/// <param name="serialNumber">serial number to be written</param>
		private void SetSerialNumber(string serialNumber)
		{
			if (controller != null)
			{
				// If maintenance mode cannot start, only a busy notice is shown, nothing is
				// written, and the dialog stays open.
				if (controller.StartMaintenanceMode())
				{
					try
					{
						// The write targets this terminal's ClientId. A false result becomes an
						// exception so one handler covers both failure paths.
						if (!controller.MachineServices.MaintenanceService.SetSerialNumber(controller.ClientId, serialNumber))
						{
							throw new PalOperationFailedException("Couldn't write serial#!");
						}
					}
					catch (PalException ex)
					{
						logger.ErrorException("Couldn't write serial#!", ex);
						ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_SetSerialNumber, TerminalResources.DialogContent_SaveSerialFailed);
					}
					finally
					{
						// Maintenance mode is always left and the dialog closed, whether or not
						// the write succeeded.
						controller.EndMaintenanceMode();
						controller.ActivatePreviousScreen();
					}
				}
				else
				{
					ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_SetSerialNumber, MessagesKeys.MessageRobotBusy.FormatMessage());
				}
			}
		}
		#endregion logic
	}
}
