using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi.Task;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// An abstract screen-model for presenting read-only lists
    /// </summary>
    public abstract class ReadOnlyListViewerModel : AbstractScreenModel
    {
        #region static members

        private static readonly Logger logger = LogManager.GetLogger(typeof(ReadOnlyListViewerModel).FullName);

        #endregion

        #region members

        private IUserAction _backUserAction;
        private IUserAction _homeUserAction;
        private IUserAction _stopUserAction;

        private string _infoText;

        /// <summary>
        /// The InfoText changed key.
        /// </summary>
        internal const string InfoTextChanged = "InfoText";
        
        #endregion


        /// <summary>
        /// Gets cancellationtoken. Returns None for a read only screen.
        /// </summary>
        public override CancellationToken CancellationToken
        {
            // A read-only screen has nothing to cancel.
            get { return CancellationToken.None; }
        }

        /// <summary>
        /// Gets the terminal controller
        /// </summary>
        public TerminalController Controller
        {
            // Null when the bound controller is not a TerminalController.
            get { return base.Controller as TerminalController; }
            set { base.Controller = value; }
        }

        /// <summary>
        /// Is called when controller changes
        /// </summary>
        protected override void BindController(ControllerBase oldController, ControllerBase newController)
        {
            // Rebinding the same controller is a no-op, so handlers are not subscribed twice.
            if (oldController == newController)
            {
                return;
            }

            // When switching between two controllers this subscribes and then unsubscribes once,
            // which leaves exactly one subscription per event. The three actions are recreated on
            // every new binding.
            if (newController != null)
            {
                ScreenActivated += HandleScreenActivated;
                ScreenShown += HandleScreenShown;

                _backUserAction = new GenericUserAction("Back", "Back", HandleBackButtonPressed);
                _homeUserAction = new GenericUserAction("Home", "Home", HandleHomeButtonPressed);
                _stopUserAction = new GenericUserAction("Stop", "Stop", HandleStopButtonPressed);
            }

            // Unbinding with a null new controller removes the handlers but keeps the existing
            // actions.
            if (oldController != null)
            {
                ScreenActivated -= HandleScreenActivated;
                ScreenShown -= HandleScreenShown;
            }
        }

        /// <summary>
        /// Gets the info text
        /// </summary>
        public string InfoText
        {
            // Never returns null. Assigning empty text over a stored null still raises the change
            // event, even though the getter's result stays the same.
            get { return _infoText ?? String.Empty; }
            set
            {
                if (_infoText != value)
                {
                    _infoText = value;
                    OnPropertyChanged(InfoTextChanged);
                }
            }
        }


        ///<summary>
        /// Gets the appropriate user action for going to the previous screen
        /// </summary>
        public override IUserAction BackUserAction
        {
            get { return _backUserAction;  }
        }

        public override IUserAction HomeUserAction
        {
            get { return _homeUserAction; }
        }

        public override IUserAction CancelEditingUserAction
        {
            // Read-only lists have no editing, so there is no cancel-editing action.
            get { return null; }
        }

        public override IUserAction StopUserAction
        {
            get { return _stopUserAction; }
        }



        /// <summary>
        /// Reloads the list model
        /// </summary>
        /// <remarks>For example used for rebuilding the list after a new entry has been added or reloading the List model after returning from a screen, that has changed some entries</remarks>
        public void Reload()
        {
            // Only PalException is caught and logged, and the list keeps whatever LoadEntries left
            // behind. Other exceptions propagate.
            try
            {
                this.LoadEntries();
            }
            catch (PalException palException)
            {
                logger.ErrorException("Reload Failed: ", palException);
            }
        }

        /// <summary>
        /// Is called when screen is activated.
        /// </summary>
        protected virtual void HandleScreenActivated(object sender, ScreenEventArgs e)
        {
            // Entries load on first activation only. A reactivated screen keeps its entries unless
            // Reload is called explicitly.
            if (!e.IsReactivated)
            {
                Reload();
            }
        }

        /// <summary>
        /// Fills the underlying list of entries
        /// </summary>
        protected virtual void LoadEntries()
        {
        }

        /// <summary>
        /// Is called when screen is shown
        /// </summary>
        protected abstract void HandleScreenShown(object sender, EventArgs e);

        /// <summary>
        /// Is called when back button is pressed - overriden
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            // Unlike the home and function handlers, this one expects a bound TerminalController.
            Controller.ActivatePreviousScreen();
        }

        /// <summary>
        /// Tells if the list content may be edited. Default is false, which means user cannot edit items.
        /// </summary>
        public virtual bool CanBeEdited
        {
            get
            {
                return false;
            }
            // Assignments are ignored. An editable list must override both accessors.
            set
            {
            }
        }

        /// <summary>
        /// Is called when home button is pressed - overriden
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                // Open action menus are closed before the home screen is activated.
                controller.TerminalShell.CloseActions();
                controller.ActivateHomeScreen();
            }
        }

        /// <summary>
        /// Is called when both function buttons are pressed
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                // Pressing both function buttons always opens the user-role change screen.
                GenericActivateScreenUserAction userAction = new GenericActivateScreenUserAction(controller, typeof(ChangeUserRoleScreenView), typeof(ChangeUserRoleScreenModel));
                controller.ExecuteUserAction(userAction);
            }
        }

        /// <summary>
        /// Is called when cancel editing requested
        /// </summary>
        public override void HandleCancelEditingRequested()
        {
        }

        /// <summary>
        /// Is called when stop button is pressed
        /// </summary>
        public override void HandleStopButtonPressed()
        {
        }

    }
}
