using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
	/// <summary>
	/// Action for renaming on board memory of the syringe type / gripper name
	/// </summary>
	internal class RenameSyringeTypeUserAction : AbstractUserAction
	{
		#region Fields

		/// <summary>Max length of the smart interface field 'SyringeType'</summary>
		public const int SMART_INTERFACE_FIELD_MAX_CHARS = 28;

		/// <summary>Logging for static methods</summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(RenameSyringeTypeUserAction).FullName);
		/// <summary>The actual <see cref="TerminalController"/></summary>
		private TerminalController controller;

		#endregion //Fields

		#region Ctors

		/// <summary>Constructor</summary>
		/// <param name="screenModel">Reference to <see cref="ModuleScreenModel"/></param>
		/// <param name="menuPath">path to this action</param>
		public RenameSyringeTypeUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath) :
			base(TerminalResources.MenuItem_RenameSyringeType, menuPath)
		{
			// screenModel is required because IsExecutable and Execute read its machine object
			// without a null check.
			if (screenModel == null)
				throw new ArgumentNullException("screenModel");
			this.screenModel = screenModel;
			controller = screenModel.Controller;
		}

		#endregion //Ctors

		#region Methods

		/// <summary>
		/// Check if the specified role is allowed to execute this action.
		/// </summary>
		/// <param name="role">current <see cref="AccessLevels"/></param>
		/// <returns>true if the role is allowed</returns>
		public override bool HasPermission(AccessLevels role) { return (((int)role & (int)AccessLevels.ServiceTechnician) > 0); }

		#endregion //Methods

		#region Properties

		/// <summary>IsAvailable means the action will be visible</summary>
		/// <remarks>Will be available if the user has permission to use it and a module screen model is set</remarks>
		public override bool IsAvailable
		{
			get
			{
				if (controller != null && HasPermission(controller.UserRole) && screenModel != null)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// IsExecutable means, the action can be executed
		/// </summary>
		/// <remarks>The action can be executed if the robot is idle and if the currently selected tool is mounted on a robot arm</remarks>
		public override bool IsExecutable
		{
			get
			{
				if (screenModel.IsMachineIdleOrWaiting() && controller != null)
				{
					IMachineObjectData tool = screenModel.MachineObject;
					// Executable only when some arm currently carries this selected object,
					// matched by comparing the GetReference values of the mounted tool and the
					// selected object.
					if (controller.RobotArmModels.Any(robotArmModel => robotArmModel.IsToolMounted &&
										robotArmModel.MountedTool.GetReference().Equals(((tool != null) ? tool.GetReference() : null))))
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion //Properties

		#region Logic

		/// <summary>This method opens an Edit Text screen with the user interface for entering a new syringe type</summary>
		public override void Execute()
		{
			IToolWithSmartInterface tool = screenModel.MachineObject.ToModelObject<IToolWithSmartInterface>();
			EnterTextScreenModel editTextScreen = new EnterTextScreenModel();
			editTextScreen.OverrideStatusText(TerminalResources.StatusText_EnterNewName);
			editTextScreen.DescriptionText = String.Format(TerminalResources.DescriptionText_RenameSyringeType, SMART_INTERFACE_FIELD_MAX_CHARS);
			editTextScreen.Prompt = TerminalResources.Prompt_RenameModule;
			// Caps entry at 28 characters, the same limit quoted in the description text.
			editTextScreen.TextLength = SMART_INTERFACE_FIELD_MAX_CHARS;
			try
			{
                // Smart syringe data is found among the tool's children by this description name.
                // If there is none, the field is not pre-filled.
                var child = ((IMachineObjectData) tool).Children.FirstOrDefault(child1 => child1.DescriptionName.Equals("SmartSyringeDescription"));
                if(child != null)
                        {
				// Data and metadata fragments are both requested so that ProductNumber can be
				// read.
				var smartSyringe = controller.MachineServices.DataService.GetMachineObject(child,
                                            ParameterFragment.MemoryRead |
                                            ParameterFragment.MemoryRead).ToModelObject<SmartSyringe>();
                        // A missing product number shows as an empty field, which keeps Rename
                        // disabled until something is typed.
                        editTextScreen.Text = smartSyringe.ProductNumber.ValueOrDefault ?? String.Empty;
                        }
            }
			catch (PalException ex)
			{
				// A failed read still opens the dialog with an empty field, so a new name can be
				// entered anyway.
				logger.ErrorException("Accessing smart object failed!", ex);
				editTextScreen.Text = string.Empty;
			}
			GenericUserAction customAction = new GenericUserAction()
			{
				Name = "Rename",
				Text = TerminalResources.MenuItem_Rename,
				ActionMethod = () => RenameSyringeType(tool, editTextScreen.Text),
				IsAvailableMethod = () => true,
				IsExecutableMethod = () => !editTextScreen.IsInEditMode && !(String.IsNullOrEmpty(editTextScreen.Text) == true),
				MenuPath = Enumerable.Empty<string>(),
			};
			editTextScreen.OverrideDefaultAction(customAction);
			controller.ActivateDialogScreen(new EnterTextScreenView(), editTextScreen);
		}

		/// <summary>
		/// Renames the syringe type on the smart interface of the tool
		/// </summary>
		/// <param name="toolWithSmartInterface">tool which has a smart interface to write the new syringe type</param>
		/// <param name="newSyringeType">syringe type to be written</param>
		private void RenameSyringeType(IMachineObjectData toolWithSmartInterface, string newSyringeType)
		{
			if (controller != null)
			{
				// If maintenance mode cannot start, only a busy notice is shown, nothing is
				// written, and the dialog stays open.
				if (controller.StartMaintenanceMode())
				{
					try
					{
                        // A false result becomes an exception so that it shares the logging and
                        // error dialog with thrown failures.
                        if (!controller.MachineServices.MaintenanceService.ModifyProductNumber(toolWithSmartInterface.ObjectId, newSyringeType))
						{
							throw new PalOperationFailedException("Couldn't modify syringe type!");
						}
					}
					catch (PalException ex)
					{
						logger.ErrorException("Couldn't modify syringe type", ex);
						ScreenHelper.ShowErrorDialog(controller.TerminalShell,TerminalResources.DialogTitle_RenameSyringeType, MessagesKeys.MessageRenameSyringeTypeFailed.FormatMessage());
					}
					finally
					{
						// Runs on success or failure, so maintenance mode is always left and the
						// dialog closed. Exceptions other than PalException still pass through
						// here and then propagate.
						controller.EndMaintenanceMode();
						controller.ActivatePreviousScreen();
					}
				}
				else
				{
					ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_RenameSyringeType, MessagesKeys.MessageRobotBusy.FormatMessage());
				}
			}
		}
		#endregion //Logic
	}
}
