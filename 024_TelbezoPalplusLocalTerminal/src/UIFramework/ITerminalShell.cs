/*
 * Contract for the terminal's main window: it hosts the current screen view, a status area with
 * text and icons, modal and non-modal message boxes, and an actions menu filled with user actions.
 * The menu is edited through ClearMenu, AddToMenu, AddMenuSeparator and SetDefaultAction, and
 * refreshed with UpdateMenuState. Code on other threads can reach the UI through RunInUIThread or
 * the exposed SynchronizationContext, with IsUIThread telling callers whether that is needed.
 */
namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Messaging;


    public interface ITerminalShell : IDisposable
    {
        event KeyEventHandler KeyDown;

        event KeyEventHandler KeyUp;

        #region properties

        IUserActionManager UserActionManager { get; set; }

        /// <summary>
        /// Access level of the current user; IUserAction.HasPermission takes this same kind of
        /// value to decide whether an action applies to a role.
        /// </summary>
        AccessLevels UserRole { get; set; }

        bool IsShowingMessage { get; }

        bool IsUIThread { get; }

        string StatusText { get; set; }

        Image StatusIcon { get; set;}

        /// <summary>
        /// gets or sets USB icon visibility state
        /// </summary>
        bool UsbIcon { get; set;}


        /// <summary>
        /// gets or sets the display state for the message icon
        /// </summary>
        bool MessageIcon { get; set; }

        /// <summary>
        /// sets default time for status icon display
        /// </summary>
        int StatusIconOnTime { get; set; }

        /// <summary>
        /// Write-only, so the shell receives the activity timer but does not hand it back.
        /// </summary>
        UserActivityTimer ActivityTimer { set; }

        /// <summary>
        /// gets or sets a value indicating whether backgroundworker work in progress
        /// </summary>
        bool IsBusy { get; set; }

        #endregion

        #region methods

        void Show();

        void Activate();

        void Deactivate();

        void RunInUIThread(Action action);

        void ShowMessage(string text, string caption, IEnumerable<MessageAction> messagingActions, 
                         MessageBoxIcon icon, int defaultAction);

        /// <summary>
        /// The id overload tags the message with a key of the same kind that CloseDialog(object id)
        /// accepts.
        /// </summary>
        void ShowMessage(object id, string text, string caption, IEnumerable<MessageAction> messagingActions, 
                         MessageBoxIcon icon, int defaultAction);

        MessageAction ShowMessageDialog(string text, string caption, IEnumerable<MessageAction> messagingActions,
                                        MessageBoxIcon icon, int defaultAction);

        MessageAction ShowMessageDialog(object id, string text, string caption, IEnumerable<MessageAction> messagingActions,
                                        MessageBoxIcon icon, int defaultAction);

        void CloseDialog(object id);

        void ShowActions();

        void CloseActions();

        void ExecuteDefaultAction();

        void ClearMenu();

        void UpdateMenuState();

        void AddMenuSeparator();

        /// <summary>
        /// The path has the same form as IUserAction.MenuPath, a sequence of menu item names
        /// leading into the actions menu.
        /// </summary>
        void AddToMenu(IEnumerable<string> path, bool addSeparator, IUserAction action);

        void SetDefaultAction(IUserAction action);

        void CaptureScreen(string name, string path);   

        void Optimize();

        IScreenView ContentControl { get; set; }

        SynchronizationContext SynchronizationContext
        {
            get;
        }

        #endregion
    }
}
