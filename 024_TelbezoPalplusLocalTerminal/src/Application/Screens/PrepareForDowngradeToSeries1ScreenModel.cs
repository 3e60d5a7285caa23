/*
 * Shows a confirmation screen that, once a storage device is present, runs the maintenance
 * service's downgrade preparation as a long-running task. IsDowngradeRunning tracks that task:
 * while it is set, the Start and Exit actions and the back, home and both-function-button handlers
 * are blocked. On failure the texts are restored and the flag cleared. On success only the Start
 * action stays listed and the default action is cleared; outside Windows CE the controller is also
 * deactivated and termination is requested. A separate key object lets a device insertion close
 * exactly the "insert USB" dialog.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// This screen is shown as confirmation on the downgrade-activity
    /// </summary>
    public class PrepareForDowngradeToSeries1ScreenModel : ApplicationScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(PrepareForDowngradeToSeries1ScreenModel).FullName);
        private bool isDowngradeRunning;

        /// <summary>
        /// Both texts start from resources and are pushed to the view by HandleScreenShown.
        /// </summary>
        private string instructionText = TerminalResources.InfoText_PrepareForDowngradeToSeries1;
        private string helpText = TerminalResources.HelpText_PrepareForDowngradeToSeries1;
        /// <summary>
        /// Used only as an identity key: the missing-device dialog is opened with it and
        /// UpdateStorageDeviceState closes it by the same key.
        /// </summary>
        private readonly object usbInsertDialog = new object();
        /// <summary>
        /// Holds only the Exit action until a successful downgrade swaps it for the Start action.
        /// </summary>
        private List<IUserAction> userActions = new List<IUserAction>();

        #region IApplicationScreenModel implementation

        /// <summary>
        /// Initializes the screen
        /// </summary>
        public PrepareForDowngradeToSeries1ScreenModel()
        {
            InitializeInternal();
        }

        private void InitializeInternal()
        {
            // Start is not in the listed actions; it is reached as DefaultUserAction, and it is
            // blocked while a downgrade runs.
            DowngradeAction = new GenericUserAction
            {
                Name = "Start",
                Text = TerminalResources.MenuItem_Start,
                ActionMethod = Downgrade,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => !IsDowngradeRunning
            };

            // Exit also requires CanExitScreen from the base class.
            ExitScreenUserAction = new GenericUserAction
            {
                Name = "Exit",
                Text = TerminalResources.MenuItem_Exit,
                ActionMethod = () => HandleBackButtonPressed(),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => CanExitScreen && !IsDowngradeRunning
            };

            DefaultUserAction = DowngradeAction;

            userActions = new List<IUserAction> { ExitScreenUserAction };
        }

        /// <summary>
        /// Gets status text
        /// </summary>
        public override string StatusText
        {
            get { return TerminalResources.StatusText_PrepareForDowngradeToSeries1; }
        }

        /// <summary>
        /// Gets the help text, which is shown in the contents area of the screen (if it is shown)
        /// </summary>
        public string HelpText
        {
            get { return helpText; }
            protected set
            {
                // A null current value always takes the new value and notifies. For example, going
                // from "a" to null notifies because "a".Equals(null) is false.
                if ((helpText == null) || (!helpText.Equals(value)))
                {
                    helpText = value;
                    OnPropertyChanged(HelpTextChanged);
                }
            }
        }

        /// <summary>
        /// Gets the instruction text, which is shown in the header area of the screen.
        /// </summary>
        public string InstructionText
        {
            get { return instructionText; }
            protected set
            {
                // Same change check as HelpText, using the misspelled IntstructionTextChanged key
                // that the view listens for.
                if (instructionText == null || !instructionText.Equals(value))
                {
                    instructionText = value;
                    OnPropertyChanged(IntstructionTextChanged);
                }
            }
        }

        /// <summary>
        /// Gets the DowngradeAction
        /// </summary>
        public IUserAction DowngradeAction { get; private set; }

        /// <summary>
        /// Gets the Screen exit action
        /// </summary>
        public IUserAction ExitScreenUserAction { get; private set; }

        /// <summary>
        /// Gets the user actions
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        #endregion

        /// <summary>
        /// Gets whether the downgrade is running
        /// </summary>
        public bool IsDowngradeRunning
        {
            get { return isDowngradeRunning; }
            protected set
            {
                // Notifies on every set, even an unchanged value, so the executable states of
                // Start and Exit are re-evaluated.
                isDowngradeRunning = value;
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Confirm screen operation
        /// </summary>
        public void Downgrade()
        {
            // Without a device, the keyed dialog is shown and nothing else happens; the flag stays
            // false, so Start can be pressed again.
            if (!Controller.StorageDevicePresent)
            {
                ScreenHelper.ShowInfoDialog(usbInsertDialog, Controller.TerminalShell, TerminalResources.DialogTitle_PrepareForDowngradeToSeries1, ModelTranslations.FormatMessage(MessagesKeys.MessageDowngradeToSeries1NoUsbDevice));
                return;
            }

            // The reboot notice is shown before the task is created or the flag is set.
            ScreenHelper.ShowInfoDialog(Controller.TerminalShell, TerminalResources.DialogTitle_PrepareForDowngradeToSeries1, ModelTranslations.FormatMessage(MessagesKeys.MessageDowngradeToSeries1Reboot));

            // Set before the task exists so that navigation and both actions are blocked from this
            // point on.
            IsDowngradeRunning = true;

            TaskScheduler guiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Created unstarted with the LongRunning option; the continuation is attached before
            // Start is called.
            Task task = new Task(() => Controller.MachineServices.MaintenanceService.PrepareSystemForDowngradeToSeries1(), null, TaskCreationOptions.LongRunning);

            task.ContinueWith(new Continuation
            {
                OnFail = t =>
                {
                    // Logs the error, shows a dialog, then restores both texts and clears the flag
                    // so the user can retry or exit.
                    logger.ErrorException("Error while downgrading: ", t.Exception);
                    ScreenHelper.ShowErrorDialog(Controller.TerminalShell, TerminalResources.DialogTitle_PrepareForDowngradeToSeries1, ModelTranslations.FormatMessage(MessagesKeys.MessageDowngradeToSeries1Failed));
                    InstructionText = TerminalResources.InfoText_PrepareForDowngradeToSeries1;
                    HelpText = TerminalResources.HelpText_PrepareForDowngradeToSeries1;
                    IsDowngradeRunning = false;
                },
                OnSucceed = t =>
                {
                    // Exit is removed from the list, so after success the only way out is whatever
                    // the shutdown below does.
                    userActions = new List<IUserAction> { DowngradeAction };
                    DefaultUserAction = null;
                    IsDowngradeRunning = false;

                    // On Windows CE the screen just stays with the flag cleared; elsewhere the
                    // controller is deactivated, termination is requested and all services are
                    // stopped.
                    if (!AppEnvironment.IsWindowsCE)
                    {
                        Controller.Deactivate();
                        AppEnvironment.RequestedTermination = TerminateState.Terminate;
                        AppEnvironment.Services.StopAll();
                    }
                }
            }, guiTaskScheduler);
            task.Start();
        }

        /// <summary>
        /// Gets called when the storage device state has changed
        /// </summary>
        /// <param name="attached">true only if the device was attached</param>
        public override void UpdateStorageDeviceState(bool attached)
        {
            if (attached)
            {
                // Only an attach closes the dialog; a detach is ignored.
                Controller.TerminalShell.CloseDialog(usbInsertDialog);
            }

        }
        /// <summary>
        /// Activation, deactivation and creation deliberately do nothing on this screen.
        /// </summary>
        protected override void HandleScreenActivated(object sender, System.EventArgs e)
        {
        }
        protected override void HandleScreenDeactivated(object sender, System.EventArgs e)
        {
        }
        protected override void HandleScreenCreated(object sender, System.EventArgs e)
        {
        }
        protected override void HandleScreenShown(object sender, System.EventArgs e)
        {
            // Re-sends both texts on every show, because the setters notify only on a change and
            // the view may not have received the initial values.
            OnPropertyChanged(HelpTextChanged);
            OnPropertyChanged(IntstructionTextChanged);
        }

        /// <summary>
        /// Called when back button is pressed
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            // Back, home and both-function-button presses are all ignored while the downgrade task
            // runs.
            if (IsDowngradeRunning)
            {
                return;
            }

            base.HandleBackButtonPressed();
        }

        /// <summary>
        /// Called when home button is pressed
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            if (IsDowngradeRunning)
            {
                return;
            }

            base.HandleHomeButtonPressed();
        }

        /// <summary>
        /// Called when both function buttons are pressed
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
            if (IsDowngradeRunning)
            {
                return;
            }

            base.HandleBothFunctionButtonsPressed();
        }

        /// <summary>
        /// Called when stop button is pressed
        /// </summary>
        public override void HandleStopButtonPressed()
        {
            // Stop is ignored in every state; the base handler is never called.
            if (IsDowngradeRunning)
            {
            }
        }

        /// <summary>
        /// InstructionText changed key, where InstructionText could be Info text or error message.
        /// </summary>
        public const string IntstructionTextChanged = "InstructionText";
        /// <summary>
        /// HelpText changed key.
        /// </summary>
        public const string HelpTextChanged = "HelpText";
    }
}
