using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using NLog;
using Exc = Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists unavailable tools, lets each be paired with a configured replacement, saves the pairs
    /// under maintenance mode and restarts when needed.
    /// </summary>
    public class ReplaceUnavailToolsScreenModel : ApplicationScreenModelBase
    {
		#region Static

		/// <summary>
		/// The logger of this instance
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(ReplaceUnavailToolsScreenModel).FullName);
        
        #endregion

        #region Members

        /// <summary>
        /// Keyed by the unavailable tool's object name. Item1 is the unavailable tool. Item2 is the
        /// chosen replacement and stays null until one is chosen.
        /// </summary>
        private readonly IDictionary<string, Tuple<MachineObjectReference, MachineObjectReference>> unavailableTools = new Dictionary<string, Tuple<MachineObjectReference, MachineObjectReference>>();

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ReplaceUnavailToolsScreenModel"/> class.
		/// </summary>
		public ReplaceUnavailToolsScreenModel()
		{
		}

		#endregion


		#region Screen properties, methods and events

		public override IUserAction DefaultUserAction
		{
			get
			{
				// A new action is built on every read. It saves and then finishes, so the screen
				// is left even when maintenance mode could not be acquired and nothing was saved.
				return new GenericUserAction()
				{
					// The default user action is the save action
					Name = "Save",
					Text = TerminalResources.MenuItem_Save,
					ActionMethod = new Action(() =>
					{
						SaveChanges();
						FinishReplaceUnavailTools();
					}),
					IsAvailableMethod = new Func<bool>(() => HasPermission()),
					IsExecutableMethod = new Func<bool>(() => IsMachineIdleOrWaiting())
				};
			}
		}

		public override string StatusText { get { return TerminalResources.Title_ReplaceUnavailTools; } }
	    internal string InfoText { get { return TerminalResources.InfoText_ReplaceUnavailTools; } }
	    internal IDictionary<string, Tuple<MachineObjectReference, MachineObjectReference>> UnavailableTools { get { return unavailableTools; } }

	    internal const string InfoTextChanged = "InfoText";
        internal const string HelpTextChanged = "HelpText";
		internal const string UnavailToolsChanged = "UnavailTools";
		internal const string EditCancelled = "Cancelled";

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
				try
				{
					foreach (var moduleReference in controller.MachineServices.MaintenanceService.GetUnavailTools())
					{
						// A duplicate object name makes Add throw ArgumentException, which the
						// PalException catch below does not handle.
						unavailableTools.Add(moduleReference.ObjectName, new Tuple<MachineObjectReference, MachineObjectReference>(moduleReference, null));
					}
				}
				catch (Exc.PalException)
				{
				}
				
            }

			// Raised even without a controller or after a failed query, so the view shows a
			// possibly empty list.
			OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(UnavailToolsChanged);
        }

		/// <summary>
		/// Handles tasks which need to be done when the screen has been activated. E.g. by pressing the next-button.
		/// </summary>
		/// <param name="sender">The object which fired the event.</param>
		/// <param name="e">The associated event args.</param>
		protected override void HandleScreenActivated(object sender, EventArgs e)
        {
			// intentionally empty
        }

        /// <summary>
        /// Handles any task which need to be completed when the screen has been shown.
        /// </summary>
        /// <param name="sender">The object which fired the event.</param>
        /// <param name="e">The associated event args.</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
			// intentionally empty
        }

		/// <summary>
		/// Gets references to all configured machine objects sharing the description of the given unavailable tool.
		/// </summary>
		internal IEnumerable<MachineObjectReference> GetMatchingMachineObjects(MachineObjectReference unavailableTool)
        {
			if (Controller != null)
			{
				var modulObjDesc = MachineServices.DataService.GetMachineObjectDescription(unavailableTool.DescriptionName);
			    if (modulObjDesc != null)
			    {
					var modules = MachineServices.DataService.GetMachineObjects(modulObjDesc.GetReference());

					int i = 0;
					// The array is sized by the full count and null entries are skipped, so any
					// null entries leave trailing null slots.
					var result = new MachineObjectReference[modules.Count()];
					foreach (var availModule in modules)
					{
						if (availModule != null)
						{
							result[i] = availModule.GetReference();
							i++;
						}
					}

					return result;
				}
			}

			// Empty when there is no controller or the description is unknown.
			return new MachineObjectReference[0];
        }


		internal void ReplaceUnavailTool(MachineObjectReference unavailableTool, MachineObjectReference availableTool)
		{
			// Matches by Equals on Item1, not by key. If nothing matches, match.Key is null and
			// the indexer throws, so pass a tool taken from UnavailableTools.
			var match = unavailableTools.FirstOrDefault(entry => entry.Value.Item1.Equals(unavailableTool));
			unavailableTools[match.Key] = new Tuple<MachineObjectReference, MachineObjectReference>(unavailableTool, availableTool);
		}

		protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
			// intentionally empty
        }

		/// <summary>
		/// Handles back-button pressed event and any task which need to be completed before the
		/// HomeScreen will be shown.
		/// </summary>
		public override void HandleBackButtonPressed()
		{
			// Selected replacements are discarded, not saved.
			OnPropertyChanged(EditCancelled);
			FinishReplaceUnavailTools();
		}

		/// <summary>
		/// Handles home-button pressed event and any task which need to be completed before the
		/// HomeScreen will be shown.
		/// </summary>
		public override void HandleHomeButtonPressed()
		{
			OnPropertyChanged(EditCancelled);
			FinishReplaceUnavailTools();
		}

		#endregion

        
		private bool HasPermission()
		{
			var controller = Controller;
			// Either the SystemConfiguration or the Purge flag is enough.
			return controller != null && (controller.UserRole & (RuleToken.SystemConfiguration | RuleToken.Purge)) > 0;
		}

		private void SaveChanges()
		{
			var controller = Controller;
			if (controller != null)
			{
				// Without maintenance mode nothing is saved, and the user is told the robot is
				// busy.
				if (controller.TryAcquireMaintenanceMode())
				{
					try
					{
					foreach (var entry in this.UnavailableTools)
					{
						// Only entries with a chosen replacement are processed.
						if (entry.Value.Item2 != null)
						{
							var getUnavailTool = entry.Value.Item1;
							var availTool = entry.Value.Item2;
							// The purge runs before the save, which stores the replacement's data
							// under the unavailable tool's object name.
							MachineServices.MaintenanceService.PurgeMachineObject(getUnavailTool);

							var foundModule = MachineServices.DataService.GetMachineObject(availTool).CreateUpdateObject(getUnavailTool.ObjectName);
							MachineServices.DataService.SaveMachineObject(foundModule);
						}
					}

					}
					finally
					{
						this.EndMaintenanceMode();
					}
				}
				else
				{
					logger.Info("Couldn't gain access to Maintenance Mode to persist module replacement.");
					ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_SaveReplacement, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
				}
			}
		}

		private void FinishReplaceUnavailTools()
        {
			var controller = Controller;
			if (controller != null)
			{
				// If a restart is needed and maintenance mode is acquired, the system reboots and
				// the home screen is not activated. Otherwise the method falls through to end
				// maintenance mode and go home.
				if (controller.IsRestartNeeded)
				{
					ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_ServiceIssues, ModelTranslations.FormatMessage(MessagesKeys.MessageRestartRobot));

					if (controller.TryAcquireMaintenanceMode())
					{
						controller.RebootSystem();
						return;
					}
				}

				// end maintenance mode if all edit activities are done.
				this.EndMaintenanceMode();
				controller.ActivateHomeScreen();
			}
        }
    }
}
