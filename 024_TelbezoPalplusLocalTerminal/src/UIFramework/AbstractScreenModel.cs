using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telbezo.Palplus.PalPlusApi.Task;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Provides the base class for PalPlus screen logic.
    /// </summary>
    public abstract class AbstractScreenModel : IScreenModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Holds an instance of the parent shell controller.
        /// </summary>
        private ControllerBase controller;

        /// <summary>
        /// Holds an instance of the default action.
        /// </summary>
        private IUserAction defaultAction;

        /// <summary>
        /// Holds an instance of the screen menu builder.
        /// </summary>
        private IScreenMenuBuilder screenMenuBuilder;

        /// <summary>
        /// True if the view was loaded into the shell and activated durign the last view load.
        /// </summary>
        private bool wasActivated;

        #region IScreenModel Members

        public abstract string StatusText { get; }

        public abstract CancellationToken CancellationToken { get; }

        public abstract void HandleCancelEditingRequested();

        public abstract void HandleBackButtonPressed();

        public abstract void HandleHomeButtonPressed();

        public abstract void HandleStopButtonPressed();

        public abstract IUserAction BackUserAction { get; }

        public abstract IUserAction HomeUserAction { get; }

        public abstract IUserAction CancelEditingUserAction { get; }

        public abstract IUserAction StopUserAction { get; }

        #endregion IScreenModel Members

        #region IScreenModel Members

        /// <summary>
        /// Handles the function button combination reported by the screen view.
        /// </summary>
        public abstract void HandleBothFunctionButtonsPressed();

        /// <summary>
        /// Invoked whenever a different controller is bound to this screen.
        /// </summary>
        /// <param name="oldController">The old controller.</param>
        /// <param name="newController">The new controller.</param>
        protected abstract void BindController(ControllerBase oldController, ControllerBase newController);

        #endregion IScreenModel Members

        #region IScreenModel2 Members

        /// <summary>
        /// Holds an instance of the default user action.
        /// </summary>
        /// <returns>The user action that is the default action (can be null).</returns>
        public virtual IUserAction DefaultUserAction
        {
            get { return this.defaultAction; }

            protected set
            {
                // The change check means assigning the same action again raises no ActionsChanged.
                if (this.defaultAction != value)
                {
                    this.defaultAction = value;
                    this.OnActionsChanged(ScreenEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Provides global key event handling for controls on the screen.
        /// </summary>
        public event KeyEventHandler GlobalKeyPressed;

        #endregion IScreenModel2 Members

        #region IScreenModel Members

        public event EventHandler<UserActionFiredEventArgs> UserActionFired;

        public event EventHandler<ScreenEventArgs> ScreenShown;

        public event EventHandler<ScreenEventArgs> ScreenCreated;

        public event EventHandler<ScreenEventArgs> ScreenActivated;

        public event EventHandler<ScreenEventArgs> ScreenDeactivated;

        public event EventHandler<ScreenEventArgs> ScreenChanged;

        /// <summary>
        /// Raises the event ActionsChanged.
        /// </summary>
        /// <param name="args"></param>
        internal protected void OnActionsChanged(ScreenEventArgs args)
        {
            // There is no handler once Dispose(true) has cleared the event, so this raises nothing
            // after disposal.
            if (this.ActionsChanged != null)
            {
                ActionsChanged(this, args);
            }
        }

        /// <summary>
        /// Occurs when the actions declared by a screen change.
        /// </summary>
        public event EventHandler<ScreenEventArgs> ActionsChanged;

        public void Activate()
        {
            this.Activate(null);
        }

        public void Show()
        {
            if (ScreenShown != null)
            {
                // This passes false if Show runs before the first Activate, and true after any
                // earlier activation.
                ScreenShown(this, new ScreenEventArgs(this.wasActivated, null));
            }
        }

        /// <summary>
        /// Activates the screen that is assigned to this model.
        /// </summary>
        /// <param name="result">The result, this screen retrieved.</param>
        public void Activate(IScreenResult result)
        {
            // ScreenCreated fires only on the first Activate in the model's lifetime. Deactivate
            // never resets wasActivated, so later activations skip it.
            if (!this.wasActivated && ScreenCreated != null)
            {
                ScreenCreated(this, ScreenEventArgs.Empty);
            }

            if (ScreenActivated != null)
            {
                // wasActivated is read before it is set below, so handlers see false on the first
                // activation and true on every later one.
                ScreenActivated(this, new ScreenEventArgs(this.wasActivated, result));
            }

            // This must stay after both events. Setting it earlier would make the first activation
            // look like a repeat and suppress ScreenCreated.
            this.wasActivated = true;
        }

        /// <summary>
        /// Deactivates the screen that is assigned to this model. This informs
        /// the view and other observers (who are subscribed to the appropriate events) 
        /// that this model is currently deactivated.
        /// </summary>
        public void Deactivate()
        {
            if (ScreenDeactivated != null)
            {
                // Deactivation leaves wasActivated set, so a later Activate counts as a
                // reactivation.
                ScreenDeactivated(this, new ScreenEventArgs(this.wasActivated, null));
            }
        }

        /// <summary>
        /// Processes the key data for this key, returns true if the key is handled.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public bool ProcessKeys(Keys keys)
        {
            // All subscribers share one args instance whose Handled starts false. The last value
            // written wins. With no subscribers the key is reported as unhandled.
            KeyEventArgs args = new KeyEventArgs(keys);

            if (GlobalKeyPressed != null)
            {
                GlobalKeyPressed(this, args);
            }

            return args.Handled;
        }

        /// <summary>
        /// Holds the screen results. This can be null, if the screen
        /// has not assigned any screen result. If this is the case
        /// any activation of the screen will discard the set result
        /// like a new result was set (in this case null).
        /// </summary>
        public virtual IScreenResult ScreenResult
        {
            // The base model never supplies a result. Subclasses override this to return one.
            get { return null; }
        }

        /// <summary>
        /// Gets or sets the screen menu builder. If the builder is not set. The 
        /// <see cref="DefaultScreenMenuBuilder"/> will be created.
        /// </summary>
        public IScreenMenuBuilder ScreenMenuBuilder
        {
            get
            {
                // The default builder is created lazily on first read. Assigning null makes the
                // next read create a fresh default builder.
                if (this.screenMenuBuilder == null)
                {
                    this.screenMenuBuilder = new DefaultScreenMenuBuilder(this);
                }

                return this.screenMenuBuilder;
            }
            set { this.screenMenuBuilder = value; }
        }

        /// <summary>
        /// Gets a collection of actions, that are active on this screen.
        /// </summary>
        public virtual IEnumerable<IUserAction> UserActions
        {
            // Each read returns a new empty list, so changes to it do not persist.
            get { return new List<IUserAction>(); }
        }

        /// <summary>
        /// The controller for this screen.
        /// </summary>
        public ControllerBase Controller
        {
            get { return controller; }
            set
            {
                // Unlike DefaultUserAction, this has no change check. Assigning the same
                // controller still calls BindController, with old and new equal.
                ControllerBase oldController = this.controller;
                controller = value;
                this.BindController(oldController, value);
            }
        }

        #endregion IScreenModel Members

        /// <summary>
        /// When overwritten in an inheriting class, it is expecte to call one of the possible events.
        /// </summary>
        /// <param name="args">The event args, that should be attached to this screen.</param>
        public virtual void HandleSystemAlarmChanged(object sender, EventArgs args)
        {
            // do nothing here
        }

        /// <summary>
        /// Informs the screen that the storage device state was changed.
        /// </summary>
        /// <param name="state">The state of the storage device.</param>
        public virtual void UpdateStorageDeviceState(bool state)
        {
            // do nothing here
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region OnXXXX methods calling OnUserActionFired

        /// <summary>
        /// This raises PropertyChanged for the given property name.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// This raises UserActionFired with the given action name.
        /// </summary>
        protected void OnUserActionFired(string userAction)
        {
            if (UserActionFired != null)
            {
                UserActionFired(this, new UserActionFiredEventArgs(userAction));
            }
        }

        /// <summary>
        /// Signals that the screen was changed and need to be repainted.
        /// </summary>
        /// <param name="args">The screen event args.</param>
        public void OnScreenChanged(ScreenEventArgs args)
        {
            // Handlers are expected to repaint the screen.
            if (this.ScreenChanged != null)
            {
                ScreenChanged(this, args);
            }
        }

        #endregion OnXXXX methods calling OnUserActionFired

        #region helpers

        /// <summary>
        /// Gets a value indicating whether this screen model is the current screen model.
        /// If Dispose was called a value of 'false' will be returned.
        /// </summary>
        protected bool IsActive
        {
            get
            {
                // A disposed model is never active, even if the controller still lists it as
                // current.
                if (disposed)
                {
                    return false;
                }

                ControllerBase ctrl = this.Controller;
                // The check compares by reference against the controller's current screen. A model
                // without a controller is never active.
                return ctrl != null && ctrl.CurrentScreen == this;
            }
        }

        /// <summary>
        /// Executes the action of the given <see cref="IUserAction"/>.
        /// </summary>
        /// <param name="userAction"></param>
        public void ExecuteUserAction(IUserAction userAction)
        {
            if (userAction == null)
            {
                // A null action is an error, but a missing controller makes the call a silent
                // no-op.
                throw new ArgumentNullException("userAction");
            }

            ControllerBase controller = this.Controller;
            if (controller != null)
            {
                controller.ExecuteUserAction(userAction);
            }
        }

        #endregion helpers

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;

        protected bool IsDisposed
        {
            get { return this.disposed; }
        }

        /// <summary>
        /// When overwritten in an inheriting class, performs cleanup actions.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Handler lists are cleared only on the disposing path. The finalizer path leaves
            // managed delegates untouched.
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.ActionsChanged = null;
                    this.GlobalKeyPressed = null;
                    this.PropertyChanged = null;
                    this.ScreenActivated = null;
                    this.ScreenChanged = null;
                    this.ScreenCreated = null;
                    this.ScreenDeactivated = null;
                    this.ScreenShown = null;
                    this.UserActionFired = null;
                }
            }

            // The flag is set on both paths, so a repeated Dispose does nothing.
            this.disposed = true;
        }

        ~AbstractScreenModel()
        {
            // Only the non-disposing path runs here, so managed event lists are not touched from
            // the finalizer.
            this.Dispose(false);
        }

        #endregion IDisposable Members
    }
}
