using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Specifies the functionality and data of the Pending Messages screen.    
    /// </summary>
    public class PendingMessagesScreenModel
        : ApplicationScreenModelBase
    {
        #region Fields
        
        /// <summary>The logger.</summary>
        private static readonly Logger logger =
            LogManager.GetLogger(
                "Telbezo.Palplus.LocalTerminal.Application.Screens.PendingMessagesScreenModel");

        /// <summary>
        /// The Instruction info of the pending messages.
        /// </summary>
        private string instructionInfo = string.Empty;

        /// <summary>
        /// Specifies the messages that must be shown to the user.
        /// </summary>
        private ISystemMessage pendingSystemMessage;

        /// <summary>
        /// The message dialog used for displaying system messages.
        /// </summary>
        private readonly object systemMessageDialog = new object();

        #endregion

        #region Constants

        /// <summary>
        /// A string identifying the InstructionInfo property.
        /// </summary>
        public const string IntstructionInfoChanged = "InstructionText";

        /// <summary>
        /// A string identifying the SystemMessagesChanged property.
        /// </summary>
        public const string SystemMessagesChanged = "SystemMessages";

        #endregion

        #region Properties

        /// <summary>
        /// Gets the screen status text.
        /// This text is displayed in the title area.
        /// </summary>
        /// <value>The status text.</value>
        public override string StatusText
        {
            get { return TerminalResources.StatusText_PendingMessages; }
        }

        /// <summary>
        /// Gets or sets Instruction info of the pending messages.
        /// </summary>
        /// <value>Instruction info of the pending messages.</value>
        public string InstructionInfo
        {
            get
            {
                return instructionInfo;
            }

            protected set
            {
                if (instructionInfo == null || !instructionInfo.Equals(value))
                {
                    instructionInfo = value;
                    OnPropertyChanged(IntstructionInfoChanged);
                }
            }
        }

        /// <summary>
        /// Gets the list of all active (pending) system messages.
        /// </summary>
        /// <value>The system messages.</value>
        public IEnumerable<ISystemMessage> SystemMessages
        {
            get
            {
                return Controller.SystemMessages.AllMessages;
            }
        }

        #endregion

        #region Methods
       
        /// <summary>
        /// Resolves the given message.
        /// </summary>
        /// <param name="message">The message to be resolved.</param>
        public void ResolveMessage(ISystemMessage message)
        {
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            // The message is kept in a field while the dialog is open, so that an alarm update can
            // tell whether it was resolved elsewhere and close the dialog.
            this.pendingSystemMessage = message;
            MessageBoxIcon icon;
            // Hint and Question share the information icon. Any other severity is logged and shown
            // without an icon rather than failing.
            switch (this.pendingSystemMessage.MessageSeverity)
            {
                case SystemMessageSeverity.Info:
                case SystemMessageSeverity.ActivityConfirmation:
                    icon = MessageBoxIcon.Asterisk;
                    break;

                case SystemMessageSeverity.Warning:
                    icon = MessageBoxIcon.Exclamation;
                    break;

                case SystemMessageSeverity.Error:
                    icon = MessageBoxIcon.Hand;
                    break;

                default:
                    logger.Error(
                        CultureInfo.InvariantCulture,
                        "Unknown message servity: {0}.",
                        this.pendingSystemMessage.MessageSeverity);
                    icon = MessageBoxIcon.None;
                    break;
            }

            var actions = new List<MessageAction>(this.pendingSystemMessage.AvailableActions);
            // When the default action is not among the available actions, IndexOf returns -1, and
            // that value is passed unchanged to the dialog.
            int defaultActionIndex = actions.IndexOf(this.pendingSystemMessage.DefaultAction);

            // The error code is converted to an integer before it is inserted into the layout, so
            // it needs a numeric value; the text is localized.
            string messageText = string.Format(
                TerminalResources.SystemMessage_Layout, // Defines the alarm message layout in terminal.
                Convert.ToInt32(this.pendingSystemMessage.ErrorCode),
                pendingSystemMessage.GetLocalizedMessage());

            // The same dialog key object is passed each time, so HandleSystemAlarmChanged can
            // close this dialog through CloseDialog.
            MessageAction actionTaken =
                controller.TerminalShell.ShowMessageDialog(
                    this.systemMessageDialog,
                    messageText,
                    controller.DefaultDialogTitle,
                    this.pendingSystemMessage.AvailableActions,
                    icon,
                    defaultActionIndex);
            
            try
            {
                // A null result, as when the dialog was closed without a choice, leaves the
                // message unresolved.
                if (actionTaken != null)
                {
                    controller.SystemMessages.Resolve(this.pendingSystemMessage, actionTaken);
                }
            }
            catch (PalOperationFailedException exception)
            {
                // A failed resolve is only logged; the user is not told and the message stays
                // pending.
                logger.ErrorException("Could not resolve system messages. ", exception);
            }

            // The field is cleared even when resolving failed, so later alarm updates do not try
            // to close a dialog that is no longer shown.
            this.pendingSystemMessage = null;
        }

        /// <summary>
        /// Handles system alarm state changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        public override void HandleSystemAlarmChanged(object sender, EventArgs args)
        {
            TerminalController controller = Controller;

            if (controller == null)
            {
                return;
            }

            // The messages are refreshed before the IsPending check, so the check sees the current
            // alarm state.
            controller.SystemMessages.Update();
            
            if (this.pendingSystemMessage != null
                && !controller.SystemMessages.IsPending(this.pendingSystemMessage))
            {
                // The message dialog is still open but the message has already been closed outside of the terminal.
                controller.TerminalShell.CloseDialog(systemMessageDialog);
            }

            // SetInstructionInfo writes the field directly and skips the property setter, so the
            // change notification is raised explicitly after it.
            controller.UpdateMessageIcon();
            this.SetInstructionInfo();
            OnPropertyChanged(IntstructionInfoChanged);
            OnPropertyChanged(SystemMessagesChanged);
        }

        /// <summary>
        /// Handles the Back button pressed event.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Resume system alarm presentation.
            controller.IsProcessingSystemAlarms = true;
            // Presentation is resumed before navigating away; skipping this would leave normal
            // alarm pop-ups suspended after the screen closes.
            base.HandleBackButtonPressed();
        }

        /// <summary>
        /// Home button was pressed.
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Resume system alarm presentation.
            controller.IsProcessingSystemAlarms = true;
            
            // Same as the Back handler: pop-ups must be re-enabled before this screen is left.
            base.HandleHomeButtonPressed();
        }

        /// <summary>
        /// Handles the Shown event of the screen.
        /// Suspends the system alarm presentation and refreshes
        /// the pending system messages.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "In case this will be separated this additional complexity was reviewed as not cruial.")]
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Suspend system alarm presentation.
            controller.IsProcessingSystemAlarms = false;

            // Presentation is suspended before the refresh, so alarms that arrive now show up in
            // this list and do not also open a pop-up.
            controller.SystemMessages.Update();
            controller.UpdateMessageIcon();
            this.SetInstructionInfo();
            OnPropertyChanged(IntstructionInfoChanged);
            OnPropertyChanged(SystemMessagesChanged);
        }

        /// <summary>
        /// Handles the Activated event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }

        /// <summary>
        ///  Handles the Deactivated event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }

        /// <summary>
        /// Handles the Created event of the screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Left empty needs to be overridden.
        }

        /// <summary>
        /// Sets the Instruction info based on the existing alarms and messages.
        /// </summary>
        private void SetInstructionInfo()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // The field is set directly, so no notification is raised here; both callers raise
            // IntstructionInfoChanged themselves.
            this.instructionInfo = controller.SystemMessages.HasMessages
                                       ? TerminalResources.InfoText_PendingMessages
                                       : TerminalResources.InfoText_NoPendingMessages;
        }

        #endregion
    }
}
