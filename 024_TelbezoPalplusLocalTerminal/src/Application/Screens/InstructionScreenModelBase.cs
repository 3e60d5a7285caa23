using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A workflow page that shows an instruction; its default action goes to the next page, or
    /// closes the workflow when an exit action is set.
    /// </summary>
    public class InstructionScreenModelBase : WorkflowScreenModelBase
    {
        private readonly string statusText;

        public InstructionScreenModelBase(ApplicationWorkflowBase workflow, string titleDescription, string statusText)
            : this(workflow, titleDescription, statusText, null)
        {
        }

        public InstructionScreenModelBase(ApplicationWorkflowBase workflow, string titleDescription, string statusText, string infoText)
            : base(workflow)
        {
            this.statusText = statusText;
            TitleDescription = titleDescription;
            InfoText = infoText;
        }

        public override string StatusText
        {
            get { return statusText; }
        }

        /// <summary>
        /// Gets or sets the action that ends the workflow on its last page.
        /// </summary>
        public IUserAction ExitWorkflowUserAction { get; protected set; }

        /// <summary>
        /// Gets an assistant for the activities of the page's robot arm.
        /// </summary>
        protected WorkflowAssistant WorkflowAssistant
        {
            get { return new WorkflowAssistant(MachineServices.DataService, RobotArmModel); }
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller != null)
            {
                CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
            }
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            CanBeEdited = false;
            DefaultUserAction = ExitWorkflowUserAction ?? activateNextScreenUserAction;
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
