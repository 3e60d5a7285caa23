namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Telbezo.Palplus.PalPlusApi.Task;


    /// <summary>
    /// defines an interface that a screen model type implements
    /// </summary>
    public interface IScreenModel : INotifyPropertyChanged, System.IDisposable
    {
        #region events

        /// <summary>
        /// Screen lifecycle events; ScreenShown, ScreenActivated and ScreenDeactivated follow Show,
        /// Activate and Deactivate.
        /// </summary>
        event System.EventHandler<ScreenEventArgs> ScreenShown;

        event System.EventHandler<ScreenEventArgs> ScreenActivated;

        /// <summary>
        /// Raised when a user action on this screen fires.
        /// </summary>
        event System.EventHandler<UserActionFiredEventArgs> UserActionFired;

        event System.EventHandler<ScreenEventArgs> ScreenDeactivated;

        /// <summary>
        /// gets called when a screen changes
        /// </summary>
        event System.EventHandler<ScreenEventArgs> ScreenChanged;

        /// <summary>
        /// gets called when the screen changes the set of actions
        /// </summary>
        event System.EventHandler<ScreenEventArgs> ActionsChanged;

        /// <summary>
        /// Key presses seen on this screen.
        /// </summary>
        event KeyEventHandler GlobalKeyPressed;

        #endregion


        #region properties

        /// <summary>
        /// Text for the shell's status line.
        /// </summary>
        string StatusText { get;}

        /// <summary>
        /// Actions bound to the fixed Back, Home, cancel editing and Stop controls.
        /// </summary>
        IUserAction BackUserAction { get;}

        IUserAction HomeUserAction { get;}

        IUserAction CancelEditingUserAction { get;}

        IUserAction StopUserAction { get;}

        #endregion


        #region methods

        /// <summary>
        /// the screen does its local initialization
        /// </summary>
        void Show();

        /// <summary>
        /// the screen is going to be activated
        /// </summary>
        /// <param name="result"></param>
        void Activate(IScreenResult result);

        /// <summary>
        /// the screen disables and prepares the screen suspension
        /// </summary>
        void Deactivate();

        #endregion


        /// <summary>
        /// Controller that drives this screen.
        /// </summary>
        ControllerBase Controller { get; set; }


        #region screen functions

        /// <summary>
        /// Handlers for the fixed hardware and menu buttons.
        /// </summary>
        void HandleBackButtonPressed();

        void HandleHomeButtonPressed();

        void HandleStopButtonPressed();

        void HandleCancelEditingRequested();

        void ExecuteUserAction(IUserAction userAction);

        /// <summary>
        /// Raised when both function buttons are held at once.
        /// </summary>
        void HandleBothFunctionButtonsPressed();

        /// <summary>
        /// Signature matches an event handler so it can subscribe to system alarm changes directly.
        /// </summary>
        void HandleSystemAlarmChanged(object sender, System.EventArgs args);

        /// <summary>
        /// Reports whether an external storage device is attached.
        /// </summary>
        void UpdateStorageDeviceState(bool attached);

        /// <summary>
        /// the screen processes key input
        /// </summary>
        /// <param name="keys"></param>
        /// <returns>true the screen has handled the keys and shall have them exluded
        /// from the further workout (i.e. do not forward STOP or BACK key to scheduler)
        /// </returns>
        bool ProcessKeys(System.Windows.Forms.Keys keys);
        #endregion
        #region update actions


        /// <summary>
        /// Actions the screen offers right now; ActionsChanged is raised when this set changes.
        /// </summary>
        IEnumerable<IUserAction> UserActions { get; }


        /// <summary>
        /// Action run when the default key is pressed.
        /// </summary>
        IUserAction DefaultUserAction { get; }

        #endregion


        /// <summary>
        /// Result this screen produces; Activate receives such a result.
        /// </summary>
        IScreenResult ScreenResult
        {
            get;
        }

        /// <summary>
        /// Builds this screen's actions menu.
        /// </summary>
        IScreenMenuBuilder ScreenMenuBuilder
        {
            get;
        }

        /// <summary>
        /// gets the cancellation token given by the terminal controller
        /// </summary>
        CancellationToken CancellationToken { get;}
    }
}
