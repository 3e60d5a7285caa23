/*
 * Standard dialogs built on the shell's ShowMessageDialog. Error, info, warning and fatal-error
 * dialogs offer a single Ok button, while the confirmation offers Yes and No. Overloads without an
 * id are extension methods on the shell. The overloads with an id let a dialog be closed later by
 * that id. A null answer, such as from a dialog closed by id, becomes Ok, or No for confirmations,
 * so callers never receive null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telbezo.Palplus.Base.Messaging;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// The terminal's standard dialogs, shown through the shell and waiting for the user's answer.
    /// </summary>
    public static class ScreenHelper
    {
        public static MessageAction ShowErrorDialog(this ITerminalShell shell, string title, string text)
        {
            // Passing a null id selects the shell overload without an id in Show.
            return ShowErrorDialog(null, shell, title, text);
        }

        public static MessageAction ShowErrorDialog(object id, ITerminalShell shell, string title, string text)
        {
            return Show(id, shell, title, text, MessageBoxIcon.Error);
        }

        public static MessageAction ShowInfoDialog(this ITerminalShell shell, string title, string text)
        {
            return ShowInfoDialog(null, shell, title, text);
        }

        public static MessageAction ShowInfoDialog(object id, ITerminalShell shell, string title, string text)
        {
            return Show(id, shell, title, text, MessageBoxIcon.Information);
        }

        public static MessageAction ShowWarningDialog(this ITerminalShell shell, string title, string text)
        {
            return ShowWarningDialog(null, shell, title, text);
        }

        public static MessageAction ShowWarningDialog(object id, ITerminalShell shell, string title, string text)
        {
            return Show(id, shell, title, text, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Fatal errors take no id, so they cannot be closed by id.
        /// </summary>
        public static MessageAction ShowFatalError(this ITerminalShell shell, string title, string text)
        {
            return Show(null, shell, title, text, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Asks a yes/no question; <paramref name="defaultYes"/> makes Yes the default answer.
        /// </summary>
        public static MessageAction ShowConfirmationDialog(this ITerminalShell shell, string title, string text, bool defaultYes)
        {
            return ShowConfirmationDialog(null, shell, title, text, defaultYes);
        }

        public static MessageAction ShowConfirmationDialog(object id, ITerminalShell shell, string title, string text, bool defaultYes)
        {
            var actions = new List<MessageAction> { MessageAction.Yes, MessageAction.No };
            // Without an id, the id-less shell overload is used. defaultYes selects index 0 (Yes)
            // or 1 (No) as the default button.
            MessageAction answer = id == null
                ? shell.ShowMessageDialog(text, title, actions, MessageBoxIcon.Question, defaultYes ? 0 : 1)
                : shell.ShowMessageDialog(id, text, title, actions, MessageBoxIcon.Question, defaultYes ? 0 : 1);
            // A dialog closed without a button answer counts as No.
            return answer ?? MessageAction.No;
        }

        private static MessageAction Show(object id, ITerminalShell shell, string title, string text, MessageBoxIcon icon)
        {
            var actions = new List<MessageAction> { MessageAction.Ok };
            MessageAction answer = id == null
                ? shell.ShowMessageDialog(text, title, actions, icon, 0)
                : shell.ShowMessageDialog(id, text, title, actions, icon, 0);
            // Ok is returned even when no answer came back.
            return answer ?? MessageAction.Ok;
        }
    }
}
