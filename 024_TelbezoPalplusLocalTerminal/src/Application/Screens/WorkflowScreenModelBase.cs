using System;
using System.Globalization;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base of the pages of a workflow: page title, instruction text, the robot arm the workflow
    /// works with, the actions to go to the next and previous page, and closing the workflow.
    /// </summary>
    public abstract class WorkflowScreenModelBase : ApplicationScreenModelBase, IScreenModel, IScreenModelRunningWorkflow
    {
        public const string TitleChanged = "TitleText";
        public const string InfoTextChanged = "InfoText";
        public const string ParameterEditCancelled = "ParameterEdit";
        public const string TeachPointChanged = "TeachPoint";

        private static readonly Logger logger = LogManager.GetLogger(typeof(WorkflowScreenModelBase).FullName);

        private readonly ApplicationWorkflowBase workflow;
        private string title;
        private string titleDescription;
        private string infoText;

        /// <summary>
        /// The robot arm the page works with.
        /// </summary>
        protected IRobotArmModel robotArmModel;

        /// <summary>
        /// The action that goes to the next page.
        /// </summary>
        protected IUserAction activateNextScreenUserAction;

        protected WorkflowScreenModelBase(ApplicationWorkflowBase workflow)
        {
            this.workflow = workflow;
            CancellationToken = CancellationToken.None;
            activateNextScreenUserAction = new GenericUserAction("Next", TerminalResources.MenuItem_NextStep, () => ExecuteNextPage(), () => true,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);
            ActivatePreviousScreenUserAction = new GenericUserAction("Previous", TerminalResources.MenuItem_Back, () => ExecutePreviousPage(), () => true,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);
            DefaultUserAction = activateNextScreenUserAction;
        }

        /// <summary>
        /// Gets the workflow the page belongs to.
        /// </summary>
        public ApplicationWorkflowBase Workflow
        {
            get { return workflow; }
        }

        /// <summary>
        /// Gets or sets the token that cancels the page's background work.
        /// </summary>
        public new CancellationToken CancellationToken { get; protected set; }

        public IRobotArmModel RobotArmModel
        {
            get { return robotArmModel; }
            set { robotArmModel = value; }
        }

        /// <summary>
        /// Gets or sets the page title, e.g. "Step 1/3".
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                OnPropertyChanged(TitleChanged);
            }
        }

        public virtual string TitleDescription
        {
            get { return titleDescription; }
            set
            {
                titleDescription = value;
                OnPropertyChanged(TitleChanged);
            }
        }

        /// <summary>
        /// Gets or sets the instruction shown on the page.
        /// </summary>
        public virtual string InfoText
        {
            get { return infoText; }
            set
            {
                infoText = value;
                OnPropertyChanged(InfoTextChanged);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a value of the page is being edited.
        /// </summary>
        public bool IsInEditMode { get; set; }

        public virtual IUserAction ActivateNextScreenUserAction
        {
            get { return activateNextScreenUserAction; }
            protected set { activateNextScreenUserAction = value; }
        }

        public IUserAction ActivatePreviousScreenUserAction { get; protected set; }

        protected CultureInfo Culture
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// Gets the text naming the arm on a machine with two arms (empty otherwise).
        /// </summary>
        protected string RobotArmSuffix
        {
            get
            {
                var controller = Controller;
                if (controller == null || robotArmModel == null || controller.RobotResources == null || !controller.RobotResources.IsDualHeadRobot)
                {
                    return string.Empty;
                }

                return " (" + robotArmModel.GetRobotArm().Name + ")";
            }
        }

        public virtual void ExecuteNextPage()
        {
            var controller = Controller;
            if (controller != null)
            {
                controller.ActivateNextScreen();
            }
        }

        protected virtual void ExecutePreviousPage()
        {
            var controller = Controller;
            if (controller != null)
            {
                controller.ActivatePreviousScreen();
            }
        }

        /// <summary>
        /// Shows the message of the key as error.
        /// </summary>
        protected void ShowErrorMessage(string messageKey, params object[] arguments)
        {
            var controller = Controller;
            if (controller != null)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(messageKey, arguments));
            }
        }

        /// <summary>
        /// Moves the arm home and then closes the workflow.
        /// </summary>
        protected virtual void CleanupAndCloseWorkflowAsync(bool isAbortive)
        {
            MoveToHomeAndCloseWorkflowAsync(null, isAbortive);
        }

        /// <summary>
        /// Moves the arm home and then closes the workflow, handing the result to the screen the
        /// workflow was started from.
        /// </summary>
        protected void MoveToHomeAndCloseWorkflowAsync(IScreenResult result, bool isAbortive)
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            RunMoveToHomeAsync(() => controller.CloseWorkflow(result, false));
        }

        /// <summary>
        /// Moves the arm home and then shows the home screen.
        /// </summary>
        protected void RunMoveToHomeAndShowHomeScreenAsync()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            RunMoveToHomeAsync(controller.ActivateHomeScreen);
        }

        private void RunMoveToHomeAsync(Action then)
        {
            if (robotArmModel == null)
            {
                then();
                return;
            }

            try
            {
                var homeTask = new WorkflowAssistant(MachineServices.DataService, robotArmModel).CreateMoveToHomeTask();
                homeTask.ContinueWith(new Continuation<IActivityResultData> { OnTerminate = task => then() }, TaskScheduler.FromCurrentSynchronizationContext());
                homeTask.Start(GetAppropriateExecutor(robotArmModel));
            }
            catch (PalException e)
            {
                logger.Error(e, "Moving the robot arm home failed.");
                then();
            }
        }
    }
}
