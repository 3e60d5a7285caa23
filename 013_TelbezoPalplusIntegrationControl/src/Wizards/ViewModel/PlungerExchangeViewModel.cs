/*
 * Runs a step-by-step wizard for exchanging the plunger on a robot-mounted tool. The step list is
 * built once from the control configuration, by simulation mode, plunger support and how the
 * chosen arm handles tools. Next and Cancel deactivate the current step on a background thread and
 * marshal the follow-up back to the dispatcher captured at construction. The wizard advances
 * through the list with a shared step index until a step refuses to go on or the list runs out.
 * Ending reports the outcome once through OnFinalStateDone and then disconnects the data source.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Waf.Applications;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    public class PlungerExchangeViewModel : ControlViewModelBase<PlungerExchangeConfiguration>, IWizardViewModelBase
    {

        /// <summary>
        /// Index into WizardSteps of CurrentStep; -1 means no step has been shown yet, which is
        /// what lets GetNextStep pick step 0.
        /// </summary>
        private int stepIndex = -1;

        private bool _isPlungerChangeAvailableInFirmware=false;
        private DelegateCommand nextCommand;
        private DelegateCommand previousCommand;
        private DelegateCommand cancelCommand;
        private bool isBusy;
        private bool isCancelButtonEnabled;
        private bool isNextButtonEnabled;
        private bool isButtonEnabled;
        private bool closed;
        private bool isCancelled;
        private bool _isPlungerChangeable;
        /// <summary>
        /// Captured on the constructing thread and used by Invoke and the button helpers, so the
        /// view model must be created on the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private Tool _toolobj;
        private WizardStepViewModelBase _currentStep;

        public PlungerExchangeViewModel()
        {
            HasFinished = false;
            WizardSteps = new List<WizardStepViewModelBase>();
            nextCommand = new DelegateCommand(ActivateNextStep, CanActivateNextStep);
            previousCommand = new DelegateCommand(ActivatePreviousStep, CanActivatePreviousStep);
            cancelCommand = new DelegateCommand(ActivateCancelStep, CanActivateCancelStep);
            IsConnecting = false;
            IsBusy = false;
            IsButtonEnabled = true;

            // Background threads started by Next and Cancel marshal their UI updates back to this
            // dispatcher.
            _dispatcher = Dispatcher.CurrentDispatcher;

        }

        /// <summary>
        /// Checks the tool and robot data first, so it throws before a data source or any step
        /// exists. It then picks offline or remote data, decides plunger support and arm handling,
        /// builds the step list and shows the first step.
        /// </summary>
        protected internal override void LoadModelFromControlConfiguration()
        {
            IMachineObjectData tool = ControlConfiguration.ToolData;
            Robot = ControlConfiguration.Robot;

            if (tool == null) throw new ArgumentNullException("No Tool Data given!");
            if (Robot == null) throw new ArgumentNullException("No Robot Data given!");

            if (ControlConfiguration.IsOfflineSimulation)
            {
                DataSource = ((OfflineControlConfiguration)ControlConfiguration).GetControlOfflineDataSource();
            }
            else
            {
                DataSource = new RemoteConnectionDataSource(ControlConfiguration.HostAddress.TransportProtocol)
                {
                    Host = ControlConfiguration.HostAddress.Host,
                    Port = ControlConfiguration.HostAddress.Port
                };
            }
            // Later lookups use Tool.MachineObject, so the plunger-item check and the arm lookup
            // must come after this line.
            Tool = new ToolControls.ViewModel.Tool(tool);

            //SPME && SYRINGE ITEM GERÄTS
            bool isPlungerChangeItemExist = Tool.MachineObject.Children.Any(x => x.DescriptionName.Equals("SmartSyringeDescription") || x.DescriptionName.Equals("SmartSpmeDescription"));

            // Defaults to the left arm's handling and switches to the right arm only when its
            // mounted tool address equals the configured tool.
            ToolHandlingForChoosenArm = Robot.ToolHandlingLeft;
            if (Robot.RightArm != null && Robot.RightArm.ToolReference != null && object.Equals(Robot.RightArm.ToolReference.Address, ControlConfiguration.Tool))
            {

                ToolHandlingForChoosenArm = Robot.ToolHandlingRight;
            }

            // The arm is looked up by the tool's object id, and its head features decide whether
            // plunger change is possible at all.
            RobotArm = Robot.GetArmFromControllerOrMountedTool(Tool.MachineObject.ObjectId);
            _isPlungerChangeable = RobotArm.HeadFeatures.HasFlag(HeadSpecialFetures.PlungerChange);



            // Only the first matching branch adds steps. If none matches, for example a supported
            // tool whose handling is neither ParkInPlace nor an RSI mode, the list stays empty and
            // StartNextStep ends the wizard straight away.
            if (ControlConfiguration.IsOfflineSimulation)
            {
                WizardSteps.Add(
                    new ExchangeWizardNothingToDoStepViewModel(ControlsResources.ChangePlungerWizard_Label_Offline,
                                                               ControlsResources.ChangePlungerWizard_InfoText_OfflineSimulation,
                                                               ControlsResources.ToolConfiguration_ButtonTextOk, String.Empty, null, false, false, true));
            }
            else if (!_isPlungerChangeable || !isPlungerChangeItemExist)
            {
                // A single information step ends the wizard when the arm head lacks the
                // plunger-change feature or the tool has no syringe or SPME child.
                WizardSteps.Add(
                    new ExchangeWizardNothingToDoStepViewModel(ControlsResources.ChangePlungerWizard_Label_UserInformation_Error,
                                                               String.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_InfoText_PlungerNotChangeable, Tool.Name),
                                                               ControlsResources.ToolConfiguration_ButtonTextOk, String.Empty, null, false, false, true));
            }
            else if (ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.ParkInPlace))
            {
  
                // Parked tools go through three steps: park, exchange the plunger, then move home.
                WizardSteps.Add(
                    new WizardParkToolStepViewModel(this)
                    {
                        Title = ControlsResources.ChangePlungerWizard_Label_ParkTool,
                        Text = String.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_InstructionText_ParkTool, Tool.Name),
                        NextLinkText = ControlsResources.ToolConfiguration_ButtonTextNext,
                        Image = ResourcesWpfMapper.ParkingStation_2,
                        IsCancelVisible= true,
                        IsNextVisible = true,
                        IsPreviousVisible = false
                    });

                WizardSteps.Add(new ExchangePlungerWizardExchangePlungerStepViewModel(this, ControlConfiguration,ControlsResources.ChangePlungerWizard_InstructionText_RTC_ExchangePlunger,false));
       
                WizardSteps.Add(new ExchangePlungerWizardMoveToHomeStepViewModel(this, 
                                                                                 String.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_InstructionText_RTC_MoveToHomePosition, Tool.Name)));
            }
            else if (ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.RsiTool1) || ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.RsiTool2))
            {
                // RSI tools go through three steps: move to the exchange position, unmount the
                // tool, then replace the plunger.
                WizardSteps.Add(new WizardMoveToExchangePositionStepViewModel(this));
                WizardSteps.Add(new ExchangePlungerWizardUnmountRsiToolStepViewModel(this, ControlsResources.ChangePlungerWizard_Label_UnmountTool,
                                                                       string.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_InstructionText_UnmountTool, Tool.Name),
                                                                       ControlsResources.ToolConfiguration_ButtonTextNext,
                                                                       String.Empty, ResourcesWpfMapper.ChangeToolRsi_Large, true, false, true));

                WizardSteps.Add(new ExchangePlungerWizardExchangePlungerStepViewModel(this, ControlConfiguration,
                                                                                      String.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_InstructionText_RSI_ReplacePlunger, Tool.Name),
                                                                                      true));

            }

            // With three steps and stepIndex -1, GetNextStep selects step 0 and sets the index to
            // 0 before that step is activated.
            StartNextStep();
        }


        public bool IsConnected
        {
            get
            {
                // Null-safe, so closing before a data source exists does not try to disconnect.
                return DataSource != null && DataSource.IsConnected;
            }
        }


        public bool HasFinished { get; internal set; }

        public Action<bool> OnFinalStateDone { get; set; }

        public bool IsClosing { get; set; }

        /// <summary>
        /// Setting this raises CanExecuteChanged on the dispatcher, so Next, Previous and Cancel
        /// are re-evaluated against the new busy state.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                Invoke(() =>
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


        public Tool Tool
        {
            get { return _toolobj; }
            set
            {
                _toolobj = value;
                OnPropertyChanged(() => Tool);
            }
        }

        internal ToolHandlingBehavior ToolHandlingForChoosenArm { get; private set; }

        #region Commands

        public DelegateCommand NextCommand
        {
            get
            {
                return nextCommand;
            }
        }
        public DelegateCommand PreviousCommand
        {
            get
            {
                return previousCommand;
            }
        }
        public DelegateCommand CancelCommand
        {
            get
            {
                return cancelCommand;
            }
        }

        /// <summary>
        /// Button disabling is queued asynchronously, and the step's Deactivate, which may block,
        /// runs on a new thread so the UI stays responsive.
        /// </summary>
        private void ActivateNextStep(object obj)
        {
            DisableButtons();
           

            if (CurrentStep != null)
            {
                var thread = new Thread(DoLongRunningDeactivationProcess);
                thread.Start();
            }

        }

        /// <summary>
        /// Cancel deactivates the step with CancelOrClose on a separate thread. If the step
        /// refuses, the buttons come back and the wizard stays open.
        /// </summary>
        private void ActivateCancelStep(object obj)
        {
            DisableButtons();
            isCancelled = true;

            if (CurrentStep != null)
            {
                var thread = new Thread(DoLongRunningCancelOrCloseDeactivationProcess);
                thread.Start();
            }
        }

        private bool CanActivateNextStep(object obj)
        {
            return !IsBusy;
        }

        private void ActivatePreviousStep(object obj)
        {
            GoToPreviousStep();
        }

        private bool CanActivatePreviousStep(object obj)
        {
            // Previous and Cancel are only available when the current step shows the matching
            // button and no step is busy.
            return CurrentStep != null && CurrentStep.IsPreviousVisible && !IsBusy;
        }

        private bool CanActivateCancelStep(object obj)
        {
            return CurrentStep != null && CurrentStep.IsCancelVisible && !IsBusy;
        }

        /// <summary>
        /// The current step is deactivated with CancelOrClose, and FinalStepCompleted follows
        /// whatever the outcome, then the passed-in action.
        /// </summary>
        public void ProcessClosing(System.Action closed = null)
        {
            BeginClosing(() =>
            {
                FinalStepCompleted();
                if (closed != null) closed();
            });
        }

        #endregion

        public List<WizardStepViewModelBase> WizardSteps { get; set; }

        public WizardStepViewModelBase CurrentStep
        {
            get { return _currentStep; }
            set
            {
                _currentStep = value;
                OnPropertyChanged("CurrentStep");
            }
        }

        public Robot Robot{get; set;}
        public RobotArm RobotArm { get; set; }
        public IControlDataSource DataSource { get; set; }
        public Dispatcher Dispatcher
        {
            get { return _dispatcher; }
        }

        public bool IsButtonEnabled
        {
            get { return isButtonEnabled; }
            set
            {
                isButtonEnabled = value;
                OnPropertyChanged(() => IsButtonEnabled);
            }
        }
        /// <summary>
        /// Writes the isBusy field directly, so no CanExecuteChanged is raised during activation.
        /// Only CurrentStep is re-announced once Activate returns.
        /// </summary>
        public void StartNextStep()
        {
            if (!GetNextStep())
                return;

            if (CurrentStep == null)
                return;

            isBusy = true;
            CurrentStep.Activate();
            isBusy = false;
            OnPropertyChanged("CurrentStep");
        }

        // gibt nur false wenn man sich am ende befindet und man somit also alles fertig hat!
        private bool GetNextStep()
        {
            // Advances when nothing has been shown yet, or when the current step allows Next, and
            // only while a later step exists. With 3 steps at index 2, 3 > 3 fails, so the wizard
            // is marked finished and closed.
            if (((CurrentStep == null && stepIndex == -1) ||
                (CurrentStep != null && CurrentStep.IsNextVisible)) && WizardSteps.Count() > stepIndex + 1)
            {
                CurrentStep = WizardSteps[stepIndex + 1];
                stepIndex++;
                return true;
            }
            HasFinished = true;
            FinalStepCompleted();
            return false;
        }

        private bool GetPreviousStep()
        {
            // Moves back only from an index above 0. Otherwise the wizard closes with HasFinished
            // false, the same outcome as an unfinished run.
            if (CurrentStep != null && CurrentStep.IsPreviousVisible && stepIndex - 1 != -1)
            {
                CurrentStep = WizardSteps[stepIndex - 1];
                stepIndex--;
                return true;
            }
            HasFinished = false;
            FinalStepCompleted();
            return false;
        }

        /// <summary>
        /// Runs on a worker thread. Dispatcher.Invoke blocks until the next step has activated, so
        /// the re-enable queued afterwards comes after that activation.
        /// </summary>
        private void DoLongRunningDeactivationProcess()
        {
            if (CurrentStep.Deactivate(WizardButtonEnum.Next))
            {
                Invoke(StartNextStep);
            }
            EnableButtons();
        }

        /// <summary>
        /// The closed flag lets OnFinalStateDone fire at most once, even when both ending paths
        /// reach this method. The disconnect below still runs on every call while connected.
        /// </summary>
        private void FinalStepCompleted()
        {
            IsClosing = true;

            if (!closed && OnFinalStateDone != null)
            {
                closed = true;
                OnFinalStateDone(HasFinished);
            }

            if(IsConnected)
                Disconnect();
        }

        private void Disconnect()
        {
            DataSource.Disconnect();
        }


        #region Cross Thread Support

        /// <summary>
        /// Runs the action synchronously, either on the captured dispatcher when called from
        /// another thread or directly when already on it.
        /// </summary>
        internal void Invoke(Action raise)
        {
            if (_dispatcher != null && !_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(DispatcherPriority.Normal, raise);
            }
            else
            {
                raise();
            }
        }

        #endregion

        #region Begin/End Wizard

        /// <summary>
        /// Deactivates on a thread-pool thread, and the finally block runs the callback even if
        /// Deactivate throws.
        /// </summary>
        private void BeginClosing(System.Action callback)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose);
                }
                finally
                {
                    if (callback != null)
                    {
                        callback();
                    }
                }
            });
        }

        /// <summary>
        /// A true result means the step agreed to cancel, so the wizard ends on the UI thread. A
        /// false result only restores the buttons.
        /// </summary>
        private void DoLongRunningCancelOrCloseDeactivationProcess()
        {
            if (CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose))
            {
                Invoke(() =>
                {
                    IsConnecting = true;
                    FinalStepCompleted();
                });
            }   
            else
            {
                EnableButtons();
            }
        }

        /// <summary>
        /// Mirrors StartNextStep in the backward direction, with the same busy-flag handling around
        /// Activate.
        /// </summary>
        private void GoToPreviousStep()
        {
            if (!GetPreviousStep())
                return;

            isBusy = true;
            CurrentStep.Activate();
            isBusy = false;
            OnPropertyChanged("CurrentStep");

        }

        /// <summary>
        /// BeginInvoke queues the change without waiting, so the background work may start before
        /// the buttons are visibly disabled.
        /// </summary>
        private void DisableButtons()
        {
            Dispatcher.BeginInvoke((Action) (() =>
                {
                    IsButtonEnabled = false;
                }));
        }

        private void EnableButtons()
        {
            Dispatcher.BeginInvoke((Action) (() =>
                {
                    IsButtonEnabled = true;
                }));
        }

        #endregion
    }
}
