using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Base of the terminal controller: keeps the shown screen, the screens to go back to, the
    /// running workflow and the user role, and builds the shell's menu from the screen's actions.
    /// </summary>
    public abstract class ControllerBase : IDisposable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ControllerBase).FullName);

        /// <summary>
        /// Minutes without user activity after which an elevated role falls back to the default one.
        /// </summary>
        private const int DefaultUserTimeout = 10;

        private readonly Stack<KeyValuePair<IScreenView, IScreenModel>> previousScreens = new Stack<KeyValuePair<IScreenView, IScreenModel>>();
        private IScreenView currentView;
        private IScreenModel currentScreen;
        private IScreenWorkflow currentWorkflow;
        private int workflowStackDepth;
        private AccessLevels userRole;

        protected ControllerBase(ITerminalShell terminalShell, ISplashScreen splashScreen)
        {
            if (terminalShell == null)
            {
                throw new ArgumentNullException("terminalShell");
            }

            TerminalShell = terminalShell;
            userRole = DefaultUserRole;
            TerminalShell.UserRole = userRole;
            TerminalShell.UserActionManager = new UserActionManager(this);
            TerminalShell.KeyDown += HandleKeyDown;
        }

        public event EventHandler UserRoleChanged;

        /// <summary>
        /// Occurs when a user action fails with an exception nothing caught.
        /// </summary>
        public event EventHandler<UnhandledTerminalExceptionArgs> UnhandledException;

        public ITerminalShell TerminalShell { get; private set; }

        public IScreenModel CurrentScreen
        {
            get { return currentScreen; }
        }

        public IScreenWorkflow CurrentWorkflow
        {
            get { return currentWorkflow; }
        }

        /// <summary>
        /// Gets the role the terminal falls back to.
        /// </summary>
        public AccessLevels DefaultUserRole
        {
            get { return AccessLevels.LaboratoryAssistant; }
        }

        public AccessLevels UserRole
        {
            get { return userRole; }
            set
            {
                if (userRole != value)
                {
                    userRole = value;
                    TerminalShell.UserRole = value;
                    if (UserRoleChanged != null)
                    {
                        UserRoleChanged(this, EventArgs.Empty);
                    }

                    UpdateMenuState();
                }
            }
        }

        protected int UserTimeout
        {
            get { return DefaultUserTimeout; }
        }

        public abstract string SystemName { get; }

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }

        public virtual void ClearErrorMessage()
        {
        }

        /// <summary>
        /// Saves a picture of the screen.
        /// </summary>
        protected virtual void CaptureScreen()
        {
        }

        /// <summary>
        /// Executes the action when the shell's action manager lets it run.
        /// </summary>
        public void ExecuteUserAction(IUserAction userAction)
        {
            if (userAction == null)
            {
                return;
            }

            var manager = TerminalShell.UserActionManager;
            if (manager != null && !manager.IsExecutable(userAction))
            {
                return;
            }

            TerminalShell.CloseActions();
            try
            {
                userAction.Execute();
            }
            catch (Exception e)
            {
                logger.Error(e, "User action '{0}' failed.", userAction.Name);
                if (UnhandledException == null)
                {
                    throw;
                }

                UnhandledException(this, new UnhandledTerminalExceptionArgs(e));
            }
        }

        /// <summary>
        /// Keys go to the current screen first; the print key saves a picture of the screen.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Snapshot || e.KeyCode == Keys.F11)
            {
                CaptureScreen();
                e.Handled = true;
                return;
            }

            var screen = currentScreen;
            if (screen != null && screen.ProcessKeys(e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the screen; the current one is left without being kept for going back.
        /// </summary>
        public void ActivateScreen(IScreenView view, IScreenModel model, IScreenResult result)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            previousScreens.Clear();
            workflowStackDepth = 0;
            ShowScreen(view, model, result);
        }

        /// <summary>
        /// Shows the screen and keeps the current one to go back to.
        /// </summary>
        public void ActivateNextScreen(IScreenView view, IScreenModel model)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            if (currentScreen != null)
            {
                previousScreens.Push(new KeyValuePair<IScreenView, IScreenModel>(currentView, currentScreen));
            }

            ShowScreen(view, model, null);
        }

        /// <summary>
        /// Shows a screen above the current one (a workflow page stays where it is).
        /// </summary>
        public void ActivateDialogScreen(IScreenView view, IScreenModel model)
        {
            ActivateNextScreen(view, model);
        }

        /// <summary>
        /// Moves the running workflow to its next page; the last page closes the workflow.
        /// </summary>
        public void ActivateNextScreen()
        {
            var workflow = currentWorkflow;
            if (workflow == null)
            {
                return;
            }

            switch (workflow.NavigateNext())
            {
                case NavigateAction.ActivatePage:
                    ShowWorkflowPage(workflow);
                    break;
                case NavigateAction.CloseWorkflow:
                    CloseWorkflow(null, false);
                    break;
            }
        }

        public void ActivatePreviousScreen()
        {
            ActivatePreviousScreen(null);
        }

        /// <summary>
        /// Goes back: from a screen above a workflow page to that page, within a workflow to its
        /// previous page (the first page closes the workflow), else to the screen shown before.
        /// </summary>
        public void ActivatePreviousScreen(IScreenResult result)
        {
            var workflow = currentWorkflow;
            if (workflow != null && previousScreens.Count == workflowStackDepth && currentScreen == workflow.ActivePage)
            {
                switch (workflow.NavigatePrevious())
                {
                    case NavigateAction.ActivatePage:
                        ShowWorkflowPage(workflow);
                        break;
                    case NavigateAction.CloseWorkflow:
                        CloseWorkflow(result, false);
                        break;
                }

                return;
            }

            if (previousScreens.Count == 0)
            {
                return;
            }

            var previous = previousScreens.Pop();
            ShowScreen(previous.Key, previous.Value, result);
        }

        /// <summary>
        /// Starts the workflow and shows its first page.
        /// </summary>
        public bool StartWorkflow(IScreenWorkflow workflow)
        {
            if (workflow == null)
            {
                throw new ArgumentNullException("workflow");
            }

            if (currentWorkflow != null)
            {
                AbortWorkflow();
            }

            if (!workflow.StartWorkflow())
            {
                return false;
            }

            currentWorkflow = workflow;
            if (currentScreen != null)
            {
                previousScreens.Push(new KeyValuePair<IScreenView, IScreenModel>(currentView, currentScreen));
            }

            workflowStackDepth = previousScreens.Count;
            switch (workflow.NavigateNext())
            {
                case NavigateAction.ActivatePage:
                    ShowWorkflowPage(workflow);
                    return true;
                case NavigateAction.NoAction:
                    // The workflow shows a screen of its own before its first page.
                    return true;
                default:
                    CloseWorkflow(null, false);
                    return false;
            }
        }

        /// <summary>
        /// Closes the running workflow and returns to the screen it was started from.
        /// </summary>
        public void AbortWorkflow()
        {
            CloseWorkflow(null, false);
        }

        /// <summary>
        /// Closes the running workflow; the result goes to the screen it was started from, or the
        /// home screen is shown when <paramref name="showHomeScreen"/> is set.
        /// </summary>
        public void CloseWorkflow(IScreenResult result, bool showHomeScreen)
        {
            var workflow = currentWorkflow;
            if (workflow == null)
            {
                return;
            }

            currentWorkflow = null;
            try
            {
                workflow.CloseWorkflow();
            }
            catch (Exception e)
            {
                logger.Error(e, "Closing workflow '{0}' failed.", workflow.Name);
            }

            while (previousScreens.Count > workflowStackDepth)
            {
                previousScreens.Pop();
            }

            workflowStackDepth = 0;
            if (previousScreens.Count == 0)
            {
                return;
            }

            // The home screen is the first screen kept for going back.
            while (showHomeScreen && previousScreens.Count > 1)
            {
                previousScreens.Pop();
            }

            var previous = previousScreens.Pop();
            ShowScreen(previous.Key, previous.Value, result);
        }

        /// <summary>
        /// Refreshes the shell's menu from the current screen's actions.
        /// </summary>
        public void UpdateMenuState()
        {
            var screen = currentScreen;
            if (screen == null)
            {
                return;
            }

            screen.ScreenMenuBuilder.Build();
            TerminalShell.StatusText = screen.StatusText;
            TerminalShell.UpdateMenuState();
        }

        private void ShowWorkflowPage(IScreenWorkflow workflow)
        {
            var screenWorkflow = workflow as AbstractScreenWorkflow;
            IScreenView view = screenWorkflow != null ? screenWorkflow.ActivePageView : null;
            while (previousScreens.Count > workflowStackDepth)
            {
                previousScreens.Pop();
            }

            ShowScreen(view, workflow.ActivePage, null);
        }

        private void ShowScreen(IScreenView view, IScreenModel model, IScreenResult result)
        {
            var oldScreen = currentScreen;
            if (oldScreen != null && oldScreen != model)
            {
                oldScreen.ActionsChanged -= HandleActionsChanged;
                oldScreen.Deactivate();
            }

            currentView = view;
            currentScreen = model;
            if (model.Controller != this)
            {
                model.Controller = this;
            }

            if (view != null && view.ScreenModel != model)
            {
                view.ScreenModel = model;
            }

            if (oldScreen != model)
            {
                model.ActionsChanged += HandleActionsChanged;
            }

            model.Activate(result);
            if (view != null && TerminalShell.ContentControl != view)
            {
                TerminalShell.ContentControl = view;
            }

            model.Show();
            UpdateMenuState();
        }

        private void HandleActionsChanged(object sender, ScreenEventArgs e)
        {
            if (sender == currentScreen)
            {
                if (TerminalShell.IsUIThread)
                {
                    UpdateMenuState();
                }
                else
                {
                    TerminalShell.RunInUIThread(UpdateMenuState);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                TerminalShell.KeyDown -= HandleKeyDown;
                if (currentScreen != null)
                {
                    currentScreen.ActionsChanged -= HandleActionsChanged;
                }
            }
        }
    }
}
