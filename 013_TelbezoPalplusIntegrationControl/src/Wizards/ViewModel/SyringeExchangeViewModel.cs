/*
 * Drives a syringe-exchange wizard. Loading the control configuration opens an offline or remote
 * data source and picks the tool handling of the arm that carries the configured tool. It then
 * builds an ordered list of step view models that ends in a tool-data step. The Next and Cancel
 * commands ask the current step to deactivate on a separate thread, and the wizard advances or
 * closes only when the step agrees. Previous activates the earlier step directly, and button flags
 * are changed through the dispatcher captured at construction. Running past either end of the
 * list, cancelling or closing reaches FinalStepCompleted, which reports HasFinished once through
 * OnFinalStateDone and disconnects the data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Waf.Applications;
using System.Windows.Input;
using System.Windows.Threading;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    /// <summary>
    /// Steps such as the park-tool step take this view model as their IWizardViewModelBase parent
    /// and use its DataSource, RobotArm, IsBusy, IsConnecting and Dispatcher.
    /// </summary>
    public class SyringeExchangeViewModel : ControlViewModelBase<SyringeExchangeConfiguration>, IWizardViewModelBase
    {
        private readonly List<NeedleGuideTypeOption> needleGuideTypes;
        private Tool toolobj;
        /// <summary>
        /// Index into WizardSteps of the active step; -1 means no step has been activated yet,
        /// which GetNextStep treats as the start.
        /// </summary>
        private int stepIndex = -1;
        private NeedleGuideTypeOption selectedNeedleGuideType;
        private WizardStepViewModelBase currentStep;
        private bool isNeedleTypeChangeAvailableInFirmware;
        private readonly DelegateCommand nextCommand;
        private readonly DelegateCommand previousCommand;
        private readonly DelegateCommand cancelCommand;
        private bool isBusy;
        private bool isCancelButtonEnabled;
        private bool isNextButtonEnabled;
        private bool isButtonEnabled;
        /// <summary>
        /// Set the first time OnFinalStateDone is raised, so the callback fires once even though
        /// FinalStepCompleted is reached from several paths.
        /// </summary>
        private bool closed;
        /// <summary>
        /// Set when Cancel is pressed and cleared again if the step refuses to deactivate; CanSave
        /// and IsWorkflowRunable read it.
        /// </summary>
        private bool isCancelled;
        private bool isNeedleChangeable;
        private readonly Dispatcher dispatcher;
        /// <summary>
        /// Both display flags are passed to the tool-data step's constructor and are pushed into
        /// the step again by the HideSamplesLeft and ShowUserDescription setters.
        /// </summary>
        private bool _hideSampleLeft;
        private bool _showUserDescription = true;

        public SyringeExchangeViewModel()
        {
            HasFinished = false;
            needleGuideTypes = new List<NeedleGuideTypeOption>();
            WizardSteps = new List<WizardStepViewModelBase>();
            // Next depends only on IsBusy, while Previous and Cancel also require the current step
            // to show that button.
            nextCommand = new DelegateCommand(ActivateNextStep, CanActivateNextStep);
            previousCommand = new DelegateCommand(ActivatePreviousStep, CanActivatePreviousStep);
            cancelCommand = new DelegateCommand(ActivateCancelStep, CanActivateCancelStep);
            IsConnecting = false;
            IsBusy = false;
            IsNextButtonEnabled = true;
            IsCancelButtonEnabled = true;
            IsButtonEnabled = true;
            // Captured from the constructing thread; Invoke and the button helpers marshal work to
            // this thread.
            dispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Occurs when ToolInfoUpdatedHandler is updated on complete wizard
        /// </summary>
        public event EventHandler ToolInfoUpdatedHandler;

        protected virtual void OnToolInfoUpdatedHandler(EventArgs e)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = ToolInfoUpdatedHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected internal override void LoadModelFromControlConfiguration()
        {
            // This ToolUpdateConfiguration is handed to every tool-data step, while its ToolData
            // becomes the Tool object below.
            ToolUpdateConfiguration tool = ControlConfiguration.ToolConfiguration;
            IMachineObjectData machineObjectData = ControlConfiguration.ToolConfiguration.ToolData;

            Robot = ControlConfiguration.ToolConfiguration.Robot;
            if (Robot == null)
            {
                // Without a robot no arm or tool handling can be chosen, so loading stops before
                // any data source or step is created.
                throw new ArgumentNullException("No Robot Data given!");
            }

            if (ControlConfiguration.IsOfflineSimulation)
            {
                // In offline simulation the tool configuration must be an
                // OfflineControlConfiguration; any other type fails this cast.
                DataSource = ((OfflineControlConfiguration)ControlConfiguration.ToolConfiguration).GetControlOfflineDataSource();
            }
            else
            {
                // Online, the remote data source is built from the configured protocol, host and
                // port but is not connected here.
                DataSource =
                    new RemoteConnectionDataSource(ControlConfiguration.HostAddress.TransportProtocol)
                    {
                        Host = ControlConfiguration.HostAddress.Host,
                        Port = ControlConfiguration.HostAddress.Port
                    };
            }

            Tool = new Tool(machineObjectData);

            // Assumes that "Left" is the default
            ToolHandlingForChoosenArm = Robot.ToolHandlingLeft;

            // The right arm's handling replaces the default only when the right arm has a mounted
            // tool reference whose address equals the configured tool.
            if (Robot.RightArm != null && Robot.RightArm.ToolReference != null && object.Equals(Robot.RightArm.ToolReference.Address, ControlConfiguration.Tool))
            {
                ToolHandlingForChoosenArm = Robot.ToolHandlingRight;
            }

            // RobotArm is looked up by the tool's object id, independently of the left/right
            // choice above.
            RobotArm = Robot.GetArmFromControllerOrMountedTool(Tool.MachineObject.ObjectId);

            // Offline simulation always gets a single tool-data step, whatever the tool handling,
            // with the last constructor flag true where the online branches pass false.
            if (ControlConfiguration.IsOfflineSimulation)
            {
                var changeToolViewmodel = new ExchangeSyringeWizardChangeToolDataStepViewModel(this, tool, ToolHandlingForChoosenArm, _showUserDescription, _hideSampleLeft, true);
                changeToolViewmodel.ToolViewModel.ShowUserDescriptions = ShowUserDescription;
                changeToolViewmodel.ToolViewModel.HideSamplesLeft = HideSamplesLeft;
                // The step's CanSave event drives the Next button and its tool-info event is
                // re-raised from this view model; each branch repeats this wiring.
                changeToolViewmodel.ToolInfoUpdatedHandler += StepChangeToolData_ToolInfoUpdatedHandler;
                changeToolViewmodel.CanSaveHandler += StepChangeToolData_CanSaveHandler;
                WizardSteps.Add(changeToolViewmodel);
            } 
            else if (ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.OperatorToRSI))
            {
                var changeToolViewmodel = new ExchangeSyringeWizardChangeToolDataStepViewModel(this, tool, ToolHandlingForChoosenArm, _showUserDescription, _hideSampleLeft, false);
                    changeToolViewmodel.ToolInfoUpdatedHandler += StepChangeToolData_ToolInfoUpdatedHandler;
                    changeToolViewmodel.CanSaveHandler += StepChangeToolData_CanSaveHandler;
                    WizardSteps.Add(changeToolViewmodel);
            }
            else if (ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.RSIToRSI))
            {
                // RSI-to-RSI handling puts a move to the exchange position and a manual
                // tool-change step before the data step, giving three steps.
                WizardSteps.Add(new WizardMoveToExchangePositionStepViewModel(this));
                WizardSteps.Add(new WizardMountRsiToolStepViewModel(this, ControlsResources.ChangeNeedleTypeWizard_Label_ChangeTool, TerminalResources.InfoText_ChangeToolManuallyBasic, ControlsResources.ToolConfiguration_ButtonTextNext, string.Empty, ResourcesWpfMapper.ChangeToolRsi_Large, true, false, true));
                var changeToolViewmodel = new ExchangeSyringeWizardChangeToolDataStepViewModel(this, tool, ToolHandlingForChoosenArm, _showUserDescription, _hideSampleLeft, false);
                changeToolViewmodel.ToolInfoUpdatedHandler += StepChangeToolData_ToolInfoUpdatedHandler;
                changeToolViewmodel.CanSaveHandler += StepChangeToolData_CanSaveHandler;
                WizardSteps.Add(changeToolViewmodel);                 
            }
            else if (ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.LSI))
            {
                // LSI uses the same three-step order as RSI-to-RSI; only the info text and the
                // image of the manual change step differ.
                WizardSteps.Add(new WizardMoveToExchangePositionStepViewModel(this));
                WizardSteps.Add(new WizardMountRsiToolStepViewModel(this, ControlsResources.ChangeNeedleTypeWizard_Label_ChangeTool, TerminalResources.InfoText_ChangeToolManually, ControlsResources.ToolConfiguration_ButtonTextNext, string.Empty, ResourcesWpfMapper.ChangeSyringeLsi_Large, true, false, true));
               
                var changeToolViewmodel = new ExchangeSyringeWizardChangeToolDataStepViewModel(this, tool, ToolHandlingForChoosenArm, _showUserDescription,_hideSampleLeft, false);
                changeToolViewmodel.ToolInfoUpdatedHandler += StepChangeToolData_ToolInfoUpdatedHandler;
                changeToolViewmodel.CanSaveHandler += StepChangeToolData_CanSaveHandler;
                WizardSteps.Add(changeToolViewmodel);
            }

            // With an empty list, GetNextStep finishes the wizard at once.
            StartNextStep();
        }

        /// <summary>
        /// Do the necessary buttons enabling based on whether or not the tool change was successful
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">result of the tool change = null: not okay else okay</param>
        private void StepChangeToolData_CanSaveHandler(object sender, EventArgs e)
        {
            // Any non-null argument, even EventArgs.Empty, counts as success.
            if (e != null)
            {
                EnableNextButton();
            }
            else
            {
                DisableNextButton();
            }
        }

        /// <summary>
        /// Pass on tool info update handler event - User finished tool change successfully
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event argument</param>
        private void StepChangeToolData_ToolInfoUpdatedHandler(object sender, EventArgs e)
        {
            OnToolInfoUpdatedHandler(e);
        }

        protected internal override void SaveModelIntoControlConfiguration()
        {             
        }

        public bool IsConnected
        {
            // False until a data source has been created, so FinalStepCompleted skips Disconnect
            // before loading.
            get { return DataSource != null && DataSource.IsConnected; }
        }

        /// <summary>
        /// Reported to OnFinalStateDone: it is true when Next runs past the last step or the list
        /// is empty, and false when Previous runs before the first step.
        /// </summary>
        public bool HasFinished { get; internal set; }
        public  bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                // The setter is called from worker threads, such as a step's connect work, so the
                // command requery runs synchronously on the UI thread before IsBusy's own
                // notification.
                Invoke(
                    () =>
                        {
                            CancelCommand.RaiseCanExecuteChanged();
                            NextCommand.RaiseCanExecuteChanged();
                            PreviousCommand.RaiseCanExecuteChanged();
                            CommandManager.InvalidateRequerySuggested();
                            OnPropertyChanged("CurrentStep");
                        });
                OnPropertyChanged(() => IsBusy);
            }
        }
        public bool IsConnecting { get; set; }

        public List<WizardStepViewModelBase> WizardSteps { get; set; }

        // True if there is a next step
        // false if not
        // calls activate on the step
        public void StartNextStep()
        {
            // Activate runs with the isBusy field written directly, so no command notifications
            // are raised around it; a single CurrentStep notification follows.
            if (GetNextStep() && CurrentStep != null)
            {
                isBusy = true;
                CurrentStep.Activate();
                isBusy = false;
                OnPropertyChanged("CurrentStep");
            }
        }

        // Moves to next WizardSteps
        // Next step or Final step if everything is done
        private bool GetNextStep()
        {
            // Advances at the start (no step, index -1) or when the current step shows Next, and
            // only while another step exists. For example, with three steps at index 2, 3 > 3 is
            // false, so the wizard finishes instead.
            if (((CurrentStep == null && stepIndex == -1) || (CurrentStep != null && CurrentStep.IsNextVisible)) && WizardSteps.Count() > stepIndex + 1)
            {
                CurrentStep = WizardSteps[stepIndex + 1];
                stepIndex++;
                return true;
            }

            // Also reached when the current step hides Next, which closes the wizard as finished.
            HasFinished = true;
            FinalStepCompleted();
            return false;
        }

        private bool GetPreviousStep()
        {
            // stepIndex - 1 != -1 means the index is not 0; CanActivatePreviousStep already
            // requires IsPreviousVisible, so this fails only at the first step.
            if (CurrentStep != null && CurrentStep.IsPreviousVisible && stepIndex - 1 != -1)
            {
                CurrentStep = WizardSteps[stepIndex - 1];
                stepIndex--;
                return true;
            }

            // Going back from the first step closes the wizard and reports HasFinished as false.
            HasFinished = false;
            FinalStepCompleted();
            return false;
        }

        private void DoLongRunningDeactivationProcess()
        {
            // Runs on the thread started by ActivateNextStep, so the step may block on robot work;
            // only a true result advances, marshalled synchronously to the UI thread.
            if (CurrentStep.Deactivate(WizardButtonEnum.Next))
            {
                Invoke(() => { StartNextStep(); });
            }
            // Buttons are re-enabled whether or not the step agreed, so a refusing step leaves the
            // user on it with working buttons.
            EnableAllButtons();
        }

        private void FinalStepCompleted()
        {
            // IsClosing is set on every call, while the callback below is guarded by closed.
            IsClosing = true;
            // If OnFinalStateDone is unset at the first call, closed stays false and a later call
            // can still raise it.
            if (!closed && OnFinalStateDone != null)
            {
                closed = true;
                OnFinalStateDone.Invoke(HasFinished);
            }

            // Disconnect is attempted on every call while connected, not only on the first call.
            if (IsConnected)
            {
                Disconnect();
            }
        }

        private void Disconnect()
        {
            DataSource.Disconnect();
        }

        public Action<bool> OnFinalStateDone { get; set; }
        public bool IsClosing { get; set; }

        public Tool Tool
        {
            get { return toolobj; }
            set
            {
                toolobj = value;
                OnPropertyChanged(() => Tool);
            }
        }

        /// <summary>
        /// Set only in LoadModelFromControlConfiguration; it holds the left-arm handling unless the
        /// right arm carries the configured tool.
        /// </summary>
        internal ToolHandlingBehavior ToolHandlingForChoosenArm { get; private set; }

        public WizardStepViewModelBase CurrentStep
        {
            get { return currentStep; }
            set
            {
                currentStep = value;
                OnPropertyChanged("CurrentStep");
            }
        }

        public Robot Robot { get; set; }
        public RobotArm RobotArm { get; set; }
        public IControlDataSource DataSource { get; set; }

        public Dispatcher Dispatcher
        {
            get { return dispatcher; }
        }

        public List<NeedleGuideTypeOption> NeedleGuideTypeOptions
        {
            get { return needleGuideTypes; }
        }

        public NeedleGuideTypeOption SelectedNeedleGuideType
        {
            get { return selectedNeedleGuideType; }
            set
            {
                selectedNeedleGuideType = value;
                OnPropertyChanged(() => SelectedNeedleGuideType);
            }
        }

        #region CommonViewModelOperation

        /// <summary>
        /// Gets the display next command.
        /// </summary>
        public DelegateCommand NextCommand
        {
            get { return nextCommand; }
        }

        /// <summary>
        /// Gets the display previous command.
        /// </summary>
        public DelegateCommand PreviousCommand
        {
            get { return previousCommand; }
        }

        /// <summary>
        /// Gets the display cancel command.
        /// </summary>
        public DelegateCommand CancelCommand
        {
            get { return cancelCommand; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is cancel button enabled.
        /// </summary>
        /// <value> <c>true</c> if this instance is cancel button enabled; otherwise, <c>false</c>. </value>
        public bool IsCancelButtonEnabled
        {
            get { return isCancelButtonEnabled; }
            set
            {
                isCancelButtonEnabled = value;
                OnPropertyChanged(() => IsCancelButtonEnabled);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is next button enabled.
        /// </summary>
        /// <value> <c>true</c> if this instance is next button enabled; otherwise, <c>false</c>. </value>
        public bool IsNextButtonEnabled
        {
            get { return isNextButtonEnabled; }
            set
            {
                isNextButtonEnabled = value;
                OnPropertyChanged(() => IsNextButtonEnabled);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is back button enabled.
        /// </summary>
        /// <value> <c>true</c> if this instance is back button enabled; otherwise, <c>false</c>. </value>
        public bool IsButtonEnabled
        {
            get { return isButtonEnabled; }
            set
            {
                isButtonEnabled = value;
                OnPropertyChanged(() => IsButtonEnabled);
            }
        }

        #endregion CommonViewModelOperation

        /// <summary>
        /// Gets a value indicating whether the workflow can be run.
        /// </summary>
        /// <value> <c>true</c> if the needle is changeable, the firmware supports the change and the wizard was not cancelled; otherwise, <c>false</c>. </value>
        public bool IsWorkflowRunable
        {
            get { return isNeedleChangeable && isNeedleTypeChangeAvailableInFirmware && !isCancelled; }
        }

        /// <summary>
        /// Hides the Samples left
        /// </summary>
        public bool HideSamplesLeft
        {
            get { return _hideSampleLeft; }
            set 
            {
                _hideSampleLeft = value;
                var step = WizardSteps.FirstOrDefault(x => x is ExchangeSyringeWizardChangeToolDataStepViewModel);
                // Only the first tool-data step receives the value, and each branch builds at most
                // one. Before loading the list is empty, so only the field is stored and the step
                // constructor reads it later.
                if (step != null) ((ExchangeSyringeWizardChangeToolDataStepViewModel)step).ToolViewModel.HideSamplesLeft = value;
                OnPropertyChanged("HideSamplesLeft");
            }
        }

        /// <summary>
        /// Show user descriptions
        /// </summary>
        public bool ShowUserDescription
        {
            get { return _showUserDescription; }
            set 
            {
                _showUserDescription = value;
                // Same propagation as HideSamplesLeft: the field is stored and forwarded to the
                // single tool-data step if it exists.
                var step = WizardSteps.FirstOrDefault(x => x is ExchangeSyringeWizardChangeToolDataStepViewModel); 
                if(step != null) ((ExchangeSyringeWizardChangeToolDataStepViewModel)step).ToolViewModel.ShowUserDescriptions = value;
                OnPropertyChanged("ShowUserDescription");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current info can be saved
        /// </summary>
        public bool CanSave { 
            // False from the moment Cancel is pressed until the step refuses to deactivate.
            get { return !isCancelled; } 
        }

        /// <summary>
        /// Delegate Action to Execute On UI
        /// </summary>
        /// <param name="raise">Belonging Delegate Action</param>
        internal void Invoke(Action raise)
        {
            // From another thread the action runs synchronously on the dispatcher and the caller
            // waits; on the UI thread, or without a dispatcher, it runs inline.
            if (dispatcher != null && dispatcher.CheckAccess() == false)
            {
                dispatcher.Invoke(DispatcherPriority.Normal, (Delegate)raise);
            }
            else
            {
                raise();
            }
        }

        /// <summary>
        /// Processes the closing of the wizard
        /// </summary>
        /// <param name="closed">callback</param>
        public void ProcessClosing(Action closed)
        {
            // The final step and the caller's callback run on a thread-pool thread after the
            // current step has been asked to deactivate.
            BeginClosing(() =>
                             {
                                 FinalStepCompleted();
                                 if (closed != null) closed();
                             });
        }

        /// <summary>
        /// Begins the closing of the wizard
        /// </summary>
        /// <param name="callback">callback</param>
        private void BeginClosing(Action callback)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
                                                              {
                                                                  try
                                                                  {
                                                                      // The Deactivate result is ignored, so closing
                                                                      // proceeds even if the step refuses, and the finally
                                                                      // block runs the callback even if Deactivate throws.
                                                                      CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose);
                                                                  }
                                                                  finally
                                                                  {
                                                                      if (callback != null) callback();
                                                                  }
                                                              });
        }

        private bool CanActivateNextStep(object obj)
        {
            // IsNextButtonEnabled is not consulted here; it is a separate flag.
            return !IsBusy;
        }

        private void ActivatePreviousStep(object obj)
        {
            // Unlike Next, going back does not deactivate the current step and runs on the calling
            // thread.
            GoToPreviousStep();
        }

        private bool CanActivatePreviousStep(object obj)
        {
            return CurrentStep != null && (CurrentStep.IsPreviousVisible && !IsBusy);
        }

        private void ActivateNextStep(object obj)
        {
            // Disabling is only queued on the dispatcher, while the worker thread below starts
            // immediately.
            DisableAllButtons();
            if (CurrentStep != null)
            {
                // A dedicated thread keeps the UI thread free while the step deactivates.
                var thread = new System.Threading.Thread(DoLongRunningDeactivationProcess);
                thread.Start();
            }
        }

        private void ActivateCancelStep(object obj)
        {
            DisableAllButtons();
            // Marking the wizard cancelled before deactivation makes CanSave and IsWorkflowRunable
            // report false unless the step refuses deactivation. The wizard closes only if the
            // step's Deactivate returns true.
            isCancelled = true;
            if (CurrentStep != null)
            {
                var thread = new System.Threading.Thread(DoLongRunningCancelOrCloseDeactivationProcess);
                thread.Start();
            }
        }

        private bool CanActivateCancelStep(object obj)
        {
            // Requires a current step that shows Cancel and no busy state.
            return CurrentStep != null && (CurrentStep.IsCancelVisible && !IsBusy);
        }

        private void DoLongRunningCancelOrCloseDeactivationProcess()
        {
            // Runs on the thread started by ActivateCancelStep; a false result keeps the wizard
            // open.
            if (CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose))
            {
                Invoke(
                    () =>
                        {
                            // FinalStepCompleted runs on the UI thread with HasFinished left as it
                            // was.
                            IsConnecting = true;
                            FinalStepCompleted();
                        });
            }
            else
            {
                // Clearing the flag restores CanSave to true.
                isCancelled = false;
                EnableAllButtons();
            }
        }

        private void GoToPreviousStep()
        {
            // True if there is a next step
            // false if not
            // calls activate on the step
            if (GetPreviousStep())
            {
                // Uses the same field-level busy handling as StartNextStep.
                isBusy = true;
                CurrentStep.Activate();
                isBusy = false;
                OnPropertyChanged(() => CurrentStep);
            }
        }

        /// <summary>
        /// Disables all buttons.
        /// </summary>
        private void DisableAllButtons()
        {
            // Posted with BeginInvoke, so callers on any thread return at once and the three flags
            // change together on the UI thread.
            Dispatcher.BeginInvoke(
                new Action(
                    () =>
                        {
                            IsNextButtonEnabled = false;
                            IsCancelButtonEnabled = false;
                            IsButtonEnabled = false;
                        }));
        }

        /// <summary>
        /// Enables all buttons.
        /// </summary>
        private void EnableAllButtons()
        {
            // Queued behind an earlier disable posted at the same priority, so the enable from a
            // finished worker is applied after the disable that started it.
            Dispatcher.BeginInvoke(
                new Action(
                    () =>
                        {
                            IsNextButtonEnabled = true;
                            IsCancelButtonEnabled = true;
                            IsButtonEnabled = true;
                        }));
        }

        /// <summary>
        /// Disables the next button.
        /// </summary>
        private void DisableNextButton()
        {
            // Posted to the dispatcher so the CanSave event may arrive on any thread.
            Dispatcher.BeginInvoke(new Action(() => { IsNextButtonEnabled = false; }));
        }

        /// <summary>
        /// Enables the next button.
        /// </summary>
        private void EnableNextButton()
        {
            Dispatcher.BeginInvoke(new Action(() => { IsNextButtonEnabled = true; }));
        }
    }
}
