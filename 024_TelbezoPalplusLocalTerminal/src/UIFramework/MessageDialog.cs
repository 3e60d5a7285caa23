/*
 * Shows message dialogs on the owner's UI thread, either modal and waiting for an answer, or
 * modeless and returning at once. Every shown dialog is recorded in a shared list, under a lock
 * because callers may be on other threads, and removed when it closes. IsDialogActive and
 * Close(id) both read that list. Each dialog has one button per action, and a click stores that
 * action as the answer and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base.Messaging;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// The terminal's message box: the text with one button per message action. A dialog can be
    /// given an id so it can be closed from elsewhere.
    /// </summary>
    public static class MessageDialog
    {
        /// <summary>
        /// Guarded by locking on itself. Holds each dialog from just before it is shown until its
        /// FormClosed event.
        /// </summary>
        private static readonly List<DialogForm> openDialogs = new List<DialogForm>();

        /// <summary>
        /// Gets a value indicating whether a dialog is shown.
        /// </summary>
        public static bool IsDialogActive
        {
            get
            {
                lock (openDialogs)
                {
                    return openDialogs.Count > 0;
                }
            }
        }

        public static MessageAction Show(Control owner, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction, bool wait)
        {
            return Show(owner, null, text, caption, messagingActions, icon, defaultAction, wait);
        }

        /// <summary>
        /// Shows the dialog; when waiting, returns the action chosen (null when the dialog was
        /// closed by <see cref="Close"/>), else returns null at once.
        /// </summary>
        public static MessageAction Show(Control owner, object id, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction, bool wait)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            // Called off the UI thread, the whole call is re-run on the owner's thread through
            // Invoke. Invoke blocks until that call returns, including while a waited dialog is
            // open.
            if (owner.InvokeRequired)
            {
                return (MessageAction)owner.Invoke(new Func<MessageAction>(() => Show(owner, id, text, caption, messagingActions, icon, defaultAction, wait)));
            }

            var actions = (messagingActions ?? Enumerable.Empty<MessageAction>()).ToList();
            // With no actions given, an Ok button is added, so the dialog can always be closed by
            // the user.
            if (actions.Count == 0)
            {
                actions.Add(MessageAction.Ok);
            }

            var dialog = new DialogForm(id, text, caption, actions, icon, defaultAction);
            lock (openDialogs)
            {
                // Registered before it is shown, so Close(id) can find it straight away.
                openDialogs.Add(dialog);
            }

            dialog.FormClosed += (sender, args) =>
            {
                lock (openDialogs)
                {
                    openDialogs.Remove(dialog);
                }
            };

            // The dialog is owned by the owner's containing form, which FindForm returns as null
            // when the control sits on no form.
            Form ownerForm = owner.FindForm();
            if (!wait)
            {
                // Modeless: the form is not disposed here, and its answer is never returned.
                dialog.Show(ownerForm);
                return null;
            }

            // ShowDialog returns after the form closes. Answer is read before the using block
            // disposes the form.
            using (dialog)
            {
                dialog.ShowDialog(ownerForm);
                return dialog.Answer;
            }
        }

        /// <summary>
        /// Closes the dialogs shown with the id.
        /// </summary>
        public static void Close(object id)
        {
            // A null id matches nothing, so dialogs shown without an id cannot be closed through
            // this method.
            if (id == null)
            {
                return;
            }

            List<DialogForm> dialogs;
            // Matches are copied while the lock is held and closed after it is released. Closing
            // raises FormClosed, which removes entries from the list.
            lock (openDialogs)
            {
                dialogs = openDialogs.Where(dialog => Equals(dialog.Id, id)).ToList();
            }

            foreach (var dialog in dialogs)
            {
                // Closing from another thread is queued with BeginInvoke and does not wait for the
                // form to close.
                if (dialog.InvokeRequired)
                {
                    dialog.BeginInvoke(new Action(dialog.Close));
                }
                else
                {
                    dialog.Close();
                }
            }
        }

        private sealed class DialogForm : Form
        {
            public DialogForm(object id, string text, string caption, IList<MessageAction> actions, MessageBoxIcon icon, int defaultAction)
            {
                Id = id;
                Text = caption ?? string.Empty;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(300, 160);

                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                // Buttons are added from last to first into a right-to-left panel, so they read
                // left to right in the given order.
                for (int i = actions.Count - 1; i >= 0; i--)
                {
                    var action = actions[i];
                    var button = new Button { Text = action.Text, AutoSize = true };
                    button.Click += (sender, args) =>
                    {
                        Answer = action;
                        Close();
                    };
                    buttons.Controls.Add(button);
                    // defaultAction is an index into actions. For example, 1 with Yes and No makes
                    // No the Enter button. An index outside the list sets no accept button.
                    if (i == defaultAction)
                    {
                        AcceptButton = button;
                    }
                }

                var label = new Label { Dock = DockStyle.Fill, Text = text ?? string.Empty, Padding = new Padding(8), TextAlign = ContentAlignment.MiddleLeft };
                if (icon != MessageBoxIcon.None)
                {
                    // The icon appears as its enum name in front of the text, for example
                    // "Warning: " followed by the message.
                    label.Text = icon + ": " + label.Text;
                }

                // The fill label is added before the bottom-docked button panel, so the buttons
                // take their strip first and the label fills the rest.
                Controls.Add(label);
                Controls.Add(buttons);
            }

            public object Id { get; private set; }

            public MessageAction Answer { get; private set; }
        }
    }
}
