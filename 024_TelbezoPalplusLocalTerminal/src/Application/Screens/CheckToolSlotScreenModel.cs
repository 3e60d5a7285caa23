/*
 * A screen model that checks a tool slot's taught docking position for one robot arm. When the
 * screen is created, it builds the user actions, reloads the slot from machine hardware, and takes
 * the docking position for the arm's side as the teach point. It also links a cancellation token
 * to the controller's token and creates the workflow assistant. Activation raises notifications so
 * the view refreshes its title, teach point and instructions. CheckPositionAsync uses the
 * assistant, so it depends on HandleScreenCreated having run first. It starts a slot-position
 * check task on the arm's executor and, when the task terminates, either switches the Enter action
 * to the next screen or closes the workflow on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class CheckToolSlotScreenModel : CheckTeachingScreenModelBase
    {
        #region Variables
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(CheckToolSlotScreenModel).FullName);
        /// <summary>
        /// Refilled each time the screen is created; returned directly by UserActions.
        /// </summary>
        private List<IUserAction> userActions = new List<IUserAction>();

        /// <summary>
        /// Stays null until HandleScreenCreated runs with a controller.
        /// </summary>
        private WorkflowAssistant workflowAssistant;
        #endregion

        #region ctor
        
        /// <summary>
        /// CheckToolSlotScreenModel constructor
        /// </summary>
        /// <param name="workflowBase">ApplicationWorkflowBase object</param>
        public CheckToolSlotScreenModel(ApplicationWorkflowBase workflowBase) : base(workflowBase)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Provides the text to display in the StatusText field of the fixed header.
        /// </summary>
        public override string StatusText
        {
            get { return TerminalResources.StatusText_CheckTeaching; }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {

        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            //set the HandleUserActionEvent as Default UserAction for Enter Key
            DefaultUserAction = CheckTeachPointUserAction;
            // These notifications drive the view: the teach point notification builds or updates
            // the coordinate rows.
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(TeachPointChanged);
            OnPropertyChanged(InfoTextChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = Controller;

            // Without a controller nothing is set up, so the teach point, token and assistant keep
            // their previous values.
            if (controller == null)
            {
                return;
            }

            // Clearing first keeps repeated creation from duplicating actions.
            userActions.Clear();
            userActions.AddRange(CreateUserActions());

            SetTeachingImage();

            //get the object from machine
            var machineDataService = controller.MachineServices.DataService;
            // The object is replaced by a fresh hardware read, so the teach point reflects the
            // values stored on the machine.
            MachineObject = machineDataService.GetMachineObject(MachineObject.GetReference(), Base.ParameterFramework.ParameterFragment.HardwareRead);

            // When the object is not a park slot, the change slot's docking positions are used
            // instead.
            var parkSlot = MachineObject.ToModelObject<ParkSlot>();
            var changeSlot = MachineObject.ToModelObject<ChangeSlot>();

            // For an arm that is neither left nor right, TeachPoint is not assigned here.
            if (RobotArmModel.IsLeftArm)
            {
                TeachPoint = parkSlot == null ? changeSlot.DockingPositionLeftHead.Value : parkSlot.DockingPositionLeftHead.Value;
            }
            else if (RobotArmModel.IsRightArm)
            {
                TeachPoint = parkSlot == null ? changeSlot.DockingPositionRightHead.Value : parkSlot.DockingPositionRightHead.Value;
            }

            //Create cancellation token source
            CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;

            //initialize
            workflowAssistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the user actions.
        /// </summary>
        /// <value>
        /// The user actions. 
        /// </value>
        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        /// <summary>
        /// Gets the title description.
        /// </summary>
        /// <value>
        /// The title description. 
        /// </value>
        public override string TitleDescription
        {
            // The localized template is filled with the object's name, and the arm suffix is
            // appended after it.
            get { return String.Format(Culture, TerminalResources.TitleDescription_CheckTeaching, this.MachineObject.Name) + this.RobotArmSuffix; }
        }

        /// <summary>
        /// Gets or sets the machine object.
        /// </summary>
        /// <value>
        /// The model. 
        /// </value>
        public override IMachineObjectData MachineObject { get; set; }
        protected override WorkflowAssistant WorkflowAssistant
        {
            get { return this.workflowAssistant; }
        }
        #endregion

        #region Implementation
        protected override void CheckPositionAsync()
        {
            var controller = Controller;

            if (controller == null)
            {
                return;
            }

            try
            {
                // Continuations run on a scheduler taken from the current synchronization context,
                // so the callbacks below run in the context this method is called from.
                var executionScheduler = PalPlusApi.Task.TaskScheduler.FromCurrentSynchronizationContext();
                
                var task = this.WorkflowAssistant.CreateCheckSlotPositionTask(MachineObject.GetReference());
                
                // Refusal and failure both report an error, but only when cancellation was not
                // requested.
                task.ContinueWith(new Continuation<IActivityResultData>
                {
                    OnRefuse = task1 =>
                    {
                        // Do not show error if cancellation det.
                        if (!(CancellationToken.IsCancellationRequested))
                        {
                            ShowErrorMessage(MessagesKeys.MessageExecuteTaskFailedInfo, task1.Exception.Message);
                        }
                    },
                    OnFail = task1 =>
                    {
                        // Do not show error if cancellation det.
                        if (!(CancellationToken.IsCancellationRequested))
                        {
                            // A localized runtime error is shown in its own dialog; without one,
                            // the exception message is shown through the generic message key.
                            var localizedMessage = task1.GetLocalizedRuntimeError();
                            if (localizedMessage == null)
                            {
                                ShowErrorMessage(MessagesKeys.MessageExecuteTaskFailedInfo, task1.Exception.Message);
                            }
                            else
                            {
                                UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, localizedMessage);
                            }
                        }
                    },
                    OnTerminate = task1 =>
                    {
                        // On cancellation the workflow is cleaned up and closed; otherwise Enter
                        // now moves to the next screen.
                        alreadyExecuting = true;

                        if (CancellationToken.IsCancellationRequested)
                        {
                            CleanupAndCloseWorkflowAsync(true);
                        }
                        else
                        {
                            DefaultUserAction = ActivateNextScreenUserAction;
                            OnActionsChanged(ScreenEventArgs.Empty);
                        }
                    }
                }, executionScheduler);

                // If the arm's resource cannot be acquired, the task is never started and Enter
                // moves directly to the next screen.
                if (AcquireResource(RobotArmModel))
                {
                    task.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else
                {
                    DefaultUserAction = ActivateNextScreenUserAction;
                }

                // Actions are refreshed in both branches so the view picks up the new default
                // action.
                OnActionsChanged(ScreenEventArgs.Empty);
            }
            catch (Base.Exceptions.PalException exception)
            {
                // Only PalException is caught here; it is logged and the whole workflow is
                // aborted.
                logger.ErrorException("An internal error occured: ", exception);
                controller.AbortWorkflow();
            }
        }
        #endregion

        public override string InfoText
        {
            get { return TerminalResources.CheckTeachingScreenInstruction; }
        }
    }
}
