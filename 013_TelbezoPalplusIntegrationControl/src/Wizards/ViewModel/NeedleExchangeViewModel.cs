namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Waf.Applications;
    using System.Windows.Input;
    using System.Windows.Threading;

    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
    using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using Dispatcher = System.Windows.Threading.Dispatcher;

    /// <summary>
    /// ViewModel for the Wizard.
    /// </summary>
    public class NeedleExchangeViewModel : ControlViewModelBase<NeedleTypeExchangeConfiguration>, IExchangeNeedleWizardBase, IWizardViewModelBase
    {
        #region Constructor and fields

        #region Fields

        /// <summary>
        /// The toolobj.
        /// </summary>
        private Tool toolobj;

        /// <summary>
        /// The arm.
        /// </summary>
        private RobotArm arm;

        /// <summary>
        /// The _needle guide types.
        /// </summary>
        private readonly List<NeedleGuideTypeOption> needleGuideTypes;
        
        /// <summary>
        /// The _selected needle guide type.
        /// </summary>
        private NeedleGuideTypeOption selectedNeedleGuideType;

        /// <summary>
        ///  The _needle type collection.
        /// </summary>
        private ObservableCollection<Needle> needleTypeNeedles = new ObservableCollection<Needle>();

        /// <summary>
        /// The _selected needle type needle.
        /// </summary>
        private Needle selectedNeedleTypeNeedle;

        /// <summary>
        /// Internal selected step.
        /// </summary>
        private WizardStepViewModelBase currentStep;

        /// <summary>
        /// Whether the firmware supports a needle type change.
        /// </summary>
        private bool isNeedleTypeChangeAvailableInFirmware;

        /// <summary>
        /// The next command.
        /// </summary>
        private readonly DelegateCommand nextCommand;
        /// <summary>
        /// The previous command.
        /// </summary>
        private readonly DelegateCommand previousCommand;
        /// <summary>
        /// The cancel command.
        /// </summary>
        private readonly DelegateCommand cancelCommand;

        /// <summary>
        ///  Internal step index.
        /// </summary>
        private int stepIndex = -1;

        /// <summary>
        /// The is busy.
        /// </summary>
        private bool isBusy;
        
        /// <summary>
        /// The is button enabled.
        /// </summary>
        private bool isButtonEnabled;
        
        /// <summary>
        /// The closed.
        /// </summary>
        private bool closed;
        
        /// <summary>
        /// The is cancelled.
        /// </summary>
        private bool isCancelled;
        
        /// <summary>
        /// The is needle changeable.
        /// </summary>
        private bool isNeedleChangeable;
        
        /// <summary>
        /// The dispatcher.
        /// </summary>
        private readonly Dispatcher dispatcher;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NeedleExchangeViewModel"/> class.
        /// </summary>
        public NeedleExchangeViewModel()
            : base()
        {
            // Stays false until GetNextStep runs out of steps. It becomes true only when the
            // operator passes the last step with Next. The value is what OnFinalStateDone
            // receives.
            this.HasFinished = false;
            this.needleGuideTypes = new List<NeedleGuideTypeOption>();
            this.WizardSteps = new List<WizardStepViewModelBase>();
            this.nextCommand = new DelegateCommand(this.ActivateNextStep, this.CanActivateNextStep);
            this.previousCommand = new DelegateCommand(this.ActivatePreviousStep, this.CanActivatePreviousStep);
            this.cancelCommand = new DelegateCommand(this.ActivateCancelStep, this.CanActivateCancelStep);
            this.IsConnecting = false;
            this.IsBusy = false;
            this.IsButtonEnabled = true;
            // This captures the dispatcher of the thread that constructs the instance. Invoke,
            // DisableButtons and EnableButtons all marshal to it, so the view model has to be
            // created on the UI thread.
            this.dispatcher = Dispatcher.CurrentDispatcher;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The load model from control configuration.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Tool or robot needs to be set
        /// </exception>
        protected internal override void LoadModelFromControlConfiguration()
        {
            var toolData = base.ControlConfiguration.ToolData;
            this.Robot = base.ControlConfiguration.Robot;

            if (toolData == null)
            {
                throw new ArgumentNullException("No Tool Data given!");
            }

            if (this.Robot == null)
            {
                throw new ArgumentNullException("No Robot Data given!");
            }

            // In offline simulation the data source comes from the configuration itself. The cast
            // assumes an offline configuration is an OfflineControlConfiguration; any other type
            // throws InvalidCastException here.
            if ((base.ControlConfiguration).IsOfflineSimulation)
            {
                this.DataSource = ((OfflineControlConfiguration)base.ControlConfiguration).GetControlOfflineDataSource();
            }
            else
            {
                // Online, the data source is built from the configured host address, transport
                // protocol and port.
                this.DataSource = new RemoteConnectionDataSource(base.ControlConfiguration.HostAddress.TransportProtocol)
                {
                    Host = base.ControlConfiguration.HostAddress.Host,
                    Port = base.ControlConfiguration.HostAddress.Port
                };
            }

            // Tool must be set before GetArmFromControllerOrMountedTool below, which reads its
            // object id.
            this.Tool = new Tool(toolData);

            // A null or empty candidate list means the needle is fixed. In that case only the
            // fixed-needle info step is shown, never the exchange steps.
            if (base.ControlConfiguration.NeedleTypeCandidates != null && base.ControlConfiguration.NeedleTypeCandidates.Any())
            {
                this.isNeedleChangeable = true;
            }
            else
            {
                this.isNeedleChangeable = false;
            }

            // Taken from the configuration as given; the device is not queried here.
            this.isNeedleTypeChangeAvailableInFirmware = base.ControlConfiguration.IsNeedleTypeChangeAvailableInFirmware;

            // defaults to the left arm toolhandlingmode
            this.ToolHandlingForChoosenArm = this.Robot.ToolHandlingLeft;

            // Right-arm handling is chosen only when a right arm exists and its mounted tool
            // address equals the configured tool. Every other case keeps the left-arm default,
            // including a robot without a right arm.
            if (this.Robot.RightArm != null && this.Robot.RightArm.ToolReference != null && Equals(this.Robot.RightArm.ToolReference.Address, base.ControlConfiguration.Tool))
            {
                this.ToolHandlingForChoosenArm = this.Robot.ToolHandlingRight;
            }

            this.RobotArm = this.Robot.GetArmFromControllerOrMountedTool(this.Tool.MachineObject.ObjectId);

            // The order of the checks decides which refusal the operator sees: offline wins over
            // old firmware, and old firmware wins over a fixed needle. Each refusal is a single
            // step with only Next visible, so OK runs out of steps and ends the wizard.
            if (base.ControlConfiguration.IsOfflineSimulation)
            {
                this.WizardSteps.Add(
                    new ExchangeWizardNothingToDoStepViewModel(
                        Resources.ControlsResources.ChangeNeedleTypeWizard_Label_Offline,
                        Resources.ControlsResources.ChangeNeedleTypeWizard_InfoText_OfflineSimulation,
                        Resources.ControlsResources.ToolConfiguration_ButtonTextOk,
                        string.Empty,
                        null,
                        isCancelVisible: false,
                        isPreviousVisible: false,
                        isNextVisible: true));
            }
            else
            {
                if (!this.isNeedleTypeChangeAvailableInFirmware)
                {
                    this.WizardSteps.Add(
                    new ExchangeWizardNothingToDoStepViewModel(
                        Resources.ControlsResources.ChangeNeedleTypeWizard_Label_Firmware_Error,
                        Resources.ControlsResources.ChangeNeedleTypeWizard_InfoText_WrongFirmware,
                        Resources.ControlsResources.ToolConfiguration_ButtonTextOk,
                        string.Empty,
                        null,
                        isCancelVisible: false,
                        isPreviousVisible: false,
                        isNextVisible: true));
                }
                else
                {
                    if (!this.isNeedleChangeable)
                    {
                        this.WizardSteps.Add(
                            new ExchangeWizardNothingToDoStepViewModel(
                                Resources.ControlsResources.ChangeNeedleTypeWizard_Label_FixedNeedle_Error,
                                string.Format(CultureInfo.CurrentCulture, Resources.ControlsResources.ChangeNeedleTypeWizard_InfoText_NeedleNotChangeable, this.Tool.Name),
                                Resources.ControlsResources.ToolConfiguration_ButtonTextOk,
                                string.Empty,
                                null,
                                isCancelVisible: false,
                                isPreviousVisible: false,
                                isNextVisible: true));
                    }
                    else
                    {
                        // Rack handling gives three steps: park the tool, exchange the needle, set
                        // the needle type.
                        if (this.ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.Rack))
                        {
                            this.WizardSteps.Add(
                                           new WizardParkToolStepViewModel(this)
                                           {
                                               Title = Resources.ControlsResources.ChangeNeedleTypeWizard_Label_ParkTool,
                                               Text = string.Format(CultureInfo.CurrentCulture, Resources.ControlsResources.ChangeNeedleTypeWizard_InstructionText_ParkTool, this.Tool.Name),
                                               NextLinkText = Resources.ControlsResources.ToolConfiguration_ButtonTextNext,
                                               Image = Resources.ResourcesWpfMapper.ParkingStation_2,
                                               IsCancelVisible = true,
                                               IsNextVisible = true,
                                               IsPreviousVisible = false
                                           });

                            this.WizardSteps.Add(new ExchangeNeedleWizardExchangeNeedleStepViewModel(this, string.Empty, false));
                            this.WizardSteps.Add(new ExchangeNeedleWizardSetNeedleTypeStepViewModel(this));
                        }
                        else
                        {
                            // Rsi handling gives four steps: move to the exchange position,
                            // unmount, exchange, set the type. Any handling other than Rack,
                            // RsiMounted or RsiAndRack adds no step.
                            if (this.ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.RsiMounted) || this.ToolHandlingForChoosenArm.Equals(ToolHandlingBehavior.RsiAndRack))
                            {
                                this.WizardSteps.Add(new WizardMoveToExchangePositionStepViewModel(this));
                                this.WizardSteps.Add(
                                    new ExchangeNeedleWizardUnmountRsiToolStepViewModel(
                                        this,
                                        Resources.ControlsResources.ChangeNeedleTypeWizard_Label_UnmountTool,
                                        string.Format(CultureInfo.CurrentCulture, Resources.ControlsResources.ChangeNeedleTypeWizard_InstructionText_UnmountTool, this.Tool.Name),
                                        Resources.ControlsResources.ToolConfiguration_ButtonTextNext,
                                        string.Empty,
                                        Resources.ResourcesWpfMapper.ChangeToolRsi_Large,
                                        true,
                                        false,
                                        true));
                                this.WizardSteps.Add(
                                    new ExchangeNeedleWizardExchangeNeedleStepViewModel(
                                        this,
                                        string.Format(CultureInfo.CurrentCulture, Resources.ControlsResources.ChangeNeedleTypeWizard_InstructionText_RSI_ReplaceNeedle, this.Tool.Name),
                                        true));
                                this.WizardSteps.Add(new ExchangeNeedleWizardSetNeedleTypeStepViewModel(this));
                            }
                        }
                    }
                }
            }

            // Must run after the step list is complete, because GetNextStep indexes WizardSteps
            // directly.
            this.StartNextStep();
        }

        /// <summary>
        /// The save model into control configuration.
        /// </summary>
        protected internal override void SaveModelIntoControlConfiguration()
        {
            if (this.SelectedNeedleTypeNeedle != null)
            {
                // The selection is matched back by name, so the stored reference comes from the
                // object held in NeedleTypeNeedles. If no name matches, SelectedNeedleType keeps
                // its previous value.
                var needle = this.NeedleTypeNeedles.FirstOrDefault(x => x.Name.Equals(this.SelectedNeedleTypeNeedle.Name));

                if (needle != null)
                {
                    this.ControlConfiguration.SelectedNeedleType = needle.MachineObject.GetReference();
                }
            }

            // With no guide type selected, the configured guide type is left untouched.
            if (this.SelectedNeedleGuideType != null)
            {
                this.ControlConfiguration.SelectedNeedleGuidType = this.SelectedNeedleGuideType.OptionValue;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets a value indicating whether is connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // False as long as no data source exists, that is, before
                // LoadModelFromControlConfiguration has run.
                return this.DataSource != null && this.DataSource.IsConnected;
            }
        }

        /// <summary>
        /// Gets a value indicating whether has finished.
        /// </summary>
        public bool HasFinished { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether is busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }

            set
            {
                // The field is written first so the CanExecute predicates, which read IsBusy, see
                // the new value when re-queried. The setter can be reached from worker threads,
                // hence the Invoke.
                this.isBusy = value;

                this.Invoke(
                    () =>
                        {
                            this.CancelCommand.RaiseCanExecuteChanged();
                            this.NextCommand.RaiseCanExecuteChanged();
                            this.PreviousCommand.RaiseCanExecuteChanged();

                            // Also makes WPF re-query commands that are bound through
                            // CommandManager rather than through these three DelegateCommands.
                            CommandManager.InvalidateRequerySuggested();

                            this.OnPropertyChanged("CurrentStep");
                        });

                this.OnPropertyChanged(() => this.IsBusy);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is connecting.
        /// </summary>
        public bool IsConnecting { get; set; }

        /// <summary>
        /// Gets or sets the wizard steps.
        /// </summary>
        public List<WizardStepViewModelBase> WizardSteps { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// The start next step.
        /// </summary>
        public void StartNextStep()
        {
            if (this.GetNextStep())
            {
                if (this.CurrentStep != null)
                {
                    // Writes the field, not the property, so no CanExecuteChanged is raised around
                    // Activate. Activate runs synchronously on the calling thread.
                    this.isBusy = true;

                    this.CurrentStep.Activate();

                    this.isBusy = false;

                    // Raised again after Activate so the view picks up whatever Activate changed
                    // on the step.
                    this.OnPropertyChanged("CurrentStep");
                }
            }
        }

        /// <summary>
        /// The get next step.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool GetNextStep()
        {
            // The first call (no step yet, index -1) moves to step 0 if a step exists. After that it
            // advances only if the current step shows Next and another step exists. Example: with
            // 4 steps at index 3, 4 > 4 is false, so the wizard finishes.
            if (((this.CurrentStep == null && this.stepIndex == -1)
                || this.CurrentStep != null && this.CurrentStep.IsNextVisible) && this.WizardSteps.Count() > this.stepIndex + 1)
            {
                // CurrentStep is assigned before stepIndex is incremented; both must move together
                // so that index and list position match.
                this.CurrentStep = this.WizardSteps[this.stepIndex + 1];
                this.stepIndex++;

                return true;
            }

            // Running past the last step is the only path that reports success to
            // OnFinalStateDone.
            this.HasFinished = true;
            this.FinalStepCompleted();

            return false;
        }

        /// <summary>
        /// The get previous step.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool GetPreviousStep()
        {
            // Goes back only from a step that shows Previous and is not the first one. Example: at
            // index 0, 0 - 1 is -1, so the wizard closes with HasFinished false.
            if (this.CurrentStep != null && this.CurrentStep.IsPreviousVisible && this.stepIndex - 1 != -1)
            {
                this.CurrentStep = this.WizardSteps[this.stepIndex - 1];
                this.stepIndex--;

                return true;
            }

            this.HasFinished = false;
            this.FinalStepCompleted();

            return false;
        }

        /// <summary>
        /// The do long running deactivation process.
        /// </summary>
        private void DoLongRunningDeactivationProcess()
        {
            // start waiting and after finishing ui calls activation of the next step
            if (this.CurrentStep.Deactivate(WizardButtonEnum.Next))
            {
                // Deactivate runs on the worker thread and may block while the device works. Only
                // a true result starts the next step, on the dispatcher thread; a false result
                // leaves the current step in place.
                this.Invoke(this.StartNextStep);
            }

            // we need to always enable the button again
            this.EnableButtons();
        }

        /// <summary>
        /// The final step completed.
        /// </summary>
        private void FinalStepCompleted()
        {
            // IsClosing is set before the callback, so a host polling it sees the close even when
            // the callback was already fired or is absent.
            this.IsClosing = true;

            // The closed flag limits OnFinalStateDone to one call, although Next at the end,
            // Previous at the start, cancel and ProcessClosing all end here. If no handler is
            // attached yet, closed stays false and a later call can still fire it.
            if (!this.closed && this.OnFinalStateDone != null)
            {
                this.closed = true;
                this.OnFinalStateDone.Invoke(this.HasFinished);
            }


            // IsConnected also covers a null DataSource.
            if (this.IsConnected)
            {
                this.Disconnect();
            }
        }

        /// <summary>
        /// The disconnect.
        /// </summary>
        private void Disconnect()
        {
            this.DataSource.Disconnect();
        }

        #region Command actions

        /// <summary>
        /// The can activate next step.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanActivateNextStep(object obj)
        {
            // Next depends only on IsBusy, not on IsNextVisible.
            return !this.IsBusy;
        }

        /// <summary>
        /// The next.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void ActivateNextStep(object obj)
        {
            // The disable is queued to the dispatcher; DoLongRunningDeactivationProcess queues the
            // matching enable. Both go in at Normal priority, so they run in this order.
            this.DisableButtons();

            if (this.CurrentStep != null)
            {
                // A dedicated thread keeps a blocking Deactivate off the UI thread. A new Thread
                // is a foreground thread, so it keeps the process alive until Deactivate returns.
                Thread thread = new Thread(this.DoLongRunningDeactivationProcess);
                thread.Start();
            }
        }

        /// <summary>
        /// The previous.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void ActivatePreviousStep(object obj)
        {
            // Previous runs synchronously on the UI thread and does not call Deactivate on the
            // step being left.
            this.GoToPreviousStep();
        }

        /// <summary>
        /// The can activate previous step.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanActivatePreviousStep(object obj)
        {
            return this.CurrentStep != null && this.CurrentStep.IsPreviousVisible && !this.IsBusy;
        }

        /// <summary>
        /// The cancel.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void ActivateCancelStep(object obj)
        {
            this.DisableButtons();
            // Set before the worker starts, so IsWorkflowRunable already reports false while the
            // step winds down.
            this.isCancelled = true;

            if (this.CurrentStep != null)
            {
                // The buttons come back only when the step refuses the cancel.
                Thread thread = new Thread(this.DoLongRunningCancelOrCloseDeactivationProcess);
                thread.Start();
            }
        }

        /// <summary>
        /// The can activate cancel step.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanActivateCancelStep(object obj)
        {
            return this.CurrentStep != null && this.CurrentStep.IsCancelVisible && !this.IsBusy;
        }

        /// <summary>
        /// The closed.
        /// </summary>
        /// <param name="closed">
        /// The closed.
        /// </param>
        public void ProcessClosing(Action closed = null)
        {
            // Deactivate(CancelOrClose) and then FinalStepCompleted both run on a thread-pool
            // thread. OnFinalStateDone is therefore raised off the UI thread in this path.
            this.BeginClosing(() =>
            {
                this.FinalStepCompleted();
                if (closed != null)
                {
                    closed();
                }
            });
        }

        /// <summary>
        /// The begin closing.
        /// </summary>
        /// <param name="callback">
        /// The callback.
        /// </param>
        private void BeginClosing(Action callback)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                // The finally block makes the callback run even when Deactivate throws.
                try
                {
                    this.CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose);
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
        /// The do long running cancel or close deactivation process.
        /// </summary>
        private void DoLongRunningCancelOrCloseDeactivationProcess()
        {
            // The wizard closes only when the step accepts the cancel; the step may go on stopping
            // in the background. Here FinalStepCompleted runs on the UI thread.
            if (this.CurrentStep.Deactivate(WizardButtonEnum.CancelOrClose))
            {
                // we have a chance to stop while the connection/parking started
                // we let the step do this in background
                // after this ui closes
                this.Invoke(
                    () =>
                        {
                            this.IsConnecting = true;
                            this.FinalStepCompleted();
                        });
            }
            else
            {
                this.isCancelled = false;
                this.EnableButtons();
            }
        }

        /// <summary>
        /// The go to previous step.
        /// </summary>
        private void GoToPreviousStep()
        {
            if (this.GetPreviousStep())
            {
                // Same busy handling as StartNextStep: the field is written directly and no
                // command refresh is raised around Activate.
                this.isBusy = true;

                this.CurrentStep.Activate();

                this.isBusy = false;

                this.OnPropertyChanged("CurrentStep");
            }
        }

        #endregion

        #region Other UI controls

        /// <summary>
        /// Disable Buttons in UI.
        /// </summary>
        private void DisableButtons()
        {
            this.Dispatcher.BeginInvoke(new Action(() => { this.IsButtonEnabled = false; }));
        }

        /// <summary>
        /// Enable buttons in UI again.
        /// </summary>
        private void EnableButtons()
        {
            this.Dispatcher.BeginInvoke(new Action(() => { this.IsButtonEnabled = true; }));
        }

        #endregion

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the on final state done.
        /// </summary>
        public Action<bool> OnFinalStateDone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is closing.
        /// </summary>
        public bool IsClosing { get; set; }

        /// <summary>
        /// Gets or sets the tool.
        /// </summary>
        public Tool Tool
        {
            get
            {
                return this.toolobj;
            }

            set
            {
                this.toolobj = value;
                this.OnPropertyChanged(() => this.Tool);
            }
        }

        /// <summary>
        /// Gets the tool handling for choosen arm.
        /// </summary>
        internal ToolHandlingBehavior ToolHandlingForChoosenArm { get; private set; }

        /// <summary>
        /// Gets or sets the current step.
        /// </summary>
        public WizardStepViewModelBase CurrentStep
        {
            get
            {
                return this.currentStep;
            }

            set
            {
                this.currentStep = value;
                // Raised on every set, even if the step is unchanged.
                this.OnPropertyChanged("CurrentStep");
            }
        }

        /// <summary>
        /// Gets or sets the robot.
        /// </summary>
        public Robot Robot { get; set; }

        /// <summary>
        /// Gets or sets the robot arm.
        /// </summary>
        public RobotArm RobotArm { get; set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        public IControlDataSource DataSource { get; set; }

        /// <summary>
        /// Gets the dispatcher.
        /// </summary>
        public Dispatcher Dispatcher
        {
            get
            {
                return this.dispatcher;
            }
        }

        /// <summary>
        /// Gets the needle guide type options.
        /// </summary>
        public List<NeedleGuideTypeOption> NeedleGuideTypeOptions
        {
            get
            {
                return this.needleGuideTypes;
            }
        }

        /// <summary>
        /// Gets or sets the selected needle guide type.
        /// </summary>
        public NeedleGuideTypeOption SelectedNeedleGuideType
        {
            get
            {
                return this.selectedNeedleGuideType;
            }

            set
            {
                this.selectedNeedleGuideType = value;
                this.OnPropertyChanged(() => this.SelectedNeedleGuideType);
            }
        }

        /// <summary>
        /// Gets or sets the needle type needles.
        /// </summary>
        public ObservableCollection<Needle> NeedleTypeNeedles
        {
            get
            {
                return this.needleTypeNeedles;
            }

            set
            {
                this.needleTypeNeedles = value;
                this.OnPropertyChanged("NeedleTypeNeedles");
            }
        }

        /// <summary>
        /// Gets or sets the selected needle type needle.
        /// </summary>
        public Needle SelectedNeedleTypeNeedle
        {
            get
            {
                return this.selectedNeedleTypeNeedle;
            }

            set
            {
                this.selectedNeedleTypeNeedle = value;
                this.OnPropertyChanged("SelectedNeedleTypeNeedle");
            }
        }

        /// <summary>
        /// Gets a value indicating whether is workflow runable.
        /// </summary>
        public bool IsWorkflowRunable
        {
            get
            {
                // isCancelled is only ever set to true, so once cancelled this instance stays not
                // runnable.
                return this.isNeedleChangeable && this.isNeedleTypeChangeAvailableInFirmware && !this.isCancelled;
            }
        }
        #endregion

        #region Invoke

        /// <summary>
        /// The invoke.
        /// </summary>
        /// <param name="raise">
        /// The raise.
        /// </param>
        internal void Invoke(Action raise)
        {
            // Dispatcher.Invoke blocks the caller until raise has run on the UI thread. A worker
            // calling this while the UI thread waits on that same worker would deadlock. With no
            // dispatcher, raise runs inline.
            if (this.dispatcher != null && !this.dispatcher.CheckAccess())
            {
                // this does not work on a ui thread
                // or if dispatcher === null
                this.dispatcher.Invoke(DispatcherPriority.Normal, raise);
            }
            else
            {
                raise();
            }
        }
        #endregion

        #region Interface implementations

        /// <summary>
        /// Gets or sets the needle type candidates datas.
        /// </summary>
        public List<IMachineObjectData> NeedleTypeCandidatesDatas { get; set; }

        /// <summary>
        /// Gets the next command.
        /// </summary>
        public DelegateCommand NextCommand
        {
            get
            {
                return this.nextCommand;
            }
        }

        /// <summary>
        /// Gets the previous command.
        /// </summary>
        public DelegateCommand PreviousCommand
        {
            get
            {
                return this.previousCommand;
            }
        }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public DelegateCommand CancelCommand
        {
            get
            {
                return this.cancelCommand;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is button enabled.
        /// </summary>
        public bool IsButtonEnabled
        {
            get
            {
                return this.isButtonEnabled;
            }

            set
            {
                this.isButtonEnabled = value;
                this.OnPropertyChanged(() => this.IsButtonEnabled);
            }
        }

        /// <summary>
        /// Gets or sets the control configuration.
        /// </summary>
        NeedleTypeExchangeConfiguration IExchangeNeedleWizardBase.ControlConfiguration
        {
            get
            {
                return this.ControlConfiguration;
            }

            set
            {
                this.ControlConfiguration = value;
            }
        }

        #endregion
    }
}
