/*
 * Binds the local terminal's screens to one machine-service connection. Assigning MachineServices
 * moves event handlers and data-logging subscriptions from the old service to the new one. It then
 * rebuilds the lock helper, the robot-arm models and the per-arm activity executors from the
 * machine's data service. Machine events arrive on service threads and are passed to whichever
 * current screen implements the matching observer interface, usually through
 * TerminalShell.RunInUIThread. The access level follows both a user-inactivity timer and the
 * storage-device state reported by the maintenance service. MachineServices must be set before
 * Show, Activate or any activity call, because those use the executors, lock helper and services
 * that the binding creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;
using DataLoggingSubscription = System.Int32;
using SubscriptionTopic = Telbezo.Palplus.Base.SubscriptionTopics;
using RobotResourceIdentifier = Telbezo.Palplus.Base.RobotResources;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Controller binding the local terminal user interface to the machine services.
    /// </summary>
    public sealed class TerminalController : ControllerBase
    {
        #region Private members
        /// <summary>
        /// Created with this controller as owner. Update refreshes it from the machine, HasMessages
        /// feeds the message icon, and its immediate messages drive the dialogs opened in
        /// HandleSystemAlarmChanged.
        /// </summary>
        private readonly SystemMessages systemMessages;
        /// <summary>
        /// Its DataService always follows the currently bound data service (see
        /// BindMachineService), and it is disposed together with the controller.
        /// </summary>
        private readonly LocalTerminalExtensionRegistry extensionRegistry = new LocalTerminalExtensionRegistry();
        /// <summary>
        /// Written only through the CurrentIndicatorState setter, which also changes the shell's
        /// status icon; volatile because machine-state events arrive on non-UI threads.
        /// </summary>
        private volatile IndicatorState currentIndicatorState;
        /// <summary>
        /// Set by Activate and cleared by Deactivate, so the teardown in Deactivate runs at most
        /// once per activation.
        /// </summary>
        private volatile bool active;
        private IPalMachineServices machineServices;
        /// <summary>
        /// Holds the system message whose dialog is currently open; while it is non-null, further
        /// alarm changes only decide whether to close that dialog instead of opening new ones.
        /// </summary>
        private ISystemMessage pendingSystemMessage;

        private IScreenModel homeScreenModel;
        private IScreenView homeScreenView;

        /// <summary>
        /// True when UpdateAccessLevel raised the role because a storage device was present; lets
        /// device removal or the inactivity timeout put the default role back.
        /// </summary>
        private bool isAccessLevelSetByUsbDevice;
        /// <summary>
        /// Starts as true; when false, HandleSystemAlarmChanged skips the message refresh and
        /// dialogs but still forwards the event to the current screen.
        /// </summary>
        private bool isProcessingSystemAlarms = true;

        private bool collisionAvoidanceOverruled;
        private StatusMessage currentStatusMessage;
        private StatusMessage currentErrorMessage;

        /// <summary>
        /// Copied from the control service on each binding and passed to the lock helper,
        /// subscriptions, maintenance-mode and service-lock calls.
        /// </summary>
        private Guid clientId;
        private static readonly Logger logger = LogManager.GetLogger(typeof(TerminalController).FullName);
        /// <summary>
        /// Key object identifying the "remove storage device" dialog, so UpdateAccessLevel can
        /// close exactly that dialog once the device is detached.
        /// </summary>
        private static readonly object usbRemoveMessageDialog = new object();
        /// <summary>
        /// Key object for system-message dialogs; CloseDialog uses it to close the dialog opened in
        /// the immediate-message loop.
        /// </summary>
        private static readonly object systemMessageDialog = new object();
        private readonly ImageLocator imageLocator;
        /// <summary>
        /// Created anew in UpdateMachineServiceBinding, so it is null until a machine service has
        /// been assigned; every lock and unlock call goes through it.
        /// </summary>
        private Locking locking;
        private bool disposed;
        private bool storageDevicePresent;
        /// <summary>
        /// Its token is exposed through the CancellationToken property for the current activity.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Holds the subscription ids that the status service returned; only non-negative ids are
        /// stored, and the list is emptied on rebinding and on deactivation.
        /// </summary>
        private readonly List<DataLoggingSubscription> subscriptions = new List<DataLoggingSubscription>();
        /// <summary>
        /// Guards machineState, which is read from UI code and written from operation-mode events.
        /// </summary>
        private readonly object syncObject = new object();
        /// <summary>
        /// Set when an error text has been sent to a task-observing screen; it keeps the
        /// status-message timer from blanking the line and controls whether ClearErrorMessage sends
        /// an empty text.
        /// </summary>
        private bool isErrorMessageActive;
        private readonly IHardwareAccessService hardwareAccessService;
        /// <summary>
        /// Created unarmed in Activate and armed by ShowStatusMessage for each message's display
        /// duration; Deactivate disposes it and sets it back to null.
        /// </summary>
        private System.Threading.Timer cleanMessageTimer;
        private readonly UserActivityTimer userActivityTimer;
        private readonly System.Threading.TimerCallback cleanMessageTimerCallback;
        private IRobotArmModel[] robotArms;
        private ParkStationModel parkStationModel;
        /// <summary>
        /// One executor per robot-arm reference, built during binding and used by RunUserActivity,
        /// RunActivities, Activate and Deactivate.
        /// </summary>
        private IDictionary<MachineObjectReference, TerminalActivityExecutor> terminalActivityExecutors;
        /// <summary>
        /// Created on first request in GetAppropriateExecutor for activities that have no robot
        /// arm.
        /// </summary>
        private ActivityTaskScheduler headlessExecutor;
        /// <summary>
        /// Filled on demand by GetAppropriateExecutor and replaced with an empty dictionary on
        /// every binding.
        /// </summary>
        private IDictionary<MachineObjectReference, ActivityTaskScheduler> activityExecutors;
        private StateDescription machineState;
        #endregion

        public TerminalController(ITerminalShell terminalShell, ISplashScreen splashScreen)
            : base(terminalShell, splashScreen)
        {
            // UserTimeout is taken as minutes; for example, a value of 5 gives a five-minute
            // inactivity period.
            var userActivityTimerPeriod = TimeSpan.FromMinutes(UserTimeout);
            // When the period elapses, the timer calls ResetAccessOnUIThread, which moves the role
            // reset onto the UI thread.
            userActivityTimer  = new UserActivityTimer(userActivityTimerPeriod, ResetAccessOnUIThread);
            // The same timer instance is handed to the shell and to TerminalHelper, so all three
            // share one inactivity clock.
            TerminalShell.ActivityTimer = userActivityTimer;
            TerminalHelper.UserActivityTimer = userActivityTimer;
            imageLocator = new ImageLocator(this);
            hardwareAccessService = TerminalHelper.HardwareAccess;
            systemMessages = new SystemMessages(this);
            cancellationTokenSource = new CancellationTokenSource();
            // The callback is kept in a field so that Activate can build the status-message timer
            // from it later.
            cleanMessageTimerCallback += OnCleanStatusMessge;
            YellowStatusIcon = ImageLocator.GetImageByName("StatusIconYellow");
            GreenStatusIcon = ImageLocator.GetImageByName("StatusIconGreen");
            BlueStatusIcon = ImageLocator.GetImageByName("StatusIconBlue");
            IsDebugVersion = TerminalSettings.Instance.ScreenConfiguration.EnableDebuging;
            // The job executor receives this controller; HandleSampleStateChangedReceived compares
            // its ClientId against incoming sample events.
            JobExecutor = new JobExecution.JobExecutor(this);
        }

        /// <summary>
        /// Checks both names before delegating to the script storage service of the bound machine;
        /// a null or empty name throws ArgumentException before any service call.
        /// </summary>
        internal void CreateNewMethod(string scriptName, string methodName)
        {
            if (string.IsNullOrEmpty(scriptName))
            {
                throw new ArgumentException("scriptName");
            }

            if (string.IsNullOrEmpty(methodName))
            {
                throw new ArgumentException("methodName");
            }

            MachineServices.ScriptStorageService.CreateMethod(scriptName, methodName);
        }

        internal void CreateNewJob(string methodName, string jobName)
        { 
        }

        /// <summary>
        /// Called when the object's memory is about to be freed.
        /// </summary>
        /// <param name="disposing">Flag, indicating wether allocated managed resources are to be released.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls no-ops once a disposing pass has completed.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (CurrentScreen != null)
                        {
                            // Detaches the controller from the current screen before the owned
                            // objects below are released.
                            CurrentScreen.Controller = null;
                        }

                        if (homeScreenModel != null)
                        {
                            homeScreenModel.Dispose();
                        }

                        // Only the operation-mode and system-alarm handlers are removed here, and
                        // only when a control service exists.
                        if (machineServices != null && machineServices.ControlService != null)
                        {
                            machineServices.ControlService.OperationModeChanged -= HandleOperationModeChanged;
                            machineServices.ControlService.SystemAlarmsChanged -= HandleSystemAlarmChanged;
                        }

                        if (extensionRegistry != null)
                        {
                            extensionRegistry.Dispose();
                        }

                        if (cleanMessageTimer != null)
                        {
                            cleanMessageTimer.Dispose();
                        }

                        if (userActivityTimer != null)
                        {
                            userActivityTimer.Dispose();
                        }
                        
                        disposed = true;
                    }
                }
                finally
                {
                    // Runs in finally, so the base class is disposed even if releasing one of the
                    // objects above throws.
                    base.Dispose(disposing);
                }
            }
        }

        #region IController members

        internal JobExecutor JobExecutor { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the controller instance is bound to a machine.
        /// </summary>
        public bool IsBound { get; private set; }

        /// <summary>
        /// Gets ot sets a flag, indicating wether an operator overrids collision avoidance
        /// </summary>
        public bool CollisionAvoidanceOverruled
        {
            get
            {
                return collisionAvoidanceOverruled;
            }
            set
            {
                // Setting the value it already has does nothing, so the control service is not
                // called again.
                if (value != collisionAvoidanceOverruled)
                {
                    // Only dual-head machines tell the control service; on a single-head machine
                    // the flag is just stored.
                    if (RobotResources.IsDualHeadRobot)
                    {
                        // If any per-arm scheduler is busy, the exception leaves both the flag and
                        // the machine setting unchanged.
                        if (activityExecutors.Values.Any(item => item.IsBusy))
                        {
                            throw new PalInvalidOperationException("Overruling collision avoidance is not allowed while an activity is running!");
                        }

                        // Enable and Disable log a PalException instead of throwing it, so the
                        // flag below is updated even when the service call failed.
                        if (value)
                        {
                            DisableCollisionAvoidance();
                        }
                        else
                        {
                            EnableCollisionAvoidance();
                        }
                    }

                    collisionAvoidanceOverruled = value;
                }
            }
        }

        /// <summary>
        /// Gets the status message to be shown on the user interface.
        /// </summary>
        public StatusMessage CurrentStatusMessage 
        { 
            get 
            {
                return currentStatusMessage;
            } 
        }

        /// <summary>
        /// Gets the error message to be shown on the user interface.
        /// </summary>
        public StatusMessage CurrentErrorMessage
        {
            get
            {
                return currentErrorMessage;
            }
        }

        /// <summary>
        /// Gets a flag indicating the presence of a storage device.
        /// </summary>
        public bool StorageDevicePresent { get { return storageDevicePresent; } }

        /// <summary>
        /// Gets the default robot arm model.
        /// </summary>
        public IRobotArmModel DefaultRobotArmModel { get { return robotArms.FirstOrDefault(); } }

        /// <summary>
        /// Gets the robot arm models.
        /// </summary>
        public IEnumerable<IRobotArmModel> RobotArmModels { get { return robotArms; } }

        /// <summary>
        /// Built lazily on each enumeration: first the park station model if it has been created,
        /// then every arm model that is a BulkyProxy. Null slots in robotArms fail the type test
        /// and are skipped.
        /// </summary>
        private IEnumerable<BulkyProxy> BulkyProxies
        {
            get
            {
                if (parkStationModel != null)
                {
                    yield return parkStationModel;
                }

                if (robotArms != null)
                {
                    foreach (IRobotArmModel robotArm in robotArms)
                    {
                        if (robotArm is BulkyProxy)
                        {
                            yield return (BulkyProxy)robotArm;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the park station model.
        /// </summary>
        public ParkStationModel ParkStationModel 
        {
            // Created on first access from the current data service; binding resets the field to
            // null, so the next access after a rebind builds a model for the new service.
            get
            {
                if (parkStationModel == null)
                {
                    parkStationModel = new ParkStationModel(MachineServices.DataService);
                }

                return parkStationModel; 
            } 
        }

        /// <summary>
        /// Returns null while unbound. A null arm gets the shared headless scheduler with resource
        /// None. Otherwise one scheduler per arm reference is created on first use: LeftHead for a
        /// left arm, RightHead for any other arm. Calling it twice with the same arm returns the
        /// same instance.
        /// </summary>
        public ActivityTaskScheduler GetAppropriateExecutor(IRobotArmModel robotArmModel)
        {
            if (IsBound)
            {
                if (robotArmModel == null)
                {
                    return headlessExecutor ?? (headlessExecutor = new ActivityTaskScheduler(machineServices, RobotResourceIdentifier.None));
                }
               
                if (!activityExecutors.ContainsKey(robotArmModel.GetRobotArm().GetReference()))
                {
                    var robotResource = robotArmModel.IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
                    activityExecutors.Add(robotArmModel.GetRobotArm().GetReference(), new ActivityTaskScheduler(machineServices, robotResource));
                }

                return activityExecutors[robotArmModel.GetRobotArm().GetReference()];
            }

            return null;
        }
        
        /// <summary>
        /// Gets the current machine state.
        /// </summary>
        public StateDescription MachineState
        {
            // Reads under the same lock that the setter uses, so a reader never sees a value that
            // is half assigned.
            get { lock (syncObject) { return machineState; } }
            private set
            {
                // The comparison and the assignment happen under the lock, but the UI update runs
                // after the lock is released, so screen work never holds syncObject.
                var hasChanged = false;
                lock (syncObject)
                {
                    logger.Debug(machineState == null ? string.Format("Initializing machine-state to {0}", value) : string.Format("Machine-state changed from {0} to {1}.", machineState, value));
                    // Compared with the != operator, so assigning the same instance again does not
                    // refresh the interface.
                    hasChanged = machineState != value;
                    machineState = value;
                }

                if (hasChanged)
                {
                    UpdateUserInterface(value);
                }
            }
        }

        /// <summary>
        /// Gets the cancellation token for the current activity.
        /// </summary>
        public CancellationToken CancellationToken
        {
            get
            {
                return cancellationTokenSource.Token;
            }
        }
        
        /// <summary>
        /// Falls back to "???" when the data service throws a PalException; any other exception
        /// reaches the caller.
        /// </summary>
        public override string SystemName
        {
            get
            {
                string name = "???";

                try
                {
                    name = MachineServices.DataService.GetSystemInformation().Name;
                }
                catch (PalException e)
                {
                    logger.ErrorException("Error while getting system name: ", e);
                }

                return name;
            }
        }

        /// <summary>
        /// Sets the home screen view and model.
        /// </summary>
        /// <param name="screenView">The screen view of the home screen</param>
        /// <param name="screenModel">The screen model of the home screen</param>
        public void SetHomeScreen(IScreenView screenView, IScreenModel screenModel)
        {
            // Both arguments are required, because ActivateHomeScreen does nothing unless both
            // have been stored.
            if (screenView == null)
            {
                throw new ArgumentNullException("screenView");
            }

            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.homeScreenView = screenView;
            this.homeScreenModel = screenModel;
            // Each call adds another subscription, so HandleUserRoleChanged runs once for every
            // call made to this method.
            UserRoleChanged += HandleUserRoleChanged;
        }

        /// <summary>
        /// Does nothing until SetHomeScreen has run; any workflow that is still running is aborted
        /// before the home screen is activated with no result.
        /// </summary>
        public void ActivateHomeScreen()
        {
            if (homeScreenView != null && homeScreenModel != null)
            {
                if (CurrentWorkflow != null)
                {
                    AbortWorkflow();
                }

                ActivateScreen(homeScreenView, homeScreenModel, null);
            }
        }

        /// <summary>
        /// Activates the screen indicated by the navigation.
        /// </summary>
        /// <param name="navigation">The screen to be activated</param>
        /// <param name="result">Result to be passed to the previous screen</param>
        public void ActivateScreen(NavigateScreen navigation, IScreenResult result)
        {
            // Navigation values other than HomeScreen and PreviousScreen are ignored.
            switch (navigation)
            {
                case NavigateScreen.HomeScreen:
                    ActivateHomeScreen();
                    break;
                case NavigateScreen.PreviousScreen:
                    // A null result uses the overload without a result, so the previous screen is
                    // activated without receiving one.
                    if (result == null)
                    {
                        ActivatePreviousScreen();
                    }
                    else
                    {
                        ActivatePreviousScreen(result);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Show the user interface.
        /// </summary>
        public void Show()
        {
            // The access level and storage-device state are read first, so the home screen opens
            // with the right role and USB icon.
            UpdateAccessLevel();
            try
            {
                logger.Trace("GetStateDescription() in TerminalController.");
                // Assigning the property triggers the UI update if the state changed; a
                // PalException is only logged, so the home screen is still shown.
                MachineState = machineServices.ControlService.GetStateDescription();
            }
            catch (PalException e)
            {
                logger.Info("Couldn't get StateDescription in TerminalController.Show. Exception: " + e.Message);
            }
            ActivateHomeScreen();
            // Cleared last, after the home screen has been activated.
            IsInitializing = false;
        }

        /// <summary>
        /// Activates the controller.
        /// </summary>
        public override void Activate()
        {
            // Both due time and period are Infinite, so the timer never fires until
            // ShowStatusMessage arms it.
            if (cleanMessageTimer == null)
            {
                cleanMessageTimer = new System.Threading.Timer(cleanMessageTimerCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }

            // Reads the executors that binding created, so MachineServices must be assigned before
            // Activate is called.
            foreach (var item in terminalActivityExecutors.Values)
            {
                item.Enabled = true;
            }

            active = true;
        }

        /// <summary>
        /// Deactivates the controller.
        /// </summary>
        public override void Deactivate()
        {
            // The active guard keeps a second Deactivate call from aborting tasks or removing
            // subscriptions again.
            if (active)
            {
                active = false;

                foreach (var item in terminalActivityExecutors.Values)
                {
                    // Aborts whatever each per-arm executor is running.
                    item.AbortTasks();
                    item.Enabled = true;
                }

                // A current screen derived from ApplicationScreenModelBase also aborts the tasks
                // it started itself.
                var scree = CurrentScreen as ApplicationScreenModelBase;
                if (scree != null)
                {
                    scree.AbortTasks();
                }

                if (userActivityTimer != null)
                {
                    userActivityTimer.Stop();
                }

                if (cleanMessageTimer != null)
                {
                    // The field is set to null after disposal; ShowStatusMessage checks a local
                    // copy for null before arming the timer.
                    cleanMessageTimer.Dispose();
                    cleanMessageTimer = null;
                }

                // Data-logging subscriptions are removed before the base class deactivates.
                RemoveDataLoggingSubscriptions();
                base.Deactivate();
            }
        }

        /// <summary>
        /// Aborts only the schedulers created through GetAppropriateExecutor; the headless
        /// scheduler and the terminal executors are not touched here.
        /// </summary>
        public void AborExecutors()
        {
            foreach (var item in activityExecutors.Values)
            {
                item.Abort();
            }
        }
        #endregion

        #region IMachineController

        /// <summary>
        /// Gets the client ID.
        /// </summary>
        public Guid ClientId
        {
            get { return clientId; }
        }

        /// <summary>
        /// Gets or sets the reference to the machine services.
        /// </summary>
        public IPalMachineServices MachineServices
        {
            get { return machineServices; }
            set
            {
                var oldService = machineServices;
                // Assigning the service that is already bound does nothing.
                if (oldService != value)
                {
                    // Moves event handlers and subscriptions from the old service to the new one
                    // and assigns the field; the machine resources are rebuilt only when the new
                    // value is non-null.
                    BindMachineService(oldService, value);
                    if (machineServices != null)
                    {
                        UpdateMachineServiceBinding();
                    }

                    // Runs after every real change, including a change to null, so the message
                    // icon matches the new service.
                    systemMessages.Update();
                    UpdateMessageIcon();
                }
            }
        }

        /// <summary>
        /// The message is stored even when it is null or no task-observing screen is current. The
        /// error line is shown only on a task-observing screen, with the code and the localized
        /// text placed into TerminalResources.ErrorMessage_Layout. A null message does not clear
        /// the line; ClearErrorMessage does that.
        /// </summary>
        public void ShowErrorMessage(int errorCode, StatusMessage message)
        {
            currentErrorMessage = message;

            if (message != null)
            {
                ITaskObservingScreen taskObserver = CurrentScreen as ITaskObservingScreen;
                if (taskObserver != null)
                {
                    string errorMessage = string.Format(TerminalResources.ErrorMessage_Layout, errorCode, message.GetLocalizedMessage());
                    TerminalShell.RunInUIThread(() => taskObserver.OnErrorMessageChanged(errorMessage));
                    isErrorMessageActive = true;
                }                
            }                    
        }


        /// <summary>
        /// Sends an empty text only if an error is showing on a task-observing screen; the flag is
        /// reset in every case, so the status timer may blank the line again.
        /// </summary>
        public override void ClearErrorMessage()
        {
            ITaskObservingScreen taskObserver = CurrentScreen as ITaskObservingScreen;            
            if (taskObserver != null && isErrorMessageActive)
            {
                TerminalShell.RunInUIThread(() => taskObserver.OnErrorMessageChanged(string.Empty)); 
            }            
            isErrorMessageActive = false;           
        }

        #endregion

        /// <summary>
        /// Run activity of a section specific user task. 
        /// </summary>
        /// <param name="robotArmReference">The reference of robot arm.</param>
        /// <param name="activity">data containing the Activity.</param>
        /// <param name="errorBehaviour">Indicates how complete errors are to be displayed.</param>
        /// <returns>True in case of success, otherwise; false.</returns>
        internal bool RunUserActivity(MachineObjectReference robotArmReference, IActivityData activity, RuntimeErrorBehaviour errorBehaviour)
        {
            // Returns false while unbound. A true result means the batch was locked and started,
            // not that it has finished.
            if (IsBound)
            {
                if (robotArmReference == null)
                {
                    // An activity without an arm gets a new executor with resource None for this
                    // call only; that executor is not stored anywhere.
                    return new TerminalActivityExecutor(this, null).Run(new IActivityData[] { activity }, errorBehaviour);
                }
                
                // An arm reference that binding did not register returns false.
                if (terminalActivityExecutors.ContainsKey(robotArmReference))
                {
                    // Fills a declared but unset "robotArm" parameter with the target arm; a value
                    // that is already set is kept.
                    if (activity.DescriptionContainer.HasParameter("robotArm") && !activity.IsSet("robotArm"))
                    {
                        activity.SetValue<MachineObjectReference>("robotArm", robotArmReference);
                    }

                    return terminalActivityExecutors[robotArmReference].Run(new[] { activity }, errorBehaviour);
                }
            }
            
            return false;
        }

        [System.Obsolete("At least in the context of the platform-project; used by desktop-project.")]
        public bool RunActivities(MachineObjectReference robotArmReference, RuntimeErrorBehaviour errorBehaviour, params IActivityData[] activities)
        {
            // Short-circuits to false when unbound or when the arm is unknown. A null reference
            // while bound makes Dictionary.ContainsKey throw ArgumentNullException.
            return IsBound && terminalActivityExecutors.ContainsKey(robotArmReference) && terminalActivityExecutors[robotArmReference].Run(activities, errorBehaviour);
        }

        /// <summary>
        /// Gets the image locator.
        /// </summary>
        public ITerminalImageLocator ImageLocator { get { return imageLocator; } }

        /// <summary>
        /// Gets or sets a flag indicating whether the UI is in initalization phase.
        /// </summary>
        public bool IsInitializing { get; set; }

        /// <summary>
        /// Locks the Access to the Maintenance Mode
        /// </summary>
        public bool LockMaintenanceResource()
        {
            // Like the other locking helpers below, this needs a bound machine service, because
            // the lock helper is created during binding.
            return locking.LockMaintenanceResource();
        }

        /// <summary>
        /// Check if access possible to the Maintenance Mode
        /// </summary>
        public bool CheckMaintenanceAccess()
        {
            return locking.CheckMaintenanceAccess();
        }

        /// <summary>
        /// UnLocks the Access to the Maintenance Mode
        /// </summary>
        public bool UnlockMaintenanceResource()
        {
            return locking.UnlockMaintenanceResource();
        }

        /// <summary>
        /// Tries to lock the maintenance robot resource.
        /// </summary>
        /// <returns></returns>
        public bool TryAcquireMaintenanceMode()
        {
            // Locks the Maintenance robot resource; this is a different lock from the one taken by
            // LockMaintenanceResource.
            return locking.LockRoboterResource(RobotResourceIdentifier.Maintenance);
        }

        /// <summary>
        /// Starts the Maintenance Mode.
        /// </summary>
        /// <returns></returns>
        public bool StartMaintenanceMode()
        {
            // Returns true only when the maintenance lock is taken and both control-service calls
            // succeed. If the lock is refused, no service call is made. A PalException at either
            // call is logged and false is returned.
            try
            {
                if (locking.LockMaintenanceResource())
                {
                    MachineServices.ControlService.SetExclusiveAccess(ClientId);
                    MachineServices.ControlService.EnterActivityExecutionMode(ClientId);
                    return true;
                }
            }
            catch (PalException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Could not start Maintenance Mode. Reason: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Ends the Maintenance Mode.
        /// </summary>
        public void EndMaintenanceMode()
        {
            try
            {
                // Runs the start steps in reverse order: execution mode, then shared access, then
                // unlock. A PalException stops the remaining steps and is only logged.
                MachineServices.ControlService.EnterActivityExecutionMode(ClientId);
                MachineServices.ControlService.SetSharedAccess(ClientId);
                locking.UnlockMaintenanceResource();
            }
            catch (PalException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Couldn't end Maintenance Mode. Reason: " + e.Message);
            }
        }

        /// <summary>
        /// Enables Collision Avoidance
        /// </summary>
        public void EnableCollisionAvoidance()
        {
            try
            {
                // Failures are logged, not thrown, so callers such as the
                // CollisionAvoidanceOverruled setter go on as if the call succeeded.
                MachineServices.ControlService.EnableCollisionAvoidance();
            }
            catch (PalException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Couldn't enable collision avoidance system: " + e.Message);
            }
        }

        /// <summary>
        /// Disables Collision Avoidance
        /// </summary>
        public void DisableCollisionAvoidance()
        {
            try
            {
                MachineServices.ControlService.DisableCollisionAvoidance();
            }
            catch (PalException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Couldn't disable collision avoidance system: " + e.Message);
            }
        }

        /// <summary>
        /// Locks the Roboter Resources, using locking service for natural robotic operation concurrency access.
        /// </summary>
        public bool LockRoboterResources(params IRobotArmModel[] robotResources)
        {
            // Maps the first arm to LeftHead or RightHead. GetUpperBound(0) > 0 means the array
            // has at least two elements, and then the second arm's value is ORed in; further
            // elements are ignored. For example, [left, right] gives LeftHead | RightHead, and
            // [right] gives RightHead. An empty array throws IndexOutOfRangeException.
            RobotResourceIdentifier robotResourcesResource;
            robotResourcesResource = robotResources[0].IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
            if (robotResources.GetUpperBound(0) > 0)
            {
                robotResourcesResource |= robotResources[1].IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
            }

            return locking.LockRoboterResource(robotResourcesResource);
        }

        /// <summary>
        /// Unlocks the Roboter Resources, used to provide concurrency access for certain maintenance functionality.
        /// </summary>
        public void UnlockRoboterResources(IRobotArmModel[] robotResources)
        {
            RobotResourceIdentifier robotResourcesResource;
            robotResourcesResource = robotResources[0].IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
            if (robotResources.GetUpperBound(0) > 0)
            {
                robotResourcesResource |= robotResources[1].IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
            }

            // Only these three lock exceptions are logged and swallowed; any other exception
            // reaches the caller.
            try
            {
                locking.UnlockRoboterResource(robotResourcesResource);
            }
            catch (PalAccessDeniedException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Access denied: " + e.Message);
            }
            catch (PalOperationFailedException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + e.Message);
            }
            catch (PalInvalidOperationException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Invalid operation: " + e.Message);
            }
        }

        /// <summary>
        /// Unlocks all Roboter Resources, used to provide concurrency access for certain maintenance functionality.
        /// </summary>
        public void UnlockRoboterResources()
        {
            RobotResourceIdentifier robotResourcesResource;
            // Always releases both heads together, whatever was locked before.
            robotResourcesResource = RobotResourceIdentifier.LeftHead | RobotResourceIdentifier.RightHead;
            try
            {
                locking.UnlockRoboterResource(robotResourcesResource);
            }
            catch (PalAccessDeniedException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Access denied: " + e.Message);
            }
            catch (PalOperationFailedException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + e.Message);
            }
            catch (PalInvalidOperationException e)
            {
                logger.Error(CultureInfo.InvariantCulture, "Invalid operation: " + e.Message);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether debug version is on
        /// </summary>
        public bool IsDebugVersion { get; set; }

        /// <summary>
        /// Gets the default title for the dialogs.
        /// </summary>
        public string DefaultDialogTitle
        {
            get
            {
                // Decided by the type of the first arm model. Rtc and gantry arms are both
                // RobotArmRtcModel and so get the same title; a null or unknown model gives an
                // empty title.
                if (DefaultRobotArmModel is RobotArmRtcModel)
                {
                    return TerminalResources.DialogTitle_MachineServiceRTC;
                }

                if (DefaultRobotArmModel is RobotArmRsiModel)
                {
                    return TerminalResources.DialogTitle_MachineServiceRSI;
                }

                if (DefaultRobotArmModel is RobotArmLsiModel)
                {
                    return TerminalResources.DialogTitle_MachineServiceLSI;
                }

                if (DefaultRobotArmModel is RobotArmDsiModel)
                {
                    return TerminalResources.DialogTitle_MachineServiceDSI;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating if a message dialog is currently active.
        /// </summary>
        public bool IsMessageDialogActive
        {
            get
            {
                return TerminalShell.IsShowingMessage;
            }
        }

        /// <summary>
        /// Gets the number of service issues.
        /// </summary>
        public int NumberOfServiceIssues { get; private set; }

        /// <summary>
        /// Updates the NumberOfServiceIssues property.
        /// </summary>
        public void UpdateNumberOfServiceIssues()
        {
            try
            {

                // The count is the incomplete composites plus the missing devices, for example 2 +
                // 1 = 3. On a PalException it is set to 0, and in either case the message icon is
                // refreshed in finally.
                NumberOfServiceIssues = MachineServices.MaintenanceService.GetIncompleteComposites().Count()
                            + MachineServices.MaintenanceService.GetMissingDevices().Count();
            }
            catch (PalException exception)
            {
                logger.ErrorException("Could not get service issues.", exception);
                NumberOfServiceIssues = 0;
            }
            finally
            {
                UpdateMessageIcon();
            }
        }

        /// <summary>
        /// Generates a valid method name based on a desired method name.
        /// </summary>
        /// <param name="methodName">The desired method name</param>
        /// <param name="methodNames">The list of existing method names.</param>
        /// <returns>A valid, non-conflicting method name</returns>
        public string GenerateMethodName(string methodName, IEnumerable<string> methodNames)
        {
            // Throws only for a null name list. A null methodName instead fails with
            // NullReferenceException when its Length is read.
            if (methodNames == null)
            {
                throw new ArgumentNullException("methodNames");
            }

            string desiredMethodName = methodName;
            // Names longer than 13 characters are cut so that the suffix " n" fits; for example
            // "MaintenanceCheck" becomes "MaintenanceCh".
            if (methodName.Length > 13)
            {
                desiredMethodName = desiredMethodName.Substring(0, 13);
            }

            // Existing names are compared without the part from the first '.' onwards, and a name
            // without a dot is kept whole. The Select is lazy, so it is evaluated again on every
            // pass of the loop.
            IEnumerable<string> existingNames = methodNames.ToList().Select(p => p.Split('.').ElementAt(0));
            // Tries suffixes 1 to 9 and compares them ignoring case. For example, if "Prep 1.x"
            // already exists, "Prep 1" is taken and "Prep 2" is returned. When all nine are taken,
            // an empty string is returned.
            for (int i = 1; i <= 9; i++)
            {
                string candidateName = desiredMethodName + " " + i;
                if (existingNames.FirstOrDefault(p => p.Equals(candidateName, StringComparison.InvariantCultureIgnoreCase)) == null)
                {
                    return candidateName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Updates the message icon depending on the presence of system messages
        /// and the number of service issues.
        /// </summary>
        public void UpdateMessageIcon()
        {         
            // The icon is on while there is at least one system message or at least one service
            // issue.
            TerminalShell.MessageIcon = systemMessages.HasMessages || NumberOfServiceIssues > 0;
        }

        /// <summary>
        /// Gets flag whether access level is set due to USB device is mounted.
        /// </summary>
        public bool IsAccessLevelSetByUsbDevice 
        {
            get { return isAccessLevelSetByUsbDevice; }
        }

        /// <summary>
        /// Gets flag whether USB device has been mounted.
        /// </summary>
        public bool IsUsbDeviceMounted { get; private set; }

        /// <summary>
        /// Gets the path of the mounted USB device (null when there is none or no hardware access).
        /// </summary>
        public string UsbDiskPath
        {
            // Null when no device is mounted or no hardware access service is available.
            get { return IsUsbDeviceMounted && hardwareAccessService != null ? hardwareAccessService.UsbDiskPath : null; }
        }

        /// <summary>
        /// Gets or sets the flag indicating wether system alarm messages are processed.
        /// </summary>
        public bool IsProcessingSystemAlarms
        {
            get { return isProcessingSystemAlarms; }
            set
            {
                isProcessingSystemAlarms = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating if an application restart is needed.
        /// </summary>
        public bool IsRestartNeeded { get; set; }

        /// <summary>
        /// Gets flag whether there is any activity running.
        /// </summary>
        public bool IsRunningActivities
        {
            get
            {
                if (IsBound)
                {
                    if (!terminalActivityExecutors.Values.Any(item => item.IsRunningActivities))
                    {
                        if (!activityExecutors.Values.Any(item => item.IsBusy))
                        {
                            return headlessExecutor != null && headlessExecutor.IsBusy;
                        }
                    }

                    return true;
                }

                return false;
            }
        }

        internal LocalTerminalExtensionRegistry ExtensionRegistry
        {
            get { return extensionRegistry; }
        }

        internal MachineResources RobotResources { get; private set; }

        internal SystemMessages SystemMessages 
        { 
            get
            {
                return systemMessages;
            }
        }

        /// <summary>
        /// The client id and the maintenance service are captured first. Deactivate then stops
        /// executors, timers and subscriptions before the restart is requested, and the termination
        /// state is set before all application services are stopped.
        /// </summary>
        internal void RebootSystem()
        {
            Guid clientId = ClientId;
            IMachineMaintenanceService service = MachineServices.MaintenanceService;
            Deactivate();
            service.RestartSystem(clientId);
            AppEnvironment.RequestedTermination = TerminateState.Reboot;
            AppEnvironment.Services.StopAll();
        }

        /// <summary>
        /// Write-only. Each state sets an icon colour and an on-time value, and states with the
        /// same colour differ only in that value. Unlisted states get the same settings as
        /// Accepted.
        /// </summary>
        private IndicatorState CurrentIndicatorState
        {
            set
            {
                currentIndicatorState = value;
                logger.Debug("Indicator-state set to {0}.", currentIndicatorState);
                switch (currentIndicatorState)
                {
                    case IndicatorState.Accepted:
                        TerminalShell.StatusIcon = GreenStatusIcon;
                        TerminalShell.StatusIconOnTime = 1000;
                        break;

                    case IndicatorState.Ready:
                        TerminalShell.StatusIcon = GreenStatusIcon;
                        TerminalShell.StatusIconOnTime = 0;
                        break;

                    case IndicatorState.Pending:
                        TerminalShell.StatusIcon = YellowStatusIcon;
                        TerminalShell.StatusIconOnTime = 250;
                        break;

                    case IndicatorState.Warning:
                        TerminalShell.StatusIcon = YellowStatusIcon;
                        TerminalShell.StatusIconOnTime = 0;
                        break;

                    case IndicatorState.RunningAccepted:
                        TerminalShell.StatusIcon = BlueStatusIcon;
                        TerminalShell.StatusIconOnTime = 250;
                        break;

                    case IndicatorState.RunningReady:
                        TerminalShell.StatusIcon = BlueStatusIcon;
                        TerminalShell.StatusIconOnTime = 0;
                        break;

                    case IndicatorState.RunningWarning:
                        TerminalShell.StatusIcon = BlueStatusIcon;
                        TerminalShell.StatusIconOnTime = 2000;
                        break;

                    default:
                        TerminalShell.StatusIcon = GreenStatusIcon;
                        TerminalShell.StatusIconOnTime = 1000;
                        break;
                }
            }
        }

        private Image YellowStatusIcon { get; set; }
        private Image GreenStatusIcon { get; set; }
        private Image BlueStatusIcon { get; set; }

        /// <summary>
        /// Runs on the scheduler that TerminalActivityExecutor.RunAll captured. The event is
        /// dropped unless the current screen tracks running activities.
        /// </summary>
        private void HandleActivityCompleted(object sender, ActivitiesFinishedEventArgs args)
        {
            IScreenModelRunningActivity screen = CurrentScreen as IScreenModelRunningActivity;
            if (screen != null)
            {
                screen.HandleActivityCompleted(sender, args);
            }
        }

        private void HandleUserRoleChanged(object sender, EventArgs args)
        {
            // If the role shares any bit with the default role, the inactivity timer is stopped;
            // any other role starts it, so the timeout applies only to elevated roles.
            if ((this.UserRole & DefaultUserRole) > 0)
            {
                userActivityTimer.Stop();
                logger.Info(string.Format(CultureInfo.InvariantCulture, "User activity timer reset. Access level has been changed to {0}.", UserRole));
            }
            else
            {
                userActivityTimer.Start();
                logger.Info(string.Format(CultureInfo.InvariantCulture, "User activity timer reset. Access level has been changed to {0}.", UserRole));
            }
        }

        /// <summary>
        /// Activation of the machine resource business.
        /// </summary>
        private void UpdateMachineServiceBinding()
        {
            // The client id is read first because the new lock helper needs it. The dictionaries
            // and the park station model are replaced, so nothing from the previous binding is
            // reused.
            clientId = machineServices.ControlService.ClientId;
            locking = new Locking(clientId, machineServices.ControlService);
            RobotResources = new MachineResources(this.MachineServices.DataService);
            terminalActivityExecutors = new Dictionary<MachineObjectReference, TerminalActivityExecutor>();
            activityExecutors = new Dictionary<MachineObjectReference, ActivityTaskScheduler>();
            parkStationModel = null;

            // Dual-head machines get two slots: index 0 for the left arm and index 1 for the right
            // arm.
            if (RobotResources.IsDualHeadRobot)
            {
                robotArms = new IRobotArmModel[2];

                if (RobotResources.HasLeftRobotArm)
                {
                    robotArms[0] = AppropriateRobotArmModel(RobotResources.LeftRobotArm);
                    var instance = new TerminalActivityExecutor(this, robotArms[0]);
                    instance.ActivityCompleted += HandleActivityCompleted;
                    terminalActivityExecutors.Add(RobotResources.LeftRobotArm, instance);
                }

                if (RobotResources.HasRightRobotArm)
                {
                    robotArms[1] = AppropriateRobotArmModel(RobotResources.RightRobotArm);
                    var instance = new TerminalActivityExecutor(this, robotArms[1]);
                    instance.ActivityCompleted += HandleActivityCompleted;
                    terminalActivityExecutors.Add(RobotResources.RightRobotArm, instance);
                }
            }
            else
            {
                // Single-head machines get one slot, filled only from the left arm. A machine that
                // reports only a right arm keeps that slot null and has no terminal executor.
                robotArms = new IRobotArmModel[1];
                if (RobotResources.HasLeftRobotArm)
                {
                    robotArms[0] = AppropriateRobotArmModel(RobotResources.LeftRobotArm);
                    var instance = new TerminalActivityExecutor(this, robotArms[0]);
                    instance.ActivityCompleted += HandleActivityCompleted;
                    terminalActivityExecutors.Add(RobotResources.LeftRobotArm, instance);

                }
            }
        }

        /// <summary>
        /// Checks one machine-object description per data-service query, in order, and the first
        /// match wins. Rtc and gantry arms share RobotArmRtcModel with different type providers. A
        /// reference that matches none of them gives null.
        /// </summary>
        private IRobotArmModel AppropriateRobotArmModel(MachineObjectReference reference)
        {
            if (MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromDescription("RobotArmDescription")).Any(item => item.GetReference().Equals(reference)))
            {
                return new RobotArmRtcModel(MachineServices.DataService, reference, new RobotArmRtcTypeProvider());
            }
            
            if (MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromDescription("RobotArmGantryDescription")).Any(item => item.GetReference().Equals(reference)))
            {
                return new RobotArmRtcModel(MachineServices.DataService, reference, new RobotArmRtcGantryTypeProvider());
            }
           
            if (MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromDescription("RobotArmRsiDescription")).Any(item => item.GetReference().Equals(reference)))
            {
                return new RobotArmRsiModel(MachineServices.DataService, reference, new RobotArmRsiTypeProvider());
            }

            if (MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromDescription("RobotArmLsiDescription")).Any(item => item.GetReference().Equals(reference)))
            {
                return new RobotArmLsiModel(MachineServices.DataService, reference, new RobotArmLsiTypeProvider());
            }
           
            if (MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromDescription("RobotArmDsiGantryDescription")).Any(item => item.GetReference().Equals(reference)))
            {
                return new RobotArmDsiModel(MachineServices.DataService, reference, new RobotArmDsiGantryTypeProvider());
            }

            return null;
        }

        private void BindMachineService(IPalMachineServices oldService, IPalMachineServices newService)
        {
            // Removes the subscriptions and handlers from the field, which at this point still
            // holds the old service.
            if (oldService != null)
            {
                RemoveDataLoggingSubscriptions();
                machineServices.ControlService.OperationModeChanged -= HandleOperationModeChanged;
                machineServices.ControlService.SystemAlarmsChanged -= HandleSystemAlarmChanged;
                machineServices.StatusService.StatusMessageChanged -= HandleStatusMessageChanged;
                machineServices.StatusService.NotificationReceived -= HandleNotificationReceived;
                machineServices.SampleExecutionService.SampleStateChanged -= HandleSampleStateChangedReceived;
                machineServices.DataService.MachineObjectChanged -= HandleMachineObjectChangedReceived;

                var oldRemoteService = machineServices.DataService as IMachineRemoteService;
                if (oldRemoteService != null)
                {
                    oldRemoteService.ConnectionStateChanged -= HandleConnectionFailed;
                }
            }
            else
            {
                // Reached only when there was no previous service; the registry is cleared before
                // the new service, if any, is set below.
                extensionRegistry.DataService = null;
            }

            machineServices = newService;
            if (newService != null)
            {
                extensionRegistry.DataService = newService.DataService;
                machineServices.ControlService.OperationModeChanged += HandleOperationModeChanged;
                machineServices.ControlService.SystemAlarmsChanged += HandleSystemAlarmChanged;
                machineServices.StatusService.StatusMessageChanged += HandleStatusMessageChanged;
                machineServices.StatusService.NotificationReceived += HandleNotificationReceived;
                machineServices.SampleExecutionService.SampleStateChanged += HandleSampleStateChangedReceived;
                machineServices.DataService.MachineObjectChanged += HandleMachineObjectChangedReceived;
                // The data-logging subscriptions are added after the event handlers and use the
                // client id of the current binding.
                AddDataLoggingSubscriptions();

                var remoteService = machineServices.DataService as IMachineRemoteService;
                // Connection changes are watched only when the data service implements
                // IMachineRemoteService.
                if (remoteService != null)
                {
                    remoteService.ConnectionStateChanged += HandleConnectionFailed;
                }

                // IsBound becomes true only here; afterwards it is changed only by
                // connection-state events.
                IsBound = true;
            }
        }

        private void AddDataLoggingSubscriptions()
        {
            AddNewStatusSubscription(HandleTemperaturesChanged, SubscriptionTopic.Temperatures);
            AddNewStatusSubscription(HandleStatesChanged, SubscriptionTopic.States);
            AddNewStatusSubscription(HandleSignalsChanged, SubscriptionTopic.Signals);
            AddNewStatusSubscription(HandleCountersChanged, SubscriptionTopic.UsageData);
        }

        private void AddNewStatusSubscription(Action<object> changeHandler, SubscriptionTopic topic)
        {
            // A local endpoint wraps the handler, so data-logger packets are delivered straight to
            // these handlers.
            var endPoint = DataLoggerEndpoint.CreateLocal(changeHandler, true);
            var subscriptionData = new StatusSubscriptionData(endPoint, topic);
            DataLoggingSubscription subscription = machineServices.StatusService.AddDataLoggingSubscription(clientId, subscriptionData);
            // A negative id means no subscription was created, so there is nothing to remove
            // later.
            if (subscription >= 0)
            {
                subscriptions.Add(subscription);
            }
        }

        private void RemoveDataLoggingSubscriptions()
        {
            // Treated as connected unless the data service is remote and reports another state;
            // while disconnected, no removal calls are made.
            bool connected = true;
            var remoteDataService = machineServices.DataService as IMachineRemoteService;
            if (remoteDataService != null)
            {
                connected = remoteDataService.ConnectionState == ConnectionState.Connected;
            }

            if (MachineServices != null && MachineServices.StatusService != null)
            {
                if (connected)
                {
                    foreach (DataLoggingSubscription subscription in subscriptions)
                    {
                        try
                        {
                            MachineServices.StatusService.RemoveDataLoggingSubscription(subscription);
                        }
                        catch (Exception)
                        {
                            // The first failing removal ends the loop, so the remaining ids are
                            // not removed on the service side.
                            break;
                        }
                    }
                }

                // The list is cleared in every case, so ids are never removed twice.
                subscriptions.Clear();
            }
        }

        /// <summary>
        /// Handles the ConnectionStateChanged event.
        /// </summary>
        private void HandleConnectionFailed(object sender, ConnectionStateEventArgs args)
        {
            // IsBound follows the connection state, so activity calls return false while the
            // connection is not in the Connected state.
            IsBound = args.State == ConnectionState.Connected;

            if (args.State == ConnectionState.Disconnected)
            {
                // Shows the error line on a task-observing screen, blocks this event thread for
                // five seconds, then ends the whole process with exit code 0.
                ShowErrorMessage(9000, new StatusMessage(null, "Connection Lost! - Remote terminal will be terminated."));
                System.Threading.Thread.Sleep(5000);
                Environment.Exit(0);
            }
        }

        private void HandleNotificationReceived(object sender, NotificationEventArgs e)
        {
            // InitializationCompleted reads the access level and storage device again.
            // MachineIdleDriftStarted calls Reset on the inactivity timer, but only when that
            // timer has been started.
            if (e.NotificationEvent == Notification.InitializationCompleted)
            {
                UpdateAccessLevel();
            }
            else if (e.NotificationEvent == Notification.MachineIdleDriftStarted)
            {
                if (userActivityTimer != null && userActivityTimer.IsStarted)
                {
                    userActivityTimer.Reset();
                }
            }
        }

        private void HandleSampleStateChangedReceived(object sender, SampleStateChangedEventArgs e)
        {
            // Ignores sample events that belong to other clients.
            if (!e.ClientId.Equals(JobExecutor.ClientId))
            {
                return;
            }

            // For Refused, the text is the first error message in the execution log when it is
            // non-empty; otherwise, and always for Error, the generic job-refused text is used.
            if (e.NewState == SampleState.Refused || e.NewState == SampleState.Error)
            {
                string errorMessage = TerminalResources.DialogText_JobRefused;
                if (e.NewState == SampleState.Refused)
                {
                    var error = MachineServices.SampleExecutionService.GetExecutionLogAsDto(e.ClientId, e.SampleId).Errors.FirstOrDefault();
                    if (error != null && !string.IsNullOrEmpty(error.Message))
                    {
                        errorMessage = error.Message;
                    }
                }

                // The job status is updated before the dialog. The dialog is skipped when another
                // message is already showing, so a second error does not stack on top of it.
                JobExecutor.UpdateStatus(e);
                if (!TerminalShell.IsShowingMessage)
                {
                    TerminalShell.RunInUIThread(() => ScreenHelper.ShowErrorDialog(TerminalShell, DefaultDialogTitle, errorMessage));
                }
            }
            else
            {
                JobExecutor.UpdateStatus(e);
            }
        }

        private void HandleStatusMessageChanged(object sender, StatusEventArgs e)
        {
            ShowStatusMessage(e.StatusMessage);
        }

       
        public string LatestStatusMessage { get; private set; }

        private void ShowStatusMessage(StatusMessage message)
        {
            // Stored even when null; a null message leaves the screen and the timer as they are.
            currentStatusMessage = message;

            if (message != null)
            {
                ITaskObservingScreen taskObserver = CurrentScreen as ITaskObservingScreen;
                if (taskObserver != null)
                {
                    LatestStatusMessage = message.GetLocalizedMessage();
                    TerminalShell.RunInUIThread(() => taskObserver.OnStatusMessageChanged(LatestStatusMessage));
                    // The field is copied to a local first, because Deactivate can set it to null
                    // from another thread between the check and the calls.
                    var timer = cleanMessageTimer;
                    if (timer != null)
                    {
                        // The timer is disarmed first, so an older message's countdown cannot
                        // clear this one. It is re-armed for DisplayDurationMs only when the
                        // message has text.
                        timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                        if (message.Message != null)
                        {
                            timer.Change(message.DisplayDurationMs, System.Threading.Timeout.Infinite);
                        }
                    }
                }
            }
        }

        private void OnCleanStatusMessge(object sender)
        {
            cleanMessageTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            var taskObserver = CurrentScreen as ITaskObservingScreen;
            // The status line is blanked unless an error message is active, so a timed clear does
            // not wipe a visible error.
            if (taskObserver != null && !isErrorMessageActive)
            {
                TerminalShell.RunInUIThread(() => taskObserver.OnStatusMessageChanged(String.Empty));
            }
        }

        private void HandleSystemAlarmChanged(object sender, EventArgs e)
        {
            logger.Debug(CultureInfo.InvariantCulture, "System alarm changed received {0}.", e);
            // All of the work runs on the UI thread because it opens and closes dialogs.
            TerminalShell.RunInUIThread(delegate()
            {
                if (MachineServices != null)
                {
                    if (IsProcessingSystemAlarms)
                    {
                        systemMessages.Update();
                        UpdateMessageIcon();
                        // pendingSystemMessage is non-null only until ShowMessageDialog for it
                        // returns. A change arriving in that window only checks whether to close
                        // the open dialog, then returns without forwarding to the screen.
                        if (pendingSystemMessage != null)
                        {
                            //check if pending sys msg is still pending
                            if (!systemMessages.IsPending(pendingSystemMessage))
                            {
                                //not pending: close the dialog
                                TerminalShell.CloseDialog(systemMessageDialog);
                            }

                            //check if severity of current sys msg is different from the severity at the 
                            //beginning of the loop (see below)
                            var firstImmediateMessage = systemMessages.ImmediateMessages.FirstOrDefault();
                            // The dialog is also closed when the first immediate message has a
                            // different severity from the one being shown.
                            if (firstImmediateMessage != null && pendingSystemMessage.MessageSeverity != firstImmediateMessage.MessageSeverity)
                            {
                                //severity is different: close the dialog
                                TerminalShell.CloseDialog(systemMessageDialog);
                            }

                            return;
                        }
                        else
                        {
                            //process all immediate system messages
                            while ((pendingSystemMessage = systemMessages.GetImmediateMessage()) != null)
                            {
                                string title;
                                MessageBoxIcon icon;
                                
                                // Every severity uses the same default title, and only the icon
                                // changes; an unknown severity is logged and shown with no icon.
                                switch ((SystemMessageSeverity)pendingSystemMessage.MessageSeverity)
                                {
                                    case SystemMessageSeverity.Error:
                                        title = DefaultDialogTitle;
                                        icon = MessageBoxIcon.Error;
                                        break;
                                    case SystemMessageSeverity.Info:
                                        title = DefaultDialogTitle;
                                        icon = MessageBoxIcon.Information;
                                        break;
                                    case SystemMessageSeverity.Warning:                                        
                                        title = DefaultDialogTitle;
                                        icon = MessageBoxIcon.Warning;                                        
                                        break;
                                    case SystemMessageSeverity.ActivityConfirmation:                                        
                                        title = DefaultDialogTitle;
                                        icon = MessageBoxIcon.Information;                                        
                                        break;
                                    default:
                                        logger.Error(CultureInfo.InvariantCulture, "Unknown message servity: {0}.", pendingSystemMessage.MessageSeverity);
                                        title = DefaultDialogTitle;
                                        icon = MessageBoxIcon.None;
                                        break;
                                }
                                List<MessageAction> availableActions;
                                int defaultActionIndex;
                                // Without actions, the list is empty and the default index is 0.
                                // With actions, IndexOf returns -1 when the default action is not
                                // in the list.
                                if (pendingSystemMessage.AvailableActions != null)
                                {
                                    availableActions = new List<MessageAction>(pendingSystemMessage.AvailableActions);
                                    defaultActionIndex = availableActions.IndexOf(pendingSystemMessage.DefaultAction);
                                }
                                else
                                {
                                    availableActions = new List<MessageAction>();
                                    defaultActionIndex = 0;
                                }

                                try
                                {
                                    MessageAction actionTaken = TerminalShell.ShowMessageDialog(systemMessageDialog, pendingSystemMessage.GetLocalizedMessage(), title, availableActions, icon, defaultActionIndex);
                                    // A null action leaves the message unresolved; only a chosen
                                    // action is passed to Resolve.
                                    if (actionTaken != null)
                                    {
                                        systemMessages.Resolve(pendingSystemMessage, actionTaken);
                                    }
                                }
                                catch (PalOperationFailedException exception)
                                {
                                    logger.ErrorException("Could not resolve system messages. ", exception);
                                }
                                finally
                                {
                                    // Cleared in finally, so a failed Resolve does not block the
                                    // next message or the next alarm event.
                                    pendingSystemMessage = null;
                                }
                            }
                        }
                    }

                    // The screen receives the alarm after the loop has finished, or directly when
                    // alarm processing is switched off.
                    if (CurrentScreen != null)
                    {
                        CurrentScreen.HandleSystemAlarmChanged(sender, e);
                    }
                }
            });
        }

        protected override void CaptureScreen()
        {
            // A screenshot is taken only when a storage device is present, hardware access exists
            // and it reports a path; the image goes into a fixed subfolder of that path.
            if (storageDevicePresent && hardwareAccessService != null)
            {
                string usbDevicePath = hardwareAccessService.UsbDiskPath; 
                if (usbDevicePath != null)
                {
                    var path = Path.Combine(usbDevicePath, "PALPlusScreenshots");
                    TerminalShell.CaptureScreen(SystemName, path);
                }
            }
        }

        private void UpdateAccessLevel()
        {
            AccessLevels accessLevel;
            // Both service queries run on the calling thread. A PalException aborts the update
            // before any UI state changes.
            try
            {
                accessLevel = machineServices.ControlService.CheckAccessLevels();
                storageDevicePresent = machineServices.MaintenanceService.GetStorageDeviceState();
            }
            catch (PalException e)
            {
                logger.ErrorException("Unable to update access level.", e);
                return;
            }

            TerminalShell.RunInUIThread(() =>
            {
                if (storageDevicePresent)
                {
                    // ServiceTechnician is tested before LaboratorySupervisor, so the technician
                    // level wins when both bits are reported.
                    if ((accessLevel & AccessLevels.ServiceTechnician) == AccessLevels.ServiceTechnician)
                    {
                        // The role is changed only when it lacks the bit, but the USB flag is set
                        // even if the role was already granted.
                        if ((this.UserRole & AccessLevels.ServiceTechnician) <= 0)
                        {
                            ChangeAccessLevel(AccessLevels.ServiceTechnician);
                            logger.Info(string.Format(CultureInfo.InvariantCulture, "USB device attached. Access level has been changed to {0}.", UserRole));
                        }

                        isAccessLevelSetByUsbDevice = true;
                    }
                    else if ((accessLevel & AccessLevels.LaboratorySupervisor) == AccessLevels.LaboratorySupervisor)
                    {
                        if ((this.UserRole & AccessLevels.LaboratorySupervisor) <= 0)
                        {
                            ChangeAccessLevel(AccessLevels.LaboratorySupervisor);
                            logger.Info(string.Format(CultureInfo.InvariantCulture, "USB device attached. Access level has been changed to {0}.", UserRole));
                        }

                        isAccessLevelSetByUsbDevice = true;
                    }

                    // A device that grants neither level still turns on the USB icon and the
                    // mounted flag, but leaves the USB flag unchanged.
                    TerminalShell.UsbIcon = true;
                    IsUsbDeviceMounted = true;
                }
                else
                {
                    // When the device is removed, the default role is restored only if the device
                    // had raised the role and the current role lacks every default bit.
                    if (IsAccessLevelSetByUsbDevice)
                    {
                        if ((this.UserRole & DefaultUserRole) <= 0)
                        {
                            ChangeAccessLevel(DefaultUserRole);
                            logger.Info(string.Format(CultureInfo.InvariantCulture, "USB device detached. Role has been changed to {0}.", UserRole));
                        }

                        isAccessLevelSetByUsbDevice = false;
                    }

                    TerminalShell.UsbIcon = false;
                    IsUsbDeviceMounted = false;
                    // Closes any open "remove storage device" dialog, because the device is
                    // already gone.
                    TerminalShell.CloseDialog(usbRemoveMessageDialog);
                }

                // The current screen is told the device state in both branches.
                if (CurrentScreen != null)
                {
                    CurrentScreen.UpdateStorageDeviceState(storageDevicePresent);
                }
            });
        }

        private void ResetAccessOnUIThread(object sender, EventArgs e)
        {
            // The timer callback may come on a non-UI thread, so the reset is queued onto the UI
            // thread.
            TerminalShell.RunInUIThread(ResetAccessLevel);
        }

        private void ResetAccessLevel()
        {
            // Only a role without any default bits is reset. Open actions are closed and editing
            // on the current screen is cancelled before the role changes.
            if ((this.UserRole & DefaultUserRole) <= 0)
            {
                TerminalShell.CloseActions();
                if (CurrentScreen != null)
                {
                    ExecuteUserAction(CurrentScreen.CancelEditingUserAction);
                }

                UserRole = DefaultUserRole;
                var currentScreen = CurrentScreen;
                // Screens running a workflow or observing a job stay open; any other screen goes
                // back to the home screen.
                if (currentScreen != null && !(currentScreen is IScreenModelRunningWorkflow) && !(currentScreen is IJobObservingScreen))
                {
                    ActivateHomeScreen();
                }

                logger.Info(string.Format(CultureInfo.InvariantCulture, "Configured timeout has reached with no user activity. Access level has been reset to {0}.", UserRole));
            }

            // If the USB device had raised the role, the flag is cleared and a warning dialog asks
            // for the device to be removed. Otherwise the next UpdateAccessLevel would grant the
            // role again.
            if (IsAccessLevelSetByUsbDevice)
            {
                isAccessLevelSetByUsbDevice = false;
                TerminalShell.ShowMessageDialog(
                    usbRemoveMessageDialog,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageRemoveUsbDevice),
                    TerminalResources.DialogTitle_AutomaticAccessLevelReset,
                    new List<MessageAction> { MessageAction.Ok },
                    MessageBoxIcon.Warning,
                    0);
            }
        }

        private void ChangeAccessLevel(AccessLevels newUserRole)
        {
            // Open actions and unsaved edits are dropped before the role changes.
            TerminalShell.CloseActions();
            if (CurrentScreen != null)
            {
                ExecuteUserAction(CurrentScreen.CancelEditingUserAction);
            }

            UserRole = newUserRole;
            var currentScreen = CurrentScreen;
            // Except during a workflow, the current screen is deactivated, activated and shown
            // again, so it rebuilds itself for the new role.
            if (currentScreen != null && !(currentScreen is IScreenModelRunningWorkflow))
            {
                currentScreen.Deactivate();
                currentScreen.Activate(null);
                currentScreen.Show();
            }
        }

        private void HandleOperationModeChanged(object sender, StateDescriptionEventArgs args)
        {
            // Goes through the MachineState setter, so the UI is refreshed only when the state
            // differs.
            MachineState = args.StateDescription;
        }

        private void UpdateUserInterface(StateDescription newMachineState)
        {
            // Indicator icon, the screen's operation-mode view and the menu state are all updated
            // together on the UI thread.
            Action action = () =>
            {
                CurrentIndicatorState = newMachineState.IndicatorState;

                ITaskObservingScreen screen = CurrentScreen as ITaskObservingScreen;
                if (screen != null)
                {
                    screen.OnOperationModeChanged(newMachineState);
                }

                UpdateMenuState();
            };

            TerminalShell.RunInUIThread(action);
        }

        private void HandleMachineObjectChangedReceived(object sender, MachineObjectEventArgs e)
        {
            logger.Debug(String.Format("Event received: MachineObjectChanged(machineObject={0}, changeType={1})", e.ModifiedMachineObject.Name, e.ChangedType));

            IModuleChangesObservingScreen observer = CurrentScreen as IModuleChangesObservingScreen;
            if (observer != null)
            {
                // Each observer decides whether it is called on the UI thread or directly on the
                // event thread.
                if (observer.ExpectsUIThreadSynchronisation)
                {
                    TerminalShell.RunInUIThread(() => observer.OnMachineObjectChanged(e.ModifiedMachineObject, e.ChangedType));
                }
                else
                {
                    observer.OnMachineObjectChanged(e.ModifiedMachineObject, e.ChangedType);
                }
            }
        }

        /// <summary>
        /// Notifies its observer about changed data logger values.
        /// </summary>
        /// <param name="packet">The data logger packet containing the data values.</param>
        /// <param name="subscriptionTopic">The subscription topic enumeration identifying the observed data.</param>
        private void NotifyDataLoggerObserver(DataLoggingPacket packet, SubscriptionTopic subscriptionTopic)
        {
            IDataLoggerObservingScreen observer = CurrentScreen as IDataLoggerObservingScreen;
            if (observer != null)
            {
                if (observer.ExpectsUIThreadSynchronisation)
                {
                    TerminalShell.RunInUIThread(() => observer.OnDataChanged(packet.ObjectId, packet.ParameterName, packet.Data, subscriptionTopic));
                }
                else
                {
                    observer.OnDataChanged(packet.ObjectId, packet.ParameterName, packet.Data, subscriptionTopic);
                }
            }
        }

        private void NotifyBulkyProxies(DataLoggingPacket packet)
        {
            // Listed once so that both passes use the same snapshot. If any proxy is concerned
            // with the packet's object, every proxy is marked dirty, not just the concerned one.
            var arms = BulkyProxies.ToList();
            if (arms.Any(proxy => proxy.IsConcerned(packet.ObjectId)))
            {
                arms.ForEach(proxy => proxy.IsDirty = true);
            }
        }

        /// <summary>
        /// Subscription handler for temperature events.
        /// </summary>
        /// <param name="data">The data.</param>
        private void HandleTemperaturesChanged(object data)
        {
            // The subscription delivers an object; anything other than a DataLoggingPacket throws
            // InvalidCastException here.
            var packet = (DataLoggingPacket)data;
            NotifyDataLoggerObserver(packet, SubscriptionTopic.Temperatures);
        }

        /// <summary>
        /// Subscription handler for counter events.
        /// </summary>
        /// <param name="data">The data.</param>
        private void HandleCountersChanged(object data)
        {
            var packet = (DataLoggingPacket)data;
            NotifyDataLoggerObserver(packet, SubscriptionTopic.UsageData);
        }

        /// <summary>
        /// Subscription handler for state events.
        /// </summary>
        /// <param name="data">The data.</param>
        private void HandleStatesChanged(object data)
        {
            var packet = (DataLoggingPacket)data;
            // The proxies are marked dirty before the screen is notified, so a screen that reads
            // them sees them flagged.
            NotifyBulkyProxies(packet);
            NotifyDataLoggerObserver(packet, SubscriptionTopic.States);
        }

        /// <summary>
        /// Subscription handler for signal events.
        /// </summary>
        /// <param name="data">The data.</param>
        private void HandleSignalsChanged(object data)
        {
            var packet = (DataLoggingPacket)data;
            NotifyDataLoggerObserver(packet, SubscriptionTopic.Signals);
        }

        /// <summary>
        /// Subscription handler for axis position events.
        /// </summary>
        /// <param name="data">The data.</param>
        private void HandleAxisPositionsChanged(object data)
        {
            var packet = (DataLoggingPacket)data;
            NotifyDataLoggerObserver(packet, SubscriptionTopic.AxisPositions);
        }

        /// <summary>
        /// Temporarily deactivate idle drift (e.g. for teaching purpose).
        /// </summary>
        public void StopIdleDrift()
        {
            // Stops every idle drift that is currently running on the bound machine.
            MachineServices.IdleDriftService.StopAllCurrentlyRunningIdleDrifts();
        }

        /// <summary>
        /// Try to acquire Service Lock on base of platform prerequisites.
        /// </summary>
        /// <returns>True in case of acquisition success.</returns>
        public bool TryActivateServiceLock()
        {
            // Returns false without calling the service when the lock is not available; exceptions
            // from the activation itself reach the caller.
            if (!CheckServiceLockAvailable())
            {
                return false;
            }

            MachineServices.ServiceLockService.ActivateServiceLock(ClientId);
            return true;
        }

        /// <summary>
        /// Releases a service lock explicitely.
        /// </summary>
        public void ReleaseServiceLock()
        {
            MachineServices.ServiceLockService.ReleaseServiceLock(ClientId);
        }

        /// <summary>
        /// Gets flag indicating whether service lock can be activated based on platform prerequisites.
        /// </summary>
        /// <returns></returns>
        public bool CheckServiceLockAvailable()
        {
            return MachineServices.ServiceLockService.CheckServiceLockAvailable(ClientId);
        }

        /// <summary>
        /// Gets flag indicating whether machine is in service lock mode.
        /// </summary>
        public bool IsInServiceLockMode
        {
            // Reads MachineState under its lock; before any state has been received, MachineState
            // is null and this throws NullReferenceException.
            get { return MachineState.OperationState == MachineOperationState.ServiceLocked; }
        }

        internal class MachineResources
        {
            #region Private members

            private static readonly Logger logger = LogManager.GetLogger(typeof(MachineResources).FullName);

            #endregion

            internal MachineResources(IMachineDataService dataService)
            {
                if (dataService == null)
                {
                    throw new ArgumentNullException("dataService");
                }

                try
                {
                    // Each object with the IRobotArm capability is classified by its
                    // Identification parameter. Values other than LeftHead and RightHead are
                    // ignored, and a later arm with the same value replaces an earlier one.
                    foreach (var robotArmReference in dataService.GetMachineObjects(MachineObjectReference.FromCapability("IRobotArm"), ParameterFragment.MemoryRead))
                    {
                        var identification = (RobotResourceIdentifier)robotArmReference.GetParameter<int>("Identification").Value;
                        if (identification == RobotResourceIdentifier.LeftHead)
                        {
                            LeftRobotArm = robotArmReference.GetReference();
                        }
                        else if (identification == RobotResourceIdentifier.RightHead)
                        {
                            RightRobotArm = robotArmReference.GetReference();
                        }
                    }
                }
                catch (PalException e)
                {
                    // After a PalException, the arms found so far are kept, and the rest stay
                    // null, so HasLeftRobotArm or HasRightRobotArm reports false.
                    logger.ErrorException("Error while getting robot arm reference: ", e);
                }
            }

            #region IMachineResources members

            internal bool HasLeftRobotArm
            {
                get { return LeftRobotArm != null; }
            }

            internal bool HasRightRobotArm
            {
                get { return RightRobotArm != null; }
            }

            /// <summary>
            /// Used to indicate whether the  machine is a dual head system.
            /// </summary>
            internal bool IsDualHeadRobot
            {
                // True only when both a left and a right arm were found.
                get { return HasLeftRobotArm && HasRightRobotArm; }
            }

            internal MachineObjectReference LeftRobotArm { get; private set; }

            internal MachineObjectReference RightRobotArm { get; private set; }

            #endregion
        }

        /// <summary>
        ///  The class encapsulates a background worker that is invoking robot activities in a thread.
        /// </summary>
        internal class TerminalActivityExecutor
        {
            #region Private members

            private readonly ActivityTaskScheduler worker;
            private readonly CancellationTokenSource cancellationSource = new CancellationTokenSource();
            private readonly TerminalController controller;
            private readonly RobotResourceIdentifier robotResource;

            private static readonly Logger logger = LogManager.GetLogger(typeof(TerminalActivityExecutor).FullName);

            #endregion

            internal TerminalActivityExecutor(TerminalController controller, IRobotArmModel robotArmModel)
            {
                if (controller == null)
                {
                    throw new ArgumentNullException("controller");
                }

                // No arm model gives resource None; otherwise a left arm gives LeftHead and any
                // other arm gives RightHead. The same value is locked and unlocked for each batch.
                robotResource = robotArmModel == null ? RobotResourceIdentifier.None : robotArmModel.IsLeftArm ? RobotResourceIdentifier.LeftHead : RobotResourceIdentifier.RightHead;
                this.controller = controller;
                // The scheduler uses the services bound when the executor is created, so a rebind
                // needs new executors, and UpdateMachineServiceBinding creates them.
                this.worker = new ActivityTaskScheduler(this.controller.MachineServices, robotResource);
            }

            internal event EventHandler<ActivitiesFinishedEventArgs> ActivityCompleted;

            /// <summary>
            /// Aborts currently running tasks.
            /// </summary>
            internal void AbortTasks()
            {
               this.worker.Abort();
            }

            /// <summary>
            /// Used to control whether this client is enabled for runtime operation.
            /// </summary>
            internal bool Enabled
            {
                get
                {
                    return this.worker.Enabled;
                }
                set
                {
                    this.worker.Enabled = value;
                }
            }

            /// <summary>
            /// Gets a value indicating if activities are being executed.
            /// </summary>
            internal bool IsRunningActivities
            {
                get { return this.worker.IsBusy; }
            }

            /// <summary>
            /// Runs the specified activities.
            /// </summary>
            /// <param name="activities">The activities to be executed.</param>
            /// <param name="errorBehaviour">Indicates how errors are to be displayed.</param>
            /// <returns>True in case of success, otherwise; false</returns>
            internal bool Run(IEnumerable<IActivityData> activities, RuntimeErrorBehaviour errorBehaviour)
            {
                if (activities == null)
                {
                    throw new ArgumentNullException("activities");
                }

                return RunInternal(activities, errorBehaviour);
            }

            internal bool Run(IActivityData activity, RuntimeErrorBehaviour errorBehaviour)
            {
                if (activity == null)
                {
                    throw new ArgumentNullException("activity");
                }

                return RunInternal(new[] { activity }, errorBehaviour);
            }

            private bool RunInternal(IEnumerable<IActivityData> activities, RuntimeErrorBehaviour errorBehaviour)
            {
                // The activities are materialized once. An empty batch reports success without
                // locking or starting anything.
                var batch = activities.ToArray();
                if (batch.Length == 0)
                {
                    return true;
                }

                // When the robot resource is locked elsewhere, false is returned and nothing is
                // started. When it succeeds, the lock stays held until CompleteBatch runs in the
                // continuation.
                if (controller.locking.LockRoboterResource(robotResource))
                {
                    // The session is opened before the task is scheduled and closed in
                    // CompleteBatch.
                    this.worker.StartSession("Terminal Utility Task");
                    RunAll(batch,errorBehaviour);
                    return true;
                }

                return false;
            }

            private void RunAll(IEnumerable<IActivityData> activities, RuntimeErrorBehaviour errorBehaviour)
            {
                var batchCancellation = new CancellationTokenSource();
                CancellationTokenSource.CreateLinkedTokenSource(this.cancellationSource.Token, batchCancellation.Token);
                // On success, listeners are told before the session ends and the lock is released.
                // On failure, the batch token is cancelled, the error is reported with the
                // activities from the task's AsyncState, and then the batch is completed.
                var continuation = new Continuation
                {
                    OnSucceed = task =>
                    {
                        OnActivitiesCompleted(activities);
                        CompleteBatch();
                    },
                    OnFail = task =>
                    {
                        batchCancellation.Cancel();
                        HandleError(errorBehaviour, (IActivityData[])task.AsyncState, task.Exception);
                        CompleteBatch();
                    }
                };

                // Captures the caller's synchronization context, so Run must be called from the UI
                // thread; without one, FromCurrentSynchronizationContext throws
                // InvalidOperationException.
                TaskScheduler syncWithUIThread = TaskScheduler.FromCurrentSynchronizationContext();

                Task task = ActivityTaskScheduler.CreateActivityTask(activities);
                task.ContinueWith(continuation, syncWithUIThread);
                // The task runs on this executor's scheduler, and its continuation runs on the
                // captured UI scheduler.
                task.Start(this.worker);
            }

            private void CompleteBatch()
            {
                try
                {
                    this.worker.EndSession();
                }
                finally
                {
                    // Unlocking in finally releases the robot resource even if ending the session
                    // throws.
                    controller.locking.UnlockRoboterResource(robotResource);
                }
            }

            private void OnActivitiesCompleted(IEnumerable<IActivityData> activitiesData)
            {
                if (this.ActivityCompleted != null)
                {
                    this.ActivityCompleted(this, new ActivitiesFinishedEventArgs(activitiesData));
                }
            }

            private void HandleError(RuntimeErrorBehaviour errorBehaviour, IEnumerable<IActivityData> activities, Exception exception)
            {
                // Every failure is logged; exceptions that are not PalException stop after logging
                // and show nothing to the user.
                logger.Error(CultureInfo.InvariantCulture, "Error while running Activities {0}: {1}", string.Join(", ", activities.Select(a => a.ToString()).ToArray()), exception.Message);
                var palException = exception as PalException;
                if (palException == null)
                {
                    return;
                }

                // When both flags are set, the status line wins and the message box is skipped.
                // Localized exceptions pass their own error code and key; all others use code 0
                // with a generic key.
                if ((errorBehaviour & RuntimeErrorBehaviour.OnErrorShowStatusMessage) == RuntimeErrorBehaviour.OnErrorShowStatusMessage)
                {
                    if (palException.IsLocalized())
                    {
                        controller.ShowErrorMessage(palException.ErrorCodeId, new StatusMessage(palException.LocalizationKey, palException.Message, palException.LocalizationArguments.ToArray()));
                    }
                    else
                    {
                        controller.ShowErrorMessage(0, new StatusMessage("ActivityExecution_General", "Internal error while running Activity."));
                    }

                    return;
                }

                // The message box text comes from the exception's localization key and arguments,
                // or from the generic activity-execution message when the exception is not
                // localized.
                if ((errorBehaviour & RuntimeErrorBehaviour.OnErrorShowMessageBox) == RuntimeErrorBehaviour.OnErrorShowMessageBox)
                {
                    string displayedMessage;
                    if (palException.IsLocalized())
                    {
                        displayedMessage = ModelTranslations.FormatMessage(palException.LocalizationKey, palException.LocalizationArguments);
                    }
                    else
                    {
                        displayedMessage = ModelTranslations.FormatMessage(MessagesKeys.ActivityExecution_General);
                    }

                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, displayedMessage);
                }
            }
        }
    }
}
