/*
 * Lists the backup archives reported by the maintenance service, lets the user pick one, and
 * restores it on a long-running task. Before the task starts, the robot is put into maintenance
 * mode and then backup-restore mode. A continuation on the UI thread handles refusal, failure or
 * success; each path clears IsRestoreRunning and ends maintenance mode, and success offers a
 * reboot. While IsRestoreRunning is set, the restore action and the back and home buttons are
 * blocked. HandleScreenCreated builds the action, and HandleScreenShown loads the archives before
 * choosing the instruction text, which depends on how many were found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.Types;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;

using InvalidResourceException = Telbezo.Palplus.Base.Exceptions.PalInvalidResourceException;
using Task = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class RestoreBackupScreenModel : ApplicationScreenModelBase
	{
		// ReSharper disable once MemberCanBePrivate.Local
		private static readonly Logger logger = LogManager.GetLogger( "Telbezo.Palplus.LocalTerminal.Application.Screens.ImportScriptScreenModel" );

		public override string StatusText
		{
			get
			{
				return TerminalResources.StatusText_RestoreBackup;
			}
		}

		public override IUserAction DefaultUserAction
		{
			get
			{
				return RestoreBackupUserAction;
			}
		}

		public const string IntstructionInfoChanged = "InstructionText";
		private string instructionText = string.Empty;
		public string InstructionText
		{
			get
			{
				return instructionText;
			}
			protected set
			{
				// A change notification is raised only when the text really differs; the field
				// starts as an empty string.
				if (instructionText == null || !instructionText.Equals( value ))
				{
					instructionText = value;
					OnPropertyChanged( IntstructionInfoChanged );
				}
			}
		}

		public const string BackupArchivesChanged = "BackupArchives";
		private readonly List<BackupArchiveData> backupArchives = new List<BackupArchiveData>();
		public IEnumerable<BackupArchiveData> BackupArchives
		{
			get
			{
				return backupArchives;
			}
			protected set
			{
				// A null value is ignored. Otherwise the same list instance is refilled in place,
				// so the getter always hands out this live list.
				if (value != null)
				{
					backupArchives.Clear();
					backupArchives.AddRange( value );
					OnPropertyChanged( BackupArchivesChanged );
				}
			}
		}

		/// <summary>
		/// The restore lambda reads this property when the task runs, not when the task is created.
		/// </summary>
		public BackupArchiveData SelectedArchive { get; set; }

		private bool isRestoreRunning;
		public bool IsRestoreRunning
		{
			get
			{
				return isRestoreRunning;
			}
			protected set
			{
				isRestoreRunning = value;
				// Raised on every set, even an unchanged one, so the view re-queries the action's
				// executability, which includes !IsRestoreRunning.
				OnActionsChanged( ScreenEventArgs.Empty );
			}
		}

		public void RestoreBackupAsync()
		{
			// Kept in a local so the task and all three continuation handlers use the same
			// controller instance.
			TerminalController controller = Controller;
			if (controller == null)
				return;
			if (SelectedArchive != null)
			{
				// Start the backup asynchronous since the user have to reboot while the process in the robot isn't finished.
				// In this case a synchronous call will hang or a lot of internal exceptions will be thrown.
				var task = new Task( () => controller.MachineServices.MaintenanceService.RestoreBackup( controller.MachineServices.ControlService.ClientId, SelectedArchive ),
				                     null, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default );
				// This must be called on the UI thread: the continuation then runs there, so the
				// handlers can set bound properties and show dialogs.
				var ui = TaskScheduler.FromCurrentSynchronizationContext();
				// The continuation is attached before task.Start, so it is in place before the
				// task can finish.
				task.ContinueWith( new Continuation
				                   {
				                   	OnRefuse = t => OnRestoreBackupRefuse( t, controller ),
				                   	OnFail = t => OnRestoreBackupFail( t, controller ),
				                   	OnSucceed = t => OnRestoreBackupSucceed( controller )
				                   }, ui );
				try
				{
					// If maintenance mode cannot be started, the task is never started and only
					// the busy message is shown.
					if (StartMaintenanceMode())
					{
						controller.MachineServices.ControlService.EnterBackupRestoreMode( ClientId );
						// The flag is set only after EnterBackupRestoreMode returns, so if that
						// call throws, the flag stays false.
						IsRestoreRunning = true;
						InstructionText = ModelTranslations.FormatMessage( MessagesKeys.MessagePreparingRestoreBackupInProgress );
						task.Start();
					}
					else
					{
						ScreenHelper.ShowErrorDialog( controller.TerminalShell, TerminalResources.DialogTitle_RestoreBackup, ModelTranslations.FormatMessage( MessagesKeys.MessageRobotBusy ) );
					}
				}
				catch (PalException e)
				{
					// A PalException here means the task was never started, so maintenance mode is
					// ended and nothing else is rolled back.
					logger.ErrorException( "could not enter backup restore mode. ", e );
					EndMaintenanceMode();
					ScreenHelper.ShowErrorDialog( controller.TerminalShell,
					                              TerminalResources.DialogTitle_RestoreBackup,
					                              ModelTranslations.FormatMessage( MessagesKeys.MessageRobotBusy ) );
				}
			}
		}

		private void OnRestoreBackupSucceed( TerminalController controller )
		{
			// The flag is cleared and maintenance mode ended before the modal dialog, so the
			// screen's buttons work again while the user decides.
			IsRestoreRunning = false;
			EndMaintenanceMode();
			InstructionText = ModelTranslations.FormatMessage( MessagesKeys.MessagePreparingRestoreBackupFinished );
			var message = ScreenHelper.ShowConfirmationDialog( controller.TerminalShell, TerminalResources.DialogTitle_RestoreBackup,
			                                                   ModelTranslations.FormatMessage( MessagesKeys.MessageRestartForRestore ), true );
			// Only a Yes answer reboots; any other answer returns to the previous screen.
			if (message.Action == MessageAction.Yes.Action)
			{
				controller.RebootSystem();
			}
			else
			{
				controller.ActivatePreviousScreen();
			}
		}

		private void OnRestoreBackupFail( Task t, TerminalController controller )
		{
			logger.ErrorException( "Could not initiate restore.", t.Exception );
			IsRestoreRunning = false;
			// InvalidResourceException is an alias for PalInvalidResourceException and selects the
			// incompatible-archive message; any other exception gets the generic failure message.
			if (t.Exception is InvalidResourceException)
			{
				ScreenHelper.ShowErrorDialog( controller.TerminalShell, TerminalResources.DialogTitle_RestoreBackup,
				                              ModelTranslations.FormatMessage( MessagesKeys.MessageRestoreBackupIncompatible ) );
			}
			else
			{
				ScreenHelper.ShowErrorDialog( controller.TerminalShell, TerminalResources.DialogTitle_RestoreBackup,
				                              ModelTranslations.FormatMessage( MessagesKeys.MessageRestoreBackupFailed ) );
			}
			// Puts back the default instruction shown when archives exist.
			InstructionText = TerminalResources.InfoText_RestoreBackup;
			EndMaintenanceMode();
		}

		private void OnRestoreBackupRefuse( Task t, TerminalController controller )
		{
			// Same cleanup as the failure path, except that it never uses the incompatible-archive
			// message.
			logger.ErrorException( "Could not initiate restore.", t.Exception );
			IsRestoreRunning = false;
			ScreenHelper.ShowErrorDialog( controller.TerminalShell, TerminalResources.DialogTitle_RestoreBackup,
			                              ModelTranslations.FormatMessage( MessagesKeys.MessageRestoreBackupFailed ) );
			InstructionText = TerminalResources.InfoText_RestoreBackup;
			EndMaintenanceMode();
		}

		public IUserAction RestoreBackupUserAction { get; private set; }

		public override void HandleBackButtonPressed()
		{
			// Leaving the screen is blocked while a restore is running.
			if (IsRestoreRunning)
			{
				return;
			}
			base.HandleBackButtonPressed();
		}

		public override void HandleHomeButtonPressed()
		{
			if (IsRestoreRunning)
			{
				return;
			}
			base.HandleHomeButtonPressed();
		}

		public override void HandleBothFunctionButtonsPressed()
		{
			if (IsRestoreRunning)
			{
				return;
			}
			// do nothing
		}

		/// <summary>
		/// The stop button is ignored whether or not a restore is running.
		/// </summary>
		public override void HandleStopButtonPressed()
		{
			// do nothing
		}

		#region More Automatic Event handling
		protected override void HandleScreenDeactivated( object sender, EventArgs e )
		{
		}

		protected override void HandleScreenCreated( object sender, EventArgs e )
		{
			// The selection is cleared each time the screen is created. DefaultUserAction stays
			// null until this handler runs.
			SelectedArchive = null;
			RestoreBackupUserAction = new GenericUserAction
			                          {
			                          	Name = "RestoreBackup",
			                          	Text = TerminalResources.MenuItem_Restore,
			                          	IsAvailableMethod = () => true,
			                          	IsExecutableMethod = () => CanBeEdited &&
		                                                           IsMachineIdleOrWaiting() &&
		                                                           SelectedArchive != null &&
		                                                           !IsRestoreRunning,
			                          	ActionMethod = RestoreBackupAsync
			                          };
		}

		protected override void HandleScreenShown( object sender, EventArgs e )
		{
			CanBeEdited = true;
			LoadBackupArcives();
			// This must follow LoadBackupArcives because it reads the count of the freshly loaded
			// list.
			SetInstructionInfo();
		}

		protected override void HandleScreenActivated( object sender, EventArgs e )
		{
			// do nothing
		}
		#endregion

		private void SetInstructionInfo()
		{
			// With two archives this yields the default restore instruction; with zero it yields
			// the no-archives message.
			InstructionText = backupArchives.Count > 0
				                  ? TerminalResources.InfoText_RestoreBackup
				                  : ModelTranslations.FormatMessage( MessagesKeys.MessageNoBackupArchives );
		}

		private void LoadBackupArcives()
		{
			try
			{
				// ToList makes sure the service's sequence is fully read inside the try block.
				BackupArchives = MachineServices.MaintenanceService.GetBackupArchives().ToList();
			}
			catch (PalException e)
			{
				logger.ErrorException( "Can not get backup archives: ", e );
				// An empty list is assigned on failure, so SetInstructionInfo then shows the
				// no-archives message.
				BackupArchives = new List<BackupArchiveData>();
			}
		}
	}
}
