using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    /// <summary>
    /// Entry screen of the logbook: the list offers the logbook by day and the error entries only;
    /// picking an entry runs it.
    /// </summary>
    public class LogbookMenuScreenModel : ApplicationScreenModelBase
    {
        /// <summary>
        /// The property name raised when the action list changes.
        /// </summary>
        public const string ActionListChanged = "ActionList";

        private readonly List<IUserAction> actionList = new List<IUserAction>();
        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private IUserAction selectedAction;

        public LogbookMenuScreenModel()
        {
            actionList.Add(new GenericUserAction("Logbook", TerminalResources.MenuItem_Logbook,
                () => Controller.ActivateNextScreen(new LogbookViewerView(), new LogbookViewerModel()), () => true, () => true));
            actionList.Add(new GenericUserAction("OnlyErrors", TerminalResources.MenuItem_OnlyErrorLogs,
                () => Controller.ActivateNextScreen(new LogbookViewerDetailView(), new LogbookAllErrorEntriesDetailModel()), () => true, () => true));
            var selectAction = new GenericUserAction("Select", TerminalResources.MenuItem_Select, ShowDetails, () => true, () => selectedAction != null);
            userActions.Add(selectAction);
            DefaultUserAction = selectAction;
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_Logbook; }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        /// <summary>
        /// Gets the entries of the menu.
        /// </summary>
        public IEnumerable<IUserAction> ActionList
        {
            get { return actionList; }
        }

        /// <summary>
        /// Gets or sets the entry selected in the list.
        /// </summary>
        public IUserAction SelectedAction
        {
            get { return selectedAction; }
            set
            {
                selectedAction = value;
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs the selected entry.
        /// </summary>
        public void ShowDetails()
        {
            if (Controller != null && selectedAction != null && selectedAction.IsExecutable)
            {
                Controller.ExecuteUserAction(selectedAction);
            }
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            OnPropertyChanged(ActionListChanged);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
