using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Main class of the terminal, available for the scripts executed in the terminal.
    /// </summary>
    public class TerminalShell : ITerminalShell, IDisposable
    {
        private bool busy;
        private bool disposed;
        private UserActivityTimer userActivityTimer;

        private AccessLevels currentAccessLevel;        
        private readonly Control form;
        private readonly Control host;
        private readonly TerminalControl terminalControl;
        private readonly LoadingControl loadingControl;
        private readonly Form loadingForm;        
        private readonly SynchronizationContext synchronizationContext;
        private IUserActionManager userActionManager;

        /// <summary>
        /// Occurs when a key is pressed.
        /// </summary>
        public event KeyEventHandler KeyDown;

        /// <summary>
        /// Occurs when a key is released.
        /// </summary>
        public event KeyEventHandler KeyUp;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="form">Container form of this Terminal.</param>
        /// <param name="host">Control to host this terminal.</param>
        public TerminalShell(Control form, Control host)
        {
            if (form == null) { throw new ArgumentNullException("form"); }
            if (host == null) { throw new ArgumentNullException("host"); }

            this.form = form;
            this.host = host;

            // UI changes requested through SynchronizationContext are marshalled to the thread
            // that owns the host control.
            synchronizationContext = new FormsSynchronizationContext(host);

            // The loading form is fixed at 100x100, borderless, topmost and kept out of the
            // taskbar, so it shows as a small overlay above every other window.
            loadingForm = new Form
                              {
                                  MaximizeBox = false,
                                  MinimizeBox = false,
                                  Size = new Size(100, 100),
                                  FormBorderStyle = FormBorderStyle.None,
                                  TopMost = true,
                                  ShowInTaskbar = false,
                                  MaximumSize = new Size(100, 100),
                                  MinimumSize = new Size(100, 100)
                              };
            loadingControl = new LoadingControl();
            loadingForm.Controls.Add(loadingControl);
            loadingControl.Location = new Point(0, 0);
            loadingControl.Dock = DockStyle.Fill;

            // The loading form is centred on the primary screen by the size of its docked control,
            // so with a 1920x1080 screen and a 100x100 control the form sits at (910, 490).
            var screenRect = Screen.PrimaryScreen.Bounds;
            loadingForm.Location = new Point(
                screenRect.Left + screenRect.Width / 2 - loadingControl.Width / 2,
                screenRect.Top + screenRect.Height / 2 - loadingControl.Height / 2
            );

            terminalControl = new TerminalControl
            {
                BackColor = SystemColors.Window,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Size = new Size(238, 295),
                TabIndex = 0,
            };
            // Anything already in the host is removed first, so the terminal control is its only
            // child and fills it.
            this.host.Controls.Clear();
            this.host.Controls.Add(terminalControl);


            // Local key events come from the container form. Global key events come from
            // KeyPreviewForm and are subscribed here, so they must be removed again in Dispose.
            form.KeyUp += HandleKeyUp;
            form.KeyDown += HandleKeyDown;

            // KeyPreviewForm events are static, so these subscriptions keep this shell reachable
            // until Dispose removes them.
            KeyPreviewForm.GlobalKeyDown += HandleGlobalKeyDown;
            KeyPreviewForm.GlobalKeyUp += HandleGlobalKeyUp;
        }

        /// <summary>
        /// Any global key press counts as user activity and pushes back the inactivity callback,
        /// but only while the timer is started.
        /// </summary>
        private void HandleGlobalKeyDown(object sender, KeyEventArgs e)
        {
            if(userActivityTimer != null && userActivityTimer.IsStarted)
            {
                userActivityTimer.Reset();
            }

            // Only F11, F3 and Snapshot are forwarded from the global hook. Other keys reach
            // subscribers through the form handlers, and forwarding them here too would raise them
            // twice.
            if (KeyDown != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.F11:
                    case Keys.F3:
                    case Keys.Snapshot:
                        // These keys are handled by the Keyboard hook, because there is a chance that they won't reach the control.
                        KeyDown(sender, e);
                        break;
                }
            }
        }
        /// <summary>
        /// This mirrors HandleGlobalKeyDown for key releases: activity is reset, and only the same
        /// three keys are forwarded.
        /// </summary>
        private void HandleGlobalKeyUp(object sender, KeyEventArgs e)
        {
            if (userActivityTimer != null && userActivityTimer.IsStarted)
            {
                userActivityTimer.Reset();
            }

            if (KeyUp != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.F11:
                    case Keys.F3:
                    case Keys.Snapshot:
                        // These keys are handled by the Keyboard hook, because there is a chance that they won't reach the control.
                        KeyUp(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// Keys that reach the form are passed straight on to the shell's subscribers.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(sender, e);
            }
        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
            {
                KeyUp(sender, e);
            }
        }

        /// <summary>
        /// Handlers are removed before the host is disposed, so no key event reaches a shell whose
        /// controls are being torn down.
        /// </summary>
        private void Dispose(bool disposing)
        {
            //Clean-up managed resources

            KeyPreviewForm.GlobalKeyDown -= HandleGlobalKeyDown;
            KeyPreviewForm.GlobalKeyUp -= HandleGlobalKeyUp;

            form.KeyUp -= HandleKeyUp;
            form.KeyDown -= HandleKeyDown;

            // The host must be disposed on its own UI thread. From any other thread the disposal
            // is queued with BeginInvoke and runs later, without waiting.
            Action hostDisposser = delegate { host.Dispose(); };

            if (host.InvokeRequired)
            {
                host.BeginInvoke(hostDisposser);
            }
            else
            {
                hostDisposser();
            }
            // The timer is disposed and the field cleared, so the global key handlers no longer
            // touch it.
            if (userActivityTimer != null)
            {
                userActivityTimer.Dispose();
                userActivityTimer = null;
            }
        }

        /// <summary>
        /// Dispose this Terminal shell.
        /// </summary>
        public void Dispose()
        {
            // A second call does nothing. The flag is set only after cleanup completes, so if
            // cleanup throws, the next call runs it again.
            if (disposed) { return; }

            Dispose(true);
            disposed = true;
        }

        /// <summary>
        /// Gets or sets the <see cref="IUserActionManager"/>
        /// </summary>
        /// <value>The <see cref="IUserActionManager"/></value>
        public IUserActionManager UserActionManager
        {
            get
            {
                return userActionManager;
            }

            // The manager is also passed to the menu bar when one exists. A menu bar created later
            // does not receive it from this setter.
            set
            {
                userActionManager = value;

                if (terminalControl.MenuBar != null)
                {
                    terminalControl.MenuBar.UserActionManager = value;
                }
            }
        }

        /// <summary>
        /// Activate this Terminal
        /// </summary>
        public void Activate()
        {

        }

        /// <summary>
        /// Deactivate this Terminal
        /// </summary>
        public void Deactivate()
        {
        }

        /// <summary>
        /// The SynchronizationContext which can be used to do modifications of the UI.
        /// </summary>
        public SynchronizationContext SynchronizationContext
        {
            get { return synchronizationContext; }
        }

        /// <summary>
        /// Show message. Doesn't wait for messages to be acknowledged by the active user.
        /// </summary>
        /// <param name="text">Text to show.</param>
        /// <param name="caption">Caption for the box.</param>
        /// <param name="messagingActions">Actions user can take on the message</param>
        /// <param name="icon">Icon to show with the message.</param>
        /// <param name="defaultAction">The index of default user action for the message</param>
        public void ShowMessage(string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
        {
            MessageDialog.Show(terminalControl, text, caption, messagingActions, icon, defaultAction, false);
        }

        /// <summary>
        /// Shows message with specified Id. Doesn't wait for messages to be acknowledged by the active user.
        /// </summary>
        /// <param name="id">Id of a new message.</param>
        /// <param name="text">Text to show.</param>
        /// <param name="caption">Caption for the box.</param>
        /// <param name="messagingActions">Actions user can take on the message</param>
        /// <param name="icon">Icon to show with the message.</param>
        /// <param name="defaultAction">The key code for default user action for the message</param>
        public void ShowMessage(object id, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
        {
            MessageDialog.Show(terminalControl, id, text, caption, messagingActions, icon, defaultAction, false);
        }

        /// <summary>
        /// Show message and wait until user responds.
        /// </summary>
        /// <param name="text">Text to show</param>
        /// <param name="caption">Caption for the box.</param>
        /// <param name="messagingActions">Messaging actions that will be shown as buttons.</param>
        /// <param name="icon">Icon to show with the messagingActions.</param>
        /// <param name="defaultAction">The index of default user action for the message</param>
        /// <returns>User response</returns>
        public MessageAction ShowMessageDialog(string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
        {
            return MessageDialog.Show(terminalControl, text, caption, messagingActions, icon, defaultAction, true);
        }

        /// <summary>
        /// Shows message with specified Id and waits for user response.
        /// </summary>
        /// <param name="id">Id of a new message.</param>
        /// <param name="text">Text to show</param>
        /// <param name="caption">Caption for the box.</param>
        /// <param name="messagingActions">Messaging actions that will be shown as buttons.</param>
        /// <param name="icon">Icon to show with the messagingActions.</param>
        /// <param name="defaultAction">The key code for default user action for the message</param>
        /// <returns>User response</returns>
        public MessageAction ShowMessageDialog(object id, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
        {
            return MessageDialog.Show(terminalControl, id, text, caption, messagingActions, icon, defaultAction, true);
        }

        /// <summary>
        /// Closes dialog with the specified Id.
        /// </summary>
        /// <param name="id"></param>
        public void CloseDialog(object id)
        {
            MessageDialog.Close(id);
        }

        /// <summary>
        /// Gets a value indicating whether current instance of terminal shell is already showing a message.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is showing a message; otherwise, <c>false</c>.
        /// </value>
        public bool IsShowingMessage
        {
            get { return MessageDialog.IsDialogActive; }
        }

        /// <summary>
        ///  Is current thread a UI thread?
        /// </summary>
        public bool IsUIThread
        {
            // This is true when the caller is on the thread that created the host control.
            get { return !host.InvokeRequired; }
        }

        /// <summary>
        /// Gets or sets the current script method's content.
        /// </summary>
        public IScreenView ContentControl
        {
            get { return terminalControl.ContentControl; }
            set { terminalControl.ContentControl = value; }
        }

        /// <summary>
        /// Show Terminal menu and select first index
        /// </summary>
        public void ShowActions()
        {
            terminalControl.MenuBar.ShowActions();
        }

        /// <summary>
        /// Hides menu (if it is visible) and executes default action.
        /// </summary>
        public void ExecuteDefaultAction()
        {
            terminalControl.MenuBar.ExecuteDefaultAction();
        }

        /// <summary>
        /// Clear menu
        /// </summary>
        public void ClearMenu()
        {
            terminalControl.MenuBar.ClearMenu();
        }

        /// <summary>
        /// Close menu
        /// </summary>
        public void CloseActions()
        {
            terminalControl.MenuBar.CloseMenu();
        }

        /// <summary>
        /// Add menu separator
        /// </summary>
        public void AddMenuSeparator()
        {
            terminalControl.MenuBar.AddSeparator();
        }

        /// <summary>
        /// Add action to menu
        /// </summary>
        /// <param name="path">Hierarchical path to the action. Not case sensitive</param>
        /// <param name="addSeparator">Should separator be added before this action.</param>
        /// <param name="action">Action determined by path</param>
        public void AddToMenu(IEnumerable<String> path, bool addSeparator, IUserAction action)
        {
            // When requested, the separator is added before the action, so it appears above the
            // new item.
            if (addSeparator)
            {
                terminalControl.MenuBar.AddSeparator();
            }

            terminalControl.MenuBar.AddToMenu(path, action);
        }

        /// <summary>
        /// Updates accesabillity and text for items in Actions menu
        /// </summary>
        public void UpdateMenuState()
        {
            terminalControl.MenuBar.UpdateMenu();
        }

        /// <summary>
        /// Sets default action by user 
        /// </summary>
        /// <param name="action">Action to execute</param> 
        public void SetDefaultAction(IUserAction action)
        {
            terminalControl.MenuBar.SetDefaultAction(action);
        }

        /// <summary>
        ///  Text in the status bar
        /// </summary>
        public string StatusText
        {
            get { return terminalControl.StatusBar.StatusText; }
            set { terminalControl.StatusBar.StatusText = value; }
        }

        /// <summary>
        /// Gets or sets an image that is shown in the bottom left corner.
        /// </summary>
        /// <value>A <see cref="System.Drawing.Image"/>.</value>
        public Image StatusIcon
        {
            get { return terminalControl.StatusBar.StatusIcon; }
            set
            {
                // The status bar is updated only when the image differs by Equals, so assigning
                // the same image again causes no update.
                if (!Equals(StatusIcon, value))
                {
                    terminalControl.StatusBar.StatusIcon = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show USB icon in the bottom left corner.
        /// </summary>
        /// <value><c>true</c> if to show USB icon in the bottom left corner; otherwise, <c>false</c>.</value>
        bool ITerminalShell.UsbIcon
        {
            // The USB state is reported as shown whenever any USB image is set, including one
            // assigned through the public UsbIcon property.
            get
            {
                if (terminalControl.StatusBar.UsbIcon == null) { return false; }
                return true;
            }
            set { terminalControl.StatusBar.UsbIcon = value ? TerminalImages.MountedUsbIcon : null; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show message correspondence icon in the bottom left corner.
        /// </summary>
        public bool MessageIcon
        {
            get { return terminalControl.StatusBar.MessageIcon != null; }
            set
            {
                // When the message icon is turned on, it gets an on time of 500. When turned off,
                // the on time is cleared before the image is removed.
                if (value)
                {
                    terminalControl.StatusBar.MessageIcon = TerminalImages.PendingMessagesIcon;
                    terminalControl.StatusBar.MessageIconOnTime = 500;
                }
                else
                {
                    terminalControl.StatusBar.MessageIconOnTime = 0;
                    terminalControl.StatusBar.MessageIcon = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show access level icon in the bottom left corner.
        /// </summary>
        /// <value><c>true</c> if to show access level in the bottom left corner; otherwise, <c>false</c>.</value>
        public AccessLevels UserRole
        {
            get { return currentAccessLevel; }

            set
            {
                currentAccessLevel = value;
                // AccessLevels is used as flags. Supervisor takes priority over Extended when both
                // are set, and neither flag means no icon is shown.
                if ((value & AccessLevels.ServiceTechnician) > 0)
                {
                    terminalControl.StatusBar.AccessLevelIcon = TerminalImages.ServiceUserLevel;
                }
                else if ((value & AccessLevels.LaboratorySupervisor) > 0)
                {
                    terminalControl.StatusBar.AccessLevelIcon = TerminalImages.ExtendedUserLevel;
                }
                else
                {
                    terminalControl.StatusBar.AccessLevelIcon = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the USB icon.
        /// </summary>
        /// <value>The USB icon.</value>
        public Image UsbIcon
        {
            get { return terminalControl.StatusBar.UsbIcon; }
            set { terminalControl.StatusBar.UsbIcon = value; }
        }

        /// <summary>
        /// controls the time that the status bar's icon is on the screen
        /// </summary>
        public int StatusIconOnTime 
        {
            get 
            { 
                return terminalControl.StatusBar.IconOnTime; 
            }

            set
            {
                if (StatusIconOnTime != value)
                {
                    terminalControl.StatusBar.IconOnTime = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the user activity timer.
        /// </summary>
        /// <value>
        /// The user activity timer.
        /// </value>
        public UserActivityTimer ActivityTimer
        {
            set
            {
                // A null value is refused. A timer can be replaced but not removed through this
                // property. Only Dispose releases it.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                userActivityTimer = value;
            }
        }

        /// <summary>
        /// Sets a value indicating whether machine is locked or not
        /// </summary>
        public bool IsBusy
        {
            get { return busy; }
            set
            {
                // The cursor is changed only when the busy state actually changes.
                if (busy != value)
                {
                    busy = value;
                    if (value)
                    {
                        terminalControl.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    }
                    else
                    {
                        terminalControl.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Captures the screen.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="path">The path.</param>
        public void CaptureScreen(string name, string path)
        {
            // Only the client area of the terminal control is captured, not the whole screen.
            ScreenCapturer.Capture(name, path, terminalControl.RectangleToScreen(terminalControl.ClientRectangle));
        }

        /// <summary>
        /// Switches terminal to work faster
        /// </summary>
        public void Optimize()
        {
        }

        /// <summary>
        /// Asynchronously run action in the UI thread
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        public void RunInUIThread(Action action)
        {
            var control = host;

            // Off the UI thread, the action is queued and this call returns at once. On the UI
            // thread, it runs synchronously before returning.
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Shows help screen
        /// </summary>
        public void Show()
        {
            if (host != null)
            {
                host.BringToFront();
            }
        }
    }
}
