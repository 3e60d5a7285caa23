/*
 * Backs the terminal's main screen by building its menu of user actions, keeping a status line and
 * a progress line, and feeding machine object and data notifications into a ModuleUpdater that
 * publishes the module list. The screen lifecycle drives it in order: HandleScreenCreated builds
 * every menu action and fills the action list, HandleScreenShown creates or re-enables the module
 * updater and starts background plausibility checks, and HandleScreenDeactivated cancels the
 * shared cancellation token and disables the updater. HandleScreenActivated gives back a fresh
 * token once the old one has been cancelled. Longer machine operations run as Tasks whose
 * continuations go to a scheduler taken from the calling synchronization context, where dialogs
 * and service-issue counts are updated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;
using CancellationToken = Telbezo.Palplus.PalPlusApi.Task.CancellationToken;
using Task = Telbezo.Palplus.PalPlusApi.Task.Task;
using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
using Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Model class of the <see cref="MainScreenModel"/>.
    /// </summary>
    /// <threadsafety instance="true" static="false" />
    public class MainScreenModel : ApplicationScreenModelBase, ITaskObservingScreen, IModuleChangesObservingScreen, IDataLoggerObservingScreen
    {
        /// <summary>
        /// The <see cref="TaskProgressInfoChanged"/> property changed event notification key.
        /// </summary>
        public const string TaskProgressInfoChanged = "InstructionText";

        /// <summary>
        /// The <see cref="ModuleList"/> property changed event noticifaction key.
        /// </summary>
        public const string ModuleListChanged = "ModuleList";

        /// <summary>
        /// One logger is shared by all instances, named after the full type name.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(MainScreenModel).FullName);
        /// <summary>
        /// Settings singleton read once when the instance is built; InitializeMenuActions uses it
        /// to decide whether the change syringe action exists at all.
        /// </summary>
        private readonly TerminalSettings settings = TerminalSettings.Instance; 

        /// <summary>
        /// Lookup for GetDisplayNameOfParameter; a name without an entry reads back as "?".
        /// </summary>
        private readonly Dictionary<string, string> displayNames = new Dictionary<string, string>();

        /// <summary>
        /// Menu actions the screen exposes through UserActions, in display order;
        /// HandleScreenCreated fills it with built-in actions first and extension actions after
        /// them.
        /// </summary>
        private readonly List<IUserAction> userActions = new List<IUserAction>();

        /// <summary>
        /// Set once the user confirms shutdown and never cleared; after that ShowModuleDetails
        /// ignores requests. Volatile because it is read from handlers that may run on other
        /// threads.
        /// </summary>
        private volatile bool shuttingDown;

        /// <summary>
        /// Starts empty rather than null, so the first assignment of a non-empty message raises a
        /// change notification.
        /// </summary>
        private string taskProgressInfo = string.Empty;

        /// <summary>
        /// Created lazily on the first HandleScreenShown and kept across later shows; null before
        /// then and after Dispose, and while null the data notification handlers do nothing.
        /// </summary>
        private ModuleUpdater moduleUpdater;

        /// <summary>
        /// Guard flag so only one plausibility-check task runs at a time; the task sets it and the
        /// continuation's OnTerminate clears it. Volatile because it is written on a worker thread
        /// and read on the calling thread.
        /// </summary>
        private volatile bool isUpdatePendingMessagesRunning;

        /// <summary>
        /// Text behind StatusText; UpdateStatusText recomputes it and HandleScreenCreated may
        /// append the product version to it.
        /// </summary>
        private string statusText;

        /// <summary>
        /// Token handed out through CancellationToken; HandleScreenDeactivated cancels its source
        /// and HandleScreenActivated replaces it once cancelled, so each activation period gets a
        /// token that has not been cancelled.
        /// </summary>
        private CancellationToken cancellationToken;
        
        /// <summary>
        /// Static cache of the firmware download probe result, shared by every instance; null means
        /// not probed yet, and a value stays for the rest of the process.
        /// </summary>
        private static bool? isFwDownloadAvailable;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainScreenModel"/> class.
        /// </summary>
        public MainScreenModel()
        {
            // Starts with a linked source made from a one-element array of default tokens, giving
            // the screen its own source that HandleScreenDeactivated can cancel.
            this.cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(new CancellationToken[1]).Token;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not from a finalizer
            // path.
            if (disposing)
            {
                // Nulling the updater after disposal turns OnMachineObjectChanged and
                // OnDataChanged into no-ops, so late notifications do not reach a disposed object.
                if (this.moduleUpdater != null)
                {
                    this.moduleUpdater.Dispose();
                    this.moduleUpdater = null;
                }
            }

            // The base class is always called last, whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets a Token which is used to cancel backgound tasks
        /// </summary>
        public override CancellationToken CancellationToken
        {
            get
            {
                // Returns whichever token is current; callers that keep a reference across a
                // deactivation hold the old, cancelled token.
                return this.cancellationToken;
            }
        }

        /// <summary>
        /// Gets all user action of this model agregated in a single collection.
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            // Exposes the live list; it stays empty until HandleScreenCreated has run with a
            // controller.
            get { return this.userActions; }
        }

        /// <summary>
        /// Gets a short human readble information about the progress of
        /// the operation that is running in the background.
        /// </summary>
        public string TaskProgressInfo
        {
            get
            {
                return this.taskProgressInfo;
            }
            protected set
            {
                // The null check is there because Equals cannot be called on a null current value;
                // when the stored text is null, every assignment is taken and notified. A null new
                // value replaces a non-null one, since Equals(null) is false.
                if ((this.taskProgressInfo == null) || (!this.taskProgressInfo.Equals(value)))
                {
                    this.taskProgressInfo = value;

                    // Listeners are notified with the key held in TaskProgressInfoChanged, and
                    // only when the text actually changed, so repeating the same message raises
                    // nothing.
                    this.OnPropertyChanged(TaskProgressInfoChanged);
                }
            }
        }

        internal void ShowModuleDetails(string moduleTitle, IMachineObjectData moduleData)
        {
            // Once shutdown has been confirmed, requests to open a module detail screen are
            // dropped.
            if (!this.shuttingDown)
            {
                var controller = this.Controller;
                if (controller != null)
                {
                    // An empty menu path is passed, so the module screen action belongs to no menu
                    // and is run directly through the controller.
                    controller.ExecuteUserAction(new ActivateModuleScreenUserAction(controller, new string[0], moduleTitle, moduleData));
                }
            }
        }

        /// <summary>
        /// Gets a displayable name of a parameter.
        /// </summary>
        /// <param name="name">
        /// The raw name of the parameter to be transformed to its display name.
        /// </param>
        /// <returns>
        /// The display name instead of parameter data name, or
        /// "?" if unable to retrieve the display name.
        /// </returns>
        public string GetDisplayNameOfParameter(string name)
        {
            // Dictionary lookup by key; a null name makes ContainsKey throw ArgumentNullException
            // rather than return "?".
            if (!this.displayNames.ContainsKey(name))
            {
                return "?";
            }

            return this.displayNames[name];
        }

        void ITaskObservingScreen.OnErrorMessageChanged(string message)
        {
            // Error and status messages both go to the same progress line, so whichever arrives
            // last is shown.
            this.SetTaskProgessInfo(message);
        }

        void ITaskObservingScreen.OnStatusMessageChanged(string message)
        {
            this.SetTaskProgessInfo(message);
        }

        /// <summary>
        /// Notifes the screen model that a machine object (most probably a module) has changed
        /// its state; it may be added or removed; no module removed event exitst (seems not to be necessary as devices
        /// are always added alter removed).
        /// </summary>
        /// <param name="machineObject">
        /// Reference of the device that has changed.
        /// </param>
        /// <param name="changeType">
        /// The type of change.
        /// </param>
        public void OnMachineObjectChanged(IMachineObjectData machineObject, MachineObjectChangedType changeType)
        {
            // Before the first show or after Dispose the change is dropped; no backlog is kept for
            // later.
            if (this.moduleUpdater != null)
            {
                this.moduleUpdater.UpdateModule(machineObject, changeType);
            }
        }

        /// <summary>
        /// Gets a value indicating whether data change notifications have to be
        /// delivered on the UI thread.
        /// </summary>
        public bool ExpectsUIThreadSynchronisation
        {
            // Returning false tells the notifier it may call the data handlers on any thread;
            // these handlers only forward the data to the module updater.
            get { return false; }
        }

        /// <summary>
        /// Notifies the screen model that a subscribed value of a machine object has changed.
        /// </summary>
        /// <param name="objectId">The id of the machine object.</param>
        /// <param name="parameterName">The name of the changed parameter.</param>
        /// <param name="value">The new value.</param>
        /// <param name="subscriptionTopic">The topic of the subscription.</param>
        public void OnDataChanged(Guid objectId, string parameterName, object value, SubscriptionTopics subscriptionTopic)
        {
            // Forwards a subscribed value change to the updater, which matches it to a module by
            // objectId and parameter name.
            if (this.moduleUpdater != null)
            {
                this.moduleUpdater.UpdateSubscriptionValue(objectId, parameterName, value, subscriptionTopic);
            }
        }

        /// <summary>
        /// Notifies the screen model that the operation mode of the machine has changed.
        /// </summary>
        /// <param name="stateDescription">The new state description.</param>
        public void OnOperationModeChanged(StateDescription stateDescription)
        {
            // A new operation mode can change the status text, for example on entering or leaving
            // service lock mode, so the text is recomputed and the screen notified if it changed.
            if (this.Controller != null)
            {
                this.UpdateStatusText(this.Controller);
            }
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Only a token that has already been cancelled, normally by HandleScreenDeactivated,
            // is replaced, so a second activation without a deactivation in between keeps the
            // current token.
            if (this.Controller != null && this.cancellationToken.IsCancellationRequested)
            {
                this.cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(new CancellationToken[1]).Token;
            }
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            // Cancelling the current token tells a running plausibility-check continuation to skip
            // its service-issue update.
            this.CancellationToken.Source.Cancel();
            if (this.moduleUpdater != null)
            {
                // The updater is kept but disabled while the screen is inactive; HandleScreenShown
                // enables it again.
                this.moduleUpdater.Enabled = false;
            }
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Without a controller nothing is built, so the screen keeps no actions and no status
            // text.
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // Must run before the list below is filled, since that list reads the properties this
            // call assigns.
            this.InitializeMenuActions();

            // Both actions go into the list but have no property of their own.
            var serviceIssuesAction = new ActivateServiceIssuesScreenUserAction(this, new string[0]) { Group = 9 };
            var pendingMessagesAction = new ActivatePendingMessagesScreenUserAction(controller, new string[0]) { Group = 9 };

            // These wizard actions are built here rather than in InitializeMenuActions and get
            // their menu placement from the path passed to their constructor.
            this.MaintenanceCheckTeachingMenuAction = new ActivateCheckTeachingWizardScreenUserAction(controller, new[] { TerminalResources.MenuItem_Maintenance });
            this.MaintenanceCheckToolCalibrationsMenuAction = new ActivateCheckToolCalibrationWizardScreenUserAction(controller, new[] { TerminalResources.MenuItem_Maintenance });
            this.MaintenanceCheckVialPositionsMenuAction = new ActivateCheckVialPositionsWizardScreenUserAction(controller, new[] { TerminalResources.MenuItem_Maintenance });
            this.MaintenanceReplaceUnavailToolsMenuAction = new ReplaceUnavailToolsScreenUserAction(this, new[] { TerminalResources.MenuItem_Maintenance });
            this.ServiceInstallationMenuAction = new ActivateInstallationWizardScreenUserAction(controller, new[] { TerminalResources.MenuItem_Service });
            this.ServiceSetSerialNumberMenuAction = new SetSerialNumberUserAction(controller, new[] { TerminalResources.MenuItem_Service });

            // Sets the base status text before the version check below may append to it.
            this.UpdateStatusText(controller);

            try
            {
                ISystemInformation systemInformation = controller.MachineServices.DataService.GetSystemInformation();
                // The version is appended only if it contains a character other than a digit or a
                // dot: "2.1.4" adds nothing, while "2.1a" adds " - 2.1a". The text is changed
                // directly without a screen-changed notification, and a later UpdateStatusText
                // call rebuilds the text without this suffix.
                if (Regex.IsMatch(systemInformation.ProductVersion, "[^0-9\\.]"))
                {
                    this.statusText = this.statusText + " - " + systemInformation.ProductVersion;
                }
            }
            catch (PalOperationFailedException ex)
            {
                // When system information cannot be read, the status text stays without the
                // version and screen creation continues.
                logger.Error(CultureInfo.InvariantCulture, "Can not access machine resources: " + ex.Message, new object[0]);
            }

            // Built-in actions come first and extension actions are appended after them. Exit,
            // change locale, change syringe and the scripts, methods and job queue actions are not
            // part of this list; the local scripts menu screen offers scripts, methods and the job
            // queue.
            this.userActions.AddRange(new IUserAction[]
            {
                serviceIssuesAction,
                pendingMessagesAction,
                this.SetupModulesMenuAction,
                this.SetupDateTimeMenuAction,
                this.SetupMachineNameMenuAction,
                this.SetupNetworkMenuAction,
                this.SetupShowLogbookMenuAction,
                this.SetupShowLocalScriptMenuAction,
                this.MaintenanceCheckToolCalibrationsMenuAction,
                this.MaintenanceCheckTeachingMenuAction,
                this.MaintenanceCheckVialPositionsMenuAction,
                this.MaintenanceReplaceUnavailToolsMenuAction,
                this.MaintenanceCheckConfigurationMenuAction,
                this.MaintenanceResetConfigurationMenuAction,
                this.MaintenanceCreateStatusSnapshotMenuAction,
                this.MaintenanceMakeUserBackupMenuAction,
                this.MaintenanceCopyBackupMenuAction,
                this.MaintenanceRestoreMenuAction,
                this.MaintenanceImportTemplatesMenuAction,
                this.MaintenanceResetPALMenuAction,
                this.ServiceInstallationMenuAction,
                this.ServiceTraySystemMenuAction,
                this.ServiceResetConfigurationMenuAction,
                this.SetupAllowFwDownloadMenuAction,
                this.ServiceDowngradeToSeries1MenuAction,
                this.ServiceSetSerialNumberMenuAction,
                this.StopIdleDriftMenuAction,
                this.ShowAllLogbookEntriesMenuAction,
                this.ShowOnlyErrorLogbookEntriesMenuAction,
                this.HelpMenuAction,
                this.AboutMenuAction,
                this.ServiceLockAction,
                this.ReleaseServiceLockAction,
                this.ShutDownMenuAction
            });

            // Each registered main-menu extension adds one action, after every built-in action and
            // in the order the registry returns them.
            foreach (var extension in controller.ExtensionRegistry.GetExtensions<ITerminalMainMenuExtension>())
            {
                // The extension builds its action from the controller, so it can reach the same
                // machine services as the built-in actions.
                this.userActions.Add(extension.GetUserAction(controller));
            }
        }

        private void UpdateStatusText(TerminalController controller)
        {
            // The old text is kept so the screen-changed event is raised only on a real change.
            string oldStatusText = this.statusText;
            // Service lock mode takes precedence over the robot-arm description.
            this.statusText = this.IsInServiceLockMode ? TerminalResources.DialogTitle_ServiceLock : GetStandardStatusText(controller);
            if (oldStatusText != this.statusText)
            {
                // Raises the screen-changed event so the view reads StatusText again.
                this.OnScreenChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the status line from the robot arm model types: exactly two arms use the
        /// dual-head format with one label per arm, and any other count falls back to the default
        /// arm with the single-head format.
        /// </summary>
        private static string GetStandardStatusText(TerminalController controller)
        {
            // Count() walks the sequence; with 0, 1 or 3 or more arms the code goes on to the
            // single-head branch and uses DefaultRobotArmModel.
            if (controller.RobotArmModels.Count() == 2)
            {
                // First and Last pick the two arms in the order the controller lists them; that
                // order decides which label fills which slot of the format.
                IRobotArmModel firstArm = controller.RobotArmModels.First();
                IRobotArmModel secondArm = controller.RobotArmModels.Last();
                // Each arm is tested as LSI, then DSI, then RSI, and anything else is shown as
                // RTC. With a DSI first arm and an arm of any other type second, the labels are
                // DSI and RTC.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    TerminalResources.StatusText_MainScreenDualHead,
                    firstArm is RobotArmLsiModel ? TerminalResources.StatusText_MainScreenLSI
                        : firstArm is RobotArmDsiModel ? TerminalResources.StatusText_MainScreenDSI
                        : firstArm is RobotArmRsiModel ? TerminalResources.StatusText_MainScreenRSI
                        : TerminalResources.StatusText_MainScreenRTC,
                    secondArm is RobotArmLsiModel ? TerminalResources.StatusText_MainScreenLSI
                        : secondArm is RobotArmDsiModel ? TerminalResources.StatusText_MainScreenDSI
                        : secondArm is RobotArmRsiModel ? TerminalResources.StatusText_MainScreenRSI
                        : TerminalResources.StatusText_MainScreenRTC);
            }

            // Same type order as the dual-head branch: LSI, DSI, RSI, and RTC for any other type.
            if (controller.DefaultRobotArmModel is RobotArmLsiModel)
            {
                return string.Format(CultureInfo.InvariantCulture, TerminalResources.StatusText_MainScreenSingleHead, TerminalResources.StatusText_MainScreenLSI);
            }

            if (controller.DefaultRobotArmModel is RobotArmDsiModel)
            {
                return string.Format(CultureInfo.InvariantCulture, TerminalResources.StatusText_MainScreenSingleHead, TerminalResources.StatusText_MainScreenDSI);
            }

            if (controller.DefaultRobotArmModel is RobotArmRsiModel)
            {
                return string.Format(CultureInfo.InvariantCulture, TerminalResources.StatusText_MainScreenSingleHead, TerminalResources.StatusText_MainScreenRSI);
            }

            // Also reached when the default arm model is null, since no type test matches null.
            return string.Format(CultureInfo.InvariantCulture, TerminalResources.StatusText_MainScreenSingleHead, TerminalResources.StatusText_MainScreenRTC);
        }

        protected override void HandleScreenShown(object sender, EventArgs eventArgs)
        {
            try
            {
                // The controller is not null-checked here; a missing controller would throw past
                // this catch, which only handles PalOperationFailedException.
                var controller = this.Controller;
                StatusMessage statusMessage = controller.CurrentStatusMessage;
                // Without a current status message the progress line keeps its previous text.
                if (statusMessage != null)
                {
                    this.SetTaskProgessInfo(statusMessage.GetLocalizedMessage());
                }

                // The updater is created only once per model, so the ModulesChanged handler is
                // attached only once even though the screen can be shown many times.
                if (this.moduleUpdater == null)
                {
                    this.moduleUpdater = new ModuleUpdater(controller);
                    // Module changes are passed on as a ModuleList property change, which makes
                    // the view read ModuleList again.
                    this.moduleUpdater.ModulesChanged += (s, args) => this.OnPropertyChanged(ModuleListChanged);
                }

                // Turns the updater back on, whether it was just created or disabled by a previous
                // deactivation.
                this.moduleUpdater.Enabled = true;
                // Starts plausibility checks after a 1000 ms wait on a worker task; the delay is
                // handed to Thread.Sleep inside the task.
                this.ExecutePlausibilityChecksAsync(1000);
            }
            catch (PalOperationFailedException ex)
            {
                // The exception can come from any step above, including after the updater was
                // created; in every case the progress line falls back to an unknown-status
                // message.
                logger.Error(CultureInfo.InvariantCulture, "Can not read state description; showing unknown status info: " + ex.Message, new object[0]);
                this.TaskProgressInfo = ModelTranslations.FormatMessage(MessagesKeys.MessageUnknownRobotStatus);
            }
        }

        /// <summary>
        /// Builds every menu action and assigns it to its property. Each action has one delegate
        /// checked for availability and one for executability; most build on the role check, the
        /// machine state and service lock mode, and each delegate reads the current state every
        /// time it is called.
        /// </summary>
        private void InitializeMenuActions()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // Local flag captured by the lambdas of the two testing actions; it is false, so their
            // availability check reports false.
            bool showTestingActions = false;

            // Top-level local scripts entry, since its menu path is empty; hidden on dual-head
            // robots. It shares the Name "Scripts" with the script list action below.
            this.SetupShowLocalScriptMenuAction = new GenericActivateScreenUserAction(controller, typeof(LocalScriptMenuScreenView), typeof(LocalScriptMenuScreenModel))
            {
                Name = "Scripts",
                Text = TerminalResources.MenuItem_LocalScripts,
                IsAvailableMethod = () => !controller.RobotResources.IsDualHeadRobot,
                IsExecutableMethod = () => true,
                MenuPath = new string[0]
            };

            // Placed under the local scripts menu; besides needing a single-head robot it also
            // needs EnableLocalScripts, read fresh from the settings singleton on every check.
            this.SetupScriptMenuAction = new GenericActivateScreenUserAction(controller, typeof(ScriptListScreenView), typeof(ScriptListScreenModel))
            {
                Name = "Scripts",
                Text = TerminalResources.MenuItem_Scripts,
                IsAvailableMethod = () => !controller.RobotResources.IsDualHeadRobot && TerminalSettings.Instance.MainScreen.EnableLocalScripts,
                IsExecutableMethod = () => true,
                MenuPath = new[] { TerminalResources.MenuItem_LocalScripts }
            };

            // Same conditions and menu as the script list, but opens the method list.
            this.SetupMethodMenuAction = new GenericActivateScreenUserAction(controller, typeof(MethodListScreenView), typeof(MethodListScreenModel))
            {
                Name = "Method",
                Text = TerminalResources.MenuItem_Methods,
                IsAvailableMethod = () => !controller.RobotResources.IsDualHeadRobot && TerminalSettings.Instance.MainScreen.EnableLocalScripts,
                IsExecutableMethod = () => true,
                MenuPath = new[] { TerminalResources.MenuItem_LocalScripts }
            };

            // Same conditions and menu as the script list, but opens the job queue.
            this.SetupJobExecutionMenuAction = new GenericActivateScreenUserAction(controller, typeof(JobListScreenView), typeof(JobListScreenModel))
            {
                Name = "JobQueue",
                Text = TerminalResources.MenuItem_JobQueue,
                IsAvailableMethod = () => !controller.RobotResources.IsDualHeadRobot && TerminalSettings.Instance.MainScreen.EnableLocalScripts,
                IsExecutableMethod = () => true,
                MenuPath = new[] { TerminalResources.MenuItem_LocalScripts }
            };

            // Modules setup is always available and executable, with no role requirement.
            this.SetupModulesMenuAction = new GenericActivateScreenUserAction(controller, typeof(ModuleCategoryListScreenView), typeof(ModuleCategoryListScreenModel))
            {
                Name = "Modules",
                Text = TerminalResources.MenuItem_Modules,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                MenuPath = new[] { TerminalResources.MenuItem_Setup }
            };

            // Role flags are combined with OR, so either listed role is enough; changing the date
            // and time also needs an idle machine.
            this.SetupDateTimeMenuAction = new GenericActivateScreenUserAction(controller, typeof(SetDateTimeScreenView), typeof(SetDateTimeScreenModel))
            {
                Name = "SetDateTime",
                Text = TerminalResources.MenuItem_SetDateTime,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Setup }
            };

            // Same role and idle rules as the date and time action.
            this.SetupMachineNameMenuAction = new GenericActivateScreenUserAction(controller, typeof(SetMachineNameScreenView), typeof(SetMachineNameScreenModel))
            {
                Name = "SetMachineName",
                Text = TerminalResources.MenuItem_SetMachineName,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Setup }
            };

            // Adds the laboratory assistant role, and can only run on Windows CE with an idle
            // machine.
            this.SetupNetworkMenuAction = new GenericActivateScreenUserAction(controller, typeof(SetupNetworkScreenView), typeof(SetupNetworkScreenModel))
            {
                Name = "Setup_Network",
                Text = TerminalResources.MenuItem_SetupNetwork,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratoryAssistant | AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => AppEnvironment.IsWindowsCE && this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Setup }
            };

            // Runs its work directly through ExecuteCheckConfiguration instead of opening a
            // screen.
            this.MaintenanceCheckConfigurationMenuAction = new GenericUserAction
            {
                Name = "CheckConfiguration",
                Text = TerminalResources.MenuItem_CheckConfiguration,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratoryAssistant | AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle(),
                ActionMethod = () => this.ExecuteCheckConfiguration(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Shares its screen types and Name with ServiceResetConfigurationMenuAction and
            // differs only in the menu it appears in; both are gated by CanChangeConfiguration.
            this.MaintenanceResetConfigurationMenuAction = new GenericActivateScreenUserAction(controller, typeof(ResetConfigurationScreenView), typeof(ResetConfigurationScreenModel))
            {
                Name = "ResetConfiguration",
                Text = TerminalResources.MenuItem_ResetConfiguration,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.CanChangeConfiguration(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Opens the template import screen for supervisors or service technicians on an idle
            // machine.
            this.MaintenanceImportTemplatesMenuAction = new GenericActivateScreenUserAction(controller, typeof(ImportTemplatesScreenView), typeof(ImportTemplatesScreenModel))
            {
                Name = "ImportTemplates",
                Text = TerminalResources.MenuItem_ImportModuleTypes,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Only the service technician role, only on Windows CE and only on an idle machine.
            this.MaintenanceCreateStatusSnapshotMenuAction = new GenericActivateScreenUserAction(controller, typeof(CreateStatusSnapshotScreenView), typeof(CreateStatusSnapshotScreenModel))
            {
                Name = "CreateStatusSnapshot",
                Text = TerminalResources.MenuItem_CreateStatusSnapshot,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => AppEnvironment.IsWindowsCE && this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Backup is offered to every role but needs an idle machine.
            this.MaintenanceMakeUserBackupMenuAction = new GenericActivateScreenUserAction(controller, typeof(MakeUserBackupScreenView), typeof(MakeUserBackupScreenModel))
            {
                Name = "MakeBackup",
                Text = TerminalResources.MenuItem_BackupConfig,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => this.IsMachineIdle(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Copying a backup has no role or machine-state condition.
            this.MaintenanceCopyBackupMenuAction = new GenericActivateScreenUserAction(controller, typeof(CopyBackupScreenView), typeof(CopyBackupScreenModel))
            {
                Name = "CopyBackup",
                Text = TerminalResources.MenuItem_CopyBackup,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Restoring uses the same role set and CanChangeConfiguration check as the reset
            // configuration actions.
            this.MaintenanceRestoreMenuAction = new GenericActivateScreenUserAction(controller, typeof(RestoreBackupScreenView), typeof(RestoreBackupScreenModel))
            {
                Name = "Restore",
                Text = TerminalResources.MenuItem_RestoreBackup,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.CanChangeConfiguration(),
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Reset can run while the machine is idle or waiting, but not while a utility activity
            // runs or service lock mode is active.
            this.MaintenanceResetPALMenuAction = new GenericUserAction
            {
                Name = "ResetPAL",
                Text = TerminalResources.MenuItem_ResetPAL,
                ActionMethod = () => this.ExecuteResetPALAction(),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && !this.IsInServiceLockMode,
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance }
            };

            // Service menu copy of the reset configuration action; same Name, screen and
            // conditions as the maintenance one.
            this.ServiceResetConfigurationMenuAction = new GenericActivateScreenUserAction(controller, typeof(ResetConfigurationScreenView), typeof(ResetConfigurationScreenModel))
            {
                Name = "ResetConfiguration",
                Text = TerminalResources.MenuItem_ResetConfiguration,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.CanChangeConfiguration(),
                MenuPath = new[] { TerminalResources.MenuItem_Service }
            };

            // Tray system wizard for supervisors or service technicians, gated by
            // CanChangeConfiguration.
            this.ServiceTraySystemMenuAction = new GenericActivateScreenUserAction(controller, typeof(TraysystemWizardScreenView), typeof(TraysystemWizardScreenModel))
            {
                Name = "CreateTraySystemWizard",
                Text = TerminalResources.MenuItem_SetupTraysystem,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.CanChangeConfiguration(),
                MenuPath = new[] { TerminalResources.MenuItem_Service }
            };

            // Unlike most actions, availability itself also requires an idle machine, so on a busy
            // machine the action is not available at all rather than just not executable.
            this.ServiceDowngradeToSeries1MenuAction = new GenericActivateScreenUserAction(controller, typeof(PrepareForDowngradeToSeries1ScreenView), typeof(PrepareForDowngradeToSeries1ScreenModel))
            {
                Name = "DowngradeToSeries1",
                Text = TerminalResources.MenuItem_PrepareForDowngradeToSeries1,
                IsAvailableMethod = () => this.IsMachineIdle() && this.HasRequiredAccessLevel(AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle() && !this.IsInServiceLockMode,
                MenuPath = new[] { TerminalResources.MenuItem_Service }
            };

            // Availability first reads IsFwDownloadAvailable, which on its first call in the
            // process probes the maintenance service, then checks the role.
            this.SetupAllowFwDownloadMenuAction = new GenericUserAction
            {
                Name = "Allow_FW_Download",
                Text = TerminalResources.MenuItem_AllowFwDownload,
                IsAvailableMethod = () => this.IsFwDownloadAvailable && this.HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.IsMachineIdle() && !this.IsInServiceLockMode,
                ActionMethod = () => this.ExecuteAllowFwDownload(),
                MenuPath = new[] { TerminalResources.MenuItem_Service }
            };

            // Top-level logbook entry with no conditions.
            this.SetupShowLogbookMenuAction = new GenericActivateScreenUserAction(controller, typeof(LogbookMenuScreenView), typeof(LogbookMenuScreenModel))
            {
                Name = "Logbook",
                Text = TerminalResources.MenuItem_Logbook,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                MenuPath = new string[0]
            };

            // Top-level help entry with no conditions.
            this.HelpMenuAction = new GenericActivateScreenUserAction(controller, typeof(HelpScreenView), typeof(HelpScreenModel))
            {
                Name = "Help",
                Text = TerminalResources.MenuItem_TerminalKeys,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                MenuPath = new string[0]
            };

            // Top-level about entry with no conditions.
            this.AboutMenuAction = new GenericActivateScreenUserAction(controller, typeof(AboutScreenView), typeof(AboutScreenModel))
            {
                Name = "About",
                Text = TerminalResources.MenuItem_About,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                MenuPath = new string[0]
            };

            // Same executability rule as the reset action: idle or waiting, no utility activity
            // and no service lock.
            this.ShutDownMenuAction = new GenericUserAction
            {
                Name = "ShutDown",
                Text = TerminalResources.MenuItem_Shutdown,
                MenuPath = new string[0],
                ActionMethod = () => this.ExecuteShutdownAction(),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && !this.IsInServiceLockMode
            };

            // Placed under a "Testing" menu path; since showTestingActions is false, its
            // availability check reports false. It is not added to the user action list in
            // HandleScreenCreated.
            this.ExitAction = new GenericUserAction
            {
                Name = "TerminateApplicationAction",
                Text = TerminalResources.MenuItem_TerminateApp,
                MenuPath = new[] { "Testing" },
                ActionMethod = () => this.ExecuteExitAction(),
                IsAvailableMethod = () => showTestingActions,
                IsExecutableMethod = () => true
            };

            // Same testing menu and availability flag as the exit action; it opens the regional
            // settings screen.
            this.ChangeLocaleAction = new GenericUserAction
            {
                Name = "ChangeLocaleAction",
                Text = "Change locale",
                MenuPath = new[] { "Testing" },
                ActionMethod = () => this.ExecuteChangeLocaleAction(),
                IsAvailableMethod = () => showTestingActions,
                IsExecutableMethod = () => true
            };

            // The change syringe action exists only when the setting is on; otherwise the property
            // and DefaultUserAction keep their earlier values.
            if (this.settings.MainScreen.MenuChangeSyringeAvailable)
            {
                // No menu path is set, so this action lives outside the menus and is reached as
                // the screen's default action.
                this.ChangeSyringeMenuAction = new GenericUserAction
                {
                    Name = "ChangeSyringe",
                    Text = TerminalResources.MenuItem_ChangeSyringe,
                    ActionMethod = this.ExecuteChangeSyringeAction,
                    IsAvailableMethod = this.ToolWithSyringeMounted,
                    IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning
                };
                // Makes change syringe the action the screen offers by default.
                this.DefaultUserAction = this.ChangeSyringeMenuAction;
            }

            // Stopping idle drift is always available and executable; the call goes to the
            // controller, if any.
            this.StopIdleDriftMenuAction = new GenericUserAction
            {
                Name = "StopIdleDrift",
                Text = TerminalResources.StopIdleDrift,
                MenuPath = new[] { TerminalResources.MenuItem_Maintenance },
                ActionMethod = this.ExecuteStopIdleDrift,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true
            };

            // Offered only outside service lock mode; whether it can run is asked of the
            // controller through IsServiceLockAvailable.
            this.ServiceLockAction = new GenericUserAction
            {
                Name = "ActivateServiceLock",
                Text = TerminalResources.ActivateServiceLock,
                MenuPath = new string[0],
                ActionMethod = this.ActivateServiceLock,
                IsAvailableMethod = () => !this.IsInServiceLockMode,
                IsExecutableMethod = this.IsServiceLockAvailable
            };

            // The counterpart of the lock action, offered only inside service lock mode and only
            // on Windows CE.
            this.ReleaseServiceLockAction = new GenericUserAction
            {
                Name = "ReleaseServiceLock",
                Text = TerminalResources.ReleaseServiceLock,
                MenuPath = new string[0],
                ActionMethod = this.ReleaseServiceLock,
                IsAvailableMethod = () => AppEnvironment.IsWindowsCE && this.IsInServiceLockMode,
                IsExecutableMethod = () => true
            };
        }

        /// <summary>Gets the change syringe menu action.</summary>
        public IUserAction ChangeSyringeMenuAction { get; private set; }

        /// <summary>Gets the script list menu action.</summary>
        public IUserAction SetupScriptMenuAction { get; private set; }

        /// <summary>Gets the method list menu action.</summary>
        public IUserAction SetupMethodMenuAction { get; private set; }

        /// <summary>Gets the job queue menu action.</summary>
        public IUserAction SetupJobExecutionMenuAction { get; private set; }

        /// <summary>Gets the modules setup menu action.</summary>
        public IUserAction SetupModulesMenuAction { get; private set; }

        /// <summary>Gets the date and time setup menu action.</summary>
        public IUserAction SetupDateTimeMenuAction { get; private set; }

        /// <summary>Gets the machine name setup menu action.</summary>
        public IUserAction SetupMachineNameMenuAction { get; private set; }

        /// <summary>Gets the network setup menu action.</summary>
        public IUserAction SetupNetworkMenuAction { get; private set; }

        /// <summary>Gets the menu action that allows a firmware download.</summary>
        public IUserAction SetupAllowFwDownloadMenuAction { get; private set; }

        /// <summary>Gets the check tool calibrations menu action.</summary>
        public IUserAction MaintenanceCheckToolCalibrationsMenuAction { get; private set; }

        /// <summary>Gets the replace unavailable tools menu action.</summary>
        public IUserAction MaintenanceReplaceUnavailToolsMenuAction { get; private set; }

        /// <summary>Gets the check teaching menu action.</summary>
        public IUserAction MaintenanceCheckTeachingMenuAction { get; private set; }

        /// <summary>Gets the check vial positions menu action.</summary>
        public IUserAction MaintenanceCheckVialPositionsMenuAction { get; private set; }

        /// <summary>Gets the create status snapshot menu action.</summary>
        public IUserAction MaintenanceCreateStatusSnapshotMenuAction { get; private set; }

        /// <summary>Gets the make user backup menu action.</summary>
        public IUserAction MaintenanceMakeUserBackupMenuAction { get; private set; }

        /// <summary>Gets the import templates menu action.</summary>
        public IUserAction MaintenanceImportTemplatesMenuAction { get; private set; }

        /// <summary>Gets the reset PAL menu action.</summary>
        public IUserAction MaintenanceResetPALMenuAction { get; private set; }

        /// <summary>Gets the copy backup menu action.</summary>
        public IUserAction MaintenanceCopyBackupMenuAction { get; private set; }

        /// <summary>Gets the check configuration menu action.</summary>
        public IUserAction MaintenanceCheckConfigurationMenuAction { get; private set; }

        /// <summary>Gets the reset configuration menu action of the maintenance menu.</summary>
        public IUserAction MaintenanceResetConfigurationMenuAction { get; private set; }

        /// <summary>Gets the restore backup menu action.</summary>
        public IUserAction MaintenanceRestoreMenuAction { get; private set; }

        /// <summary>Gets the set serial number menu action.</summary>
        public IUserAction ServiceSetSerialNumberMenuAction { get; private set; }

        /// <summary>Gets the reset configuration menu action of the service menu.</summary>
        public IUserAction ServiceResetConfigurationMenuAction { get; private set; }

        /// <summary>Gets the prepare for downgrade menu action.</summary>
        public IUserAction ServiceDowngradeToSeries1MenuAction { get; private set; }

        /// <summary>Gets the action that terminates the application.</summary>
        public IUserAction ExitAction { get; private set; }

        /// <summary>Gets the action that changes the locale.</summary>
        public IUserAction ChangeLocaleAction { get; private set; }

        /// <summary>Gets the logbook menu action.</summary>
        public IUserAction SetupShowLogbookMenuAction { get; private set; }

        /// <summary>Gets the menu action that shows all logbook entries.</summary>
        public IUserAction ShowAllLogbookEntriesMenuAction { get; private set; }

        /// <summary>
        /// Unlike its siblings this property is private; HandleScreenCreated reads it when filling
        /// the action list.
        /// </summary>
        private IUserAction ShowOnlyErrorLogbookEntriesMenuAction { get; set; }

        /// <summary>Gets the about menu action.</summary>
        public IUserAction AboutMenuAction { get; private set; }

        /// <summary>Gets the help menu action.</summary>
        public IUserAction HelpMenuAction { get; private set; }

        /// <summary>Gets the shut down menu action.</summary>
        public IUserAction ShutDownMenuAction { get; private set; }

        /// <summary>Gets the installation wizard menu action.</summary>
        public IUserAction ServiceInstallationMenuAction { get; private set; }

        /// <summary>Gets the tray system wizard menu action.</summary>
        public IUserAction ServiceTraySystemMenuAction { get; private set; }

        /// <summary>Gets the local scripts menu action.</summary>
        public IUserAction SetupShowLocalScriptMenuAction { get; private set; }

        /// <summary>Gets the action that enables or disables multicore.</summary>
        public IUserAction EnableDisableMulticoreAction { get; private set; }

        /// <summary>Gets the stop idle drift menu action.</summary>
        public IUserAction StopIdleDriftMenuAction { get; private set; }

        /// <summary>Gets the action that activates the service lock.</summary>
        public IUserAction ServiceLockAction { get; private set; }

        /// <summary>Gets the action that releases the service lock.</summary>
        public IUserAction ReleaseServiceLockAction { get; private set; }

        /// <summary>
        /// Asks for confirmation, marks the model as shutting down, then asks the maintenance
        /// service to shut the system down; if that call throws, it falls back to
        /// ShutdownApplication.
        /// </summary>
        private void ExecuteShutdownAction()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // The dialog has no default-yes option, so only an explicit confirmation continues.
            if (ScreenHelper.ShowConfirmationDialog(
                    controller.TerminalShell,
                    TerminalResources.DialogTitle_Schutdown,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageShutdownQuestion, new object[0]),
                    false).Equals(MessageAction.No))
            {
                return;
            }

            // Set before the service call so that module detail requests arriving during shutdown
            // are ignored, even if the call then fails.
            this.shuttingDown = true;
            try
            {
                controller.MachineServices.MaintenanceService.ShutdownSystem(controller.ClientId);
            }
            catch (Exception ex)
            {
                // Any exception type is caught here, and the local shutdown path below is taken
                // instead.
                logger.WarnException(string.Format("Unexpected exception during shutdown: {0}", ex.Message), ex);
                this.ShutdownApplication();
            }
        }

        /// <summary>
        /// Local fallback for shutdown; exceptions thrown here are not caught and reach the caller
        /// of ExecuteShutdownAction.
        /// </summary>
        private void ShutdownApplication()
        {
            // The client id and maintenance service are read before the controller is deactivated,
            // and only these saved values are used afterwards.
            Guid clientId = this.ClientId;
            IMachineMaintenanceService maintenanceService = this.Controller.MachineServices.MaintenanceService;
            this.Controller.Deactivate();
            // Repeats the system shutdown request with the saved client id after deactivation.
            maintenanceService.ShutdownSystem(clientId);
            // Off Windows CE the application's own services are stopped as well.
            if (!AppEnvironment.IsWindowsCE)
            {
                AppEnvironment.Services.StopAll();
            }
        }

        private void ExecuteStopIdleDrift()
        {
            // Does nothing when no controller is set.
            this.Controller?.StopIdleDrift();
        }

        /// <summary>
        /// Confirms with the user, then asks the controller to enter service lock mode and shows an
        /// info dialog if it refuses.
        /// </summary>
        private void ActivateServiceLock()
        {
            if (this.Controller == null)
            {
                return;
            }

            if (ScreenHelper.ShowConfirmationDialog(
                    this.Controller.TerminalShell,
                    TerminalResources.DialogTitle_ServiceLock,
                    ModelTranslations.FormatMessage(MessagesKeys.ConfirmActivateServiceLock),
                    false).Equals(MessageAction.No))
            {
                return;
            }

            // TryActivateServiceLock returning false means lock mode was not entered; the user is
            // told the lock is not available.
            if (!this.Controller.TryActivateServiceLock())
            {
                ScreenHelper.ShowInfoDialog(
                    this.Controller.TerminalShell,
                    TerminalResources.DialogTitle_ServiceLock,
                    ModelTranslations.FormatMessage(MessagesKeys.ServiceLockNotAvailable));
            }
        }

        private bool IsServiceLockAvailable()
        {
            // Reports false when no controller is set, so the lock action is not executable.
            return this.Controller?.CheckServiceLockAvailable() ?? false;
        }

        /// <summary>
        /// Confirms with the user, then asks the controller to leave service lock mode.
        /// </summary>
        private void ReleaseServiceLock()
        {
            if (this.Controller == null)
            {
                return;
            }

            if (ScreenHelper.ShowConfirmationDialog(
                    this.Controller.TerminalShell,
                    TerminalResources.DialogTitle_ServiceLock,
                    ModelTranslations.FormatMessage(MessagesKeys.ConfirmReleaseServiceLock),
                    false).Equals(MessageAction.No))
            {
                return;
            }

            // The null-conditional call also covers a controller removed while the dialog was
            // open.
            this.Controller?.ReleaseServiceLock();
        }

        private bool IsInServiceLockMode
        {
            // False when no controller is set, so the availability checks that test for lock mode
            // treat the machine as unlocked.
            get { return this.Controller?.IsInServiceLockMode ?? false; }
        }

        /// <summary>
        /// Checks that a robot arm exists, reloads every arm's state, requires all arms to be
        /// calibrated and homed, then starts the change syringe workflow directly or through an arm
        /// selector.
        /// </summary>
        private void ExecuteChangeSyringeAction()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // With neither a left nor a right arm there is nothing to change a syringe on, so an
            // error is shown.
            if (!controller.RobotResources.HasLeftRobotArm && !controller.RobotResources.HasRightRobotArm)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
                return;
            }

            // This LINQ query is deferred: it is evaluated only when Count() and First() run
            // below, after the reload, so it sees the refreshed tool state. Fluid, gas and fiber
            // tools all count as syringe tools.
            IEnumerable<IRobotArmModel> armsWithSyringe = controller.RobotArmModels.Where(
                robotArmModel => robotArmModel != null
                    && robotArmModel.IsToolMounted
                    && (robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolFluid")
                        || robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolGas")
                        || robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolFiber")));

            // Each arm is reloaded and its calibration and homing flags read again, so the check
            // below uses current values.
            foreach (IRobotArmModel robotArmModel in controller.RobotArmModels)
            {
                robotArmModel.Reload();
                robotArmModel.RetrieveCalibrationAndHomingFlags();
            }

            // Every arm must be both calibrated and homed, not only the arms that carry a syringe.
            if (controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed))
            {
                try
                {
                    // With more than one syringe arm the user chooses; the selector lists the left
                    // and right arm references and preselects index 0.
                    if (armsWithSyringe.Count() > 1)
                    {
                        var selectorView = new RobotResourcesSelectorView();
                        var selectorModel = new RobotResourcesSelectorViewModel(new ChangeSyringeWorkflow(controller));
                        selectorModel.SelectorItems = new MachineObjectReference[] { controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm };
                        selectorModel.DefaultSelection = 0;
                        controller.ActivateNextScreen(selectorView, selectorModel);
                    }
                    else
                    {
                        // With one matching arm the workflow starts at once on the first match of
                        // the deferred query.
                        var workflow = new ChangeSyringeWorkflow(controller) { RobotArmModel = armsWithSyringe.First() };
                        controller.StartWorkflow(workflow);
                    }
                }
                catch (PalException ex)
                {
                    // Only PalException is caught here; the failure is logged and no dialog is
                    // shown.
                    logger.ErrorException("Operation failed: ", ex);
                }
            }
            else
            {
                // Calibration failure is reported first: if any arm is uncalibrated the message is
                // not calibrated, and only when all are calibrated but some are not homed is the
                // message not homed.
                string message = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated)
                    ? ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotHomed)
                    : ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotCalibrated);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
            }
        }

        /// <summary>
        /// Runs plausibility checks on a task after a wait of delay milliseconds, then refreshes
        /// the service-issue count on the captured scheduler. When the machine is busy,
        /// initializing or a check task is already running, only the count is refreshed.
        /// </summary>
        private void ExecutePlausibilityChecksAsync(int delay)
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // Skips the checks while the machine is busy or the controller is initializing, and
            // while a previous check task has not reached OnTerminate.
            if (controller.MachineState.IsMachineIdleOrWaiting && !controller.IsInitializing && !this.isUpdatePendingMessagesRunning)
            {
                // Captured on the calling thread before the task starts, so the continuation below
                // runs in that context.
                TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                var task = new Task(() =>
                {
                    logger.Debug("ExecutePlausibilityChecks() called.");
                    try
                    {
                        // The flag is raised inside the task body, so it becomes true only once
                        // the task has started.
                        this.isUpdatePendingMessagesRunning = true;
                        // Blocks this worker task, not the calling thread, for the requested
                        // delay.
                        System.Threading.Thread.Sleep(delay);
                        controller.MachineServices.ExecutionService.ExecutePlausibilityChecks();
                    }
                    catch (CommunicationException ex)
                    {
                        // A communication failure cancels the screen's token; the succeeded
                        // continuation then sees the cancellation and skips the service-issue
                        // update. The exception is handled here, so the task still counts as
                        // succeeded.
                        this.CancellationToken.Source.Cancel();
                        logger.ErrorException("Error while executing plausibility checks.", ex);
                    }
                });

                task.ContinueWith(
                    new Continuation
                    {
                        OnFail = t => logger.ErrorException("ExecutePlausibilityChecks() failed during activation of main screen ", t.Exception),
                        OnSucceed = t =>
                        {
                            // The token is read when the continuation runs, so a deactivation
                            // during the delay or the checks also suppresses the update.
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                logger.Debug("Update of Pending Messages and Service Issues.");
                                // Service issues are refreshed after the checks, because the
                                // checks can change them.
                                controller.UpdateNumberOfServiceIssues();
                                return;
                            }

                            // Nothing is updated when cancelled; the count stays until the next
                            // check.
                            logger.Debug("Cancellation was requested");
                        },
                        OnTerminate = t => this.isUpdatePendingMessagesRunning = false
                    },
                    uiScheduler);
                // Started only after the continuation is attached, so it cannot be missed.
                task.Start();
                return;
            }

            // Fallback path: the service-issue count is still refreshed, without new checks.
            logger.Debug("Update of Pending Messages is still running or maschine was not idle.");
            controller.UpdateNumberOfServiceIssues();
        }

        /// <summary>
        /// Starts a full machine reset on the default scheduler and reports a refusal or failure in
        /// a dialog on the captured scheduler; success shows nothing.
        /// </summary>
        private void ExecuteResetPALAction()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // Captured before starting the task so the dialogs below are shown in the calling
            // context.
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // The reset runs with this screen's client id.
            var task = new Task(() => controller.MachineServices.ExecutionService.ResetAll(this.ClientId));
            // A refused reset gives an info dialog and a failed one an error dialog, both with the
            // same reset-failed text.
            task.ContinueWith(
                new Continuation
                {
                    OnRefuse = t => ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_Error, ModelTranslations.FormatMessage(MessagesKeys.MessageResetFailed, new object[0])),
                    OnFail = t => ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_Error, ModelTranslations.FormatMessage(MessagesKeys.MessageResetFailed, new object[0])),
                    OnSucceed = t => { },
                    OnTerminate = t => { }
                },
                uiScheduler);
            // The reset itself runs on the default scheduler, away from the calling context.
            task.Start(TaskScheduler.Default);
        }

        /// <summary>
        /// Testing-only exit: after a confirmation, the module updater is deactivated and the
        /// process is asked to terminate.
        /// </summary>
        private void ExecuteExitAction()
        {
            var controller = this.Controller;
            // The answer is compared through its Action values rather than the MessageAction
            // instances themselves.
            if (controller != null
                && ScreenHelper.ShowConfirmationDialog(controller.TerminalShell, "Exit PALplus", "Exit the PAL3 application process?", false).Action == MessageAction.Yes.Action)
            {
                logger.Info("User requested application process to be terminated");
                try
                {
                    // Deactivates the updater before termination; if this throws, the finally
                    // block still requests termination.
                    this.moduleUpdater.Deactivate();
                }
                finally
                {
                    // Marks the requested termination before stopping services, so the shutdown
                    // logic sees the reason.
                    AppEnvironment.RequestedTermination = TerminateState.Terminate;
                    AppEnvironment.Services.StopAll();
                }
            }
        }

        /// <summary>
        /// Opens the regional settings screen; it needs nothing from the machine.
        /// </summary>
        private void ExecuteChangeLocaleAction()
        {
            var controller = this.Controller;
            if (controller != null)
            {
                controller.ActivateNextScreen(new SetRegionalSettingsScreenView(), new SetRegionalSettingsScreenModel());
            }
        }

        /// <summary>
        /// Synchronous version of the plausibility checks on the calling thread: no delay, no
        /// running flag and no cancellation check.
        /// </summary>
        private void ExecuteCheckConfiguration()
        {
            var controller = this.Controller;
            if (controller != null)
            {
                controller.MachineServices.ExecutionService.ExecutePlausibilityChecks();
                // The count is refreshed right after the checks, since they can change it.
                controller.UpdateNumberOfServiceIssues();
            }
        }

        /// <summary>
        /// Enables the firmware web download on a worker task and then shows the port and the
        /// machine's address in an info dialog.
        /// </summary>
        private void ExecuteAllowFwDownload()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            IMachineMaintenanceService maintenanceService = controller.MachineServices.MaintenanceService;
            // Settings are read on the calling thread before the task starts; an exception here
            // propagates to the caller instead of going through the task.
            SystemSettings systemSettings = maintenanceService.GetSystemSettings();
            // Written by the task and read by the succeeded continuation; both lambdas capture the
            // same variable.
            string dialogText = string.Empty;
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            var task = new Task(() =>
            {
                int port = 0;
                // The service returns the port it listens on through the out parameter.
                maintenanceService.AllowFwWebDownload(out port);
                // Only the first four address bytes are used; with no settings the placeholder
                // text is shown instead of an address.
                byte[] addressBytes = systemSettings == null ? null : systemSettings.Network.IPAddress.GetAddressBytes();
                // The four bytes are written in decimal, separated by dots, behind the http
                // scheme.
                string address = addressBytes == null
                    ? "-.-.-.-"
                    : string.Format("http://{0}.{1}.{2}.{3}", addressBytes[0], addressBytes[1], addressBytes[2], addressBytes[3]);
                // The port and the address fill the two placeholders of the resource text.
                dialogText = string.Format(TerminalResources.DialogText_ReadyToDownloadFW, port, address);
            });
            // Only the succeeded case has a handler, so a failed or refused download request shows
            // no dialog here.
            task.ContinueWith(
                new Continuation
                {
                    OnSucceed = t => ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_AllowFwDownload, dialogText)
                },
                uiScheduler);
            // Started after the continuation is attached, with whatever scheduler Start uses by
            // default.
            task.Start();
        }

        /// <summary>
        /// Common target for error and status messages, going through the property so a change is
        /// notified.
        /// </summary>
        private void SetTaskProgessInfo(string statusMessage)
        {
            this.TaskProgressInfo = statusMessage;
        }

        /// <summary>
        /// Gets the modules shown on the main screen.
        /// </summary>
        internal IEnumerable<ModuleUpdater.ModuleData> ModuleList
        {
            // Valid only once HandleScreenShown has created the updater and before Dispose clears
            // it; while the updater is null, reading this property throws a
            // NullReferenceException.
            get { return this.moduleUpdater.Modules; }
        }

        /// <summary>
        /// Gets the status text of the screen.
        /// </summary>
        public override string StatusText
        {
            // Null until HandleScreenCreated has run with a controller.
            get { return this.statusText; }
        }

        /// <summary>
        /// The main screen overrides back handling with an empty body, so the back button does
        /// nothing here.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
        }

        /// <summary>
        /// Likewise the home button does nothing on the main screen.
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
        }

        /// <summary>
        /// Role flags are tested with a bitwise AND: a user with ServiceTechnician passes a check
        /// for LaboratorySupervisor | ServiceTechnician because one bit matches. Without a
        /// controller the check fails.
        /// </summary>
        private bool HasRequiredAccessLevel(AccessLevels requiredRole)
        {
            var controller = this.Controller;
            return controller != null && (controller.UserRole & requiredRole) > 0;
        }

        private bool ToolWithSyringeMounted()
        {
            // Same syringe tool rule as ExecuteChangeSyringeAction, but evaluated on the current
            // arm state with no reload.
            var controller = this.Controller;
            if (controller != null)
            {
                return controller.RobotArmModels.Where(
                    robotArmModel => robotArmModel != null
                        && robotArmModel.IsToolMounted
                        && (robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolFluid")
                            || robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolGas")
                            || robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolFiber"))).Any();
            }

            // No controller means no tool can be seen, so the change syringe action is not
            // available.
            return false;
        }

        /// <summary>
        /// Probes firmware download support by calling DisallowFwWebDownload: success caches true,
        /// any exception caches false. The cached value is static and is reused by every instance
        /// for the rest of the process.
        /// </summary>
        private bool IsFwDownloadAvailable
        {
            get
            {
                try
                {
                    // A cached result skips the probe, so the service is called at most once after
                    // a successful or failed probe.
                    if (isFwDownloadAvailable.HasValue)
                    {
                        return isFwDownloadAvailable.Value;
                    }

                    var controller = this.Controller;
                    if (controller != null)
                    {
                        // The probe also switches the download off, so merely checking
                        // availability leaves it disallowed.
                        controller.MachineServices.MaintenanceService.DisallowFwWebDownload();
                        isFwDownloadAvailable = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, not only service errors, is taken as not supported and
                    // cached.
                    isFwDownloadAvailable = false;
                    logger.Info(ex.Message);
                }

                // Still null only if there was no controller; that case returns false without
                // caching, so a later call probes again.
                if (isFwDownloadAvailable.HasValue)
                {
                    return isFwDownloadAvailable.Value;
                }

                return false;
            }
        }
    }
}
