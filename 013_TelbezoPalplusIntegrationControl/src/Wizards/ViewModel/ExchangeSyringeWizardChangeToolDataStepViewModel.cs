namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
    using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using Telbezo.Palplus.Resources;
    using NLog;

    /// <summary>
    /// This class provides the logic for changing the tool data of the selected tool.
    /// </summary>
    public class ExchangeSyringeWizardChangeToolDataStepViewModel : WizardStepViewModelSpecialSyringeChange
    {
        /// <summary>
        /// The main logger for this class.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(WizardMoveToExchangePositionStepViewModel).FullName);

        /// <summary>
        /// The parent wizard view model.
        /// </summary>
        private readonly IWizardViewModelBase parent;

        /// <summary>
        /// The tool update configuration.
        /// </summary>
        private ToolUpdateConfiguration toolConfiguration;

        /// <summary>
        /// Gets or sets the tool update source view model.
        /// </summary>
        private ToolUpdateSourceViewModel toolUpdateSourceViewModel = new ToolUpdateSourceViewModel();

        /// <summary>
        /// Enabled fields of tool update source view model
        /// </summary>
        private bool isEnabled = true;

        /// <summary>
        /// Indicates whether the tool handling should be done
        /// </summary>
        private ToolHandlingBehavior toolHandlingBehavior;

        /// <summary>
        /// Indicates whether the offline simulation is active
        /// </summary>
        private bool isOfflineSimulation;

        /// <summary>
        /// Indicates whether the user descriptions should be show.
        /// </summary>
        private bool _showUserDescriptions = true;

        /// <summary>
        /// Indicates whether SamplesLeft field should be visible.
        /// </summary>
        private bool _hideSamplesLeft;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeSyringeWizardChangeToolDataStepViewModel" /> class.
        /// </summary>
        /// <param name="parent">The parent wiard view model.</param>
        /// <param name="toolConfiguration">The tool update configuration.</param>
        /// <param name="toolHandlingBehavior">Handling behavior for the tool. true if tool is mounted internaly; otherwise false</param>
        /// <param name="showUserDescriptions">Indicates whether the user descriptions should be show.</param>
        /// <param name="hideSamplesLeft">Indicates whether SamplesLeft field should be visible.</param>
        /// <param name="isOfflineSimulation">Indicates whether the offline simulation is active</param>
        public ExchangeSyringeWizardChangeToolDataStepViewModel(IWizardViewModelBase parent,  ToolUpdateConfiguration toolConfiguration, ToolHandlingBehavior toolHandlingBehavior, bool showUserDescriptions, bool hideSamplesLeft, bool isOfflineSimulation)
        {
            this.parent = parent;
            this.toolHandlingBehavior = toolHandlingBehavior;
            this.isOfflineSimulation = isOfflineSimulation;
            this._hideSamplesLeft = hideSamplesLeft;
            this._showUserDescriptions = showUserDescriptions;
            this.Title = ControlsResources.ChangeNeedleTypeWizard_Label_UpdateToolData;
            this.Text = ControlsResources.ChangeSyringeWizard_InfoText_UpdateToolData;
            this.NextLinkText = ControlsResources.ToolConfiguration_ButtonTextNext;
            this.IsPreviousVisible = false;
            this.IsNextVisible = true;
            this.IsCancelVisible = true;
            this.toolConfiguration = toolConfiguration;
        }

        /// <summary>
        /// Occurs when the tool infos are updated.
        /// </summary>
        public event EventHandler ToolInfoUpdatedHandler;

        /// <summary>
        /// Occurs when the save state of the tool data changes.
        /// </summary>
        public event EventHandler CanSaveHandler;

        /// <summary>
        /// Gets or sets the tool view model.
        /// </summary>
        /// <value>The tool view model.</value>
        public ToolUpdateSourceViewModel ToolViewModel
        {
            get
            {
                return this.toolUpdateSourceViewModel;
            }

            set
            {
                this.toolUpdateSourceViewModel = value;
                this.OnPropertyChanged("ToolViewModel");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the parent wizard is enabled.
        /// </summary>
        /// <value>Returns true if the parent wizard is enabled; otherwise false.</value>
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                this.isEnabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Activates step.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        public override bool Activate()
        {
            this.IsEnabled = true;

            // With DontHandle or offline simulation nothing is read from the controller; the view
            // model is just wired to the configuration.
            if (this.toolHandlingBehavior != ToolHandlingBehavior.DontHandle && !this.isOfflineSimulation)
            {
                this.ReadToolInformation();
                this.OnPropertyChanged("ToolViewModel");
            }
            else
            {
                this.toolConfiguration.ViewModel = this.toolUpdateSourceViewModel;
                // Each Activate adds the handler again without removing it, so CanSaveHandler can
                // fire once per past activation.
                this.toolUpdateSourceViewModel.UpdateCanSaveEventHandler += this.ToolUpdateSourceViewModel_UpdateCanSaveEventHandler;
                this.ToolViewModel.ControlConfiguration = this.toolConfiguration;
            }

            return true;
        }

        /// <summary>
        /// Deactivates step.
        /// </summary>
        /// <param name="stepDirection">The direction of the step.</param>
        /// <returns>Returns true if the method succeedes.</returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            // Disabling first keeps the fields locked while a cancel or home activity runs.
            this.IsEnabled = false;

            // In offline simulation every direction succeeds without touching the robot.
            if (!this.isOfflineSimulation)
            {
                if (stepDirection == WizardButtonEnum.Cancel)
                {
                    // The isOfflineSimulation test here is always false, since this branch is only
                    // reached when not offline.
                    return this.toolHandlingBehavior == ToolHandlingBehavior.DontHandle || this.isOfflineSimulation || this.Cancel();
                }
                else if (stepDirection == WizardButtonEnum.Next)
                {
                    if (this.toolHandlingBehavior != ToolHandlingBehavior.DontHandle && !this.isOfflineSimulation)
                    {
                        // The homing result is ignored, so Next always succeeds even if the move
                        // home failed.
                        this.HomeRobot();
                    }

                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Raises the <see cref="ToolInfoUpdatedHandler"/> event.
        /// </summary>
        /// <param name="e">The event argument.</param>
        protected virtual void OnToolInfoUpdatedHandler(EventArgs e)
        {
            EventHandler handler = this.ToolInfoUpdatedHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="CanSaveHandler"/> event.
        /// </summary>
        /// <param name="e">The event argument.</param>
        protected virtual void OnCanSaveHandler(EventArgs e)
        {
            EventHandler handler = this.CanSaveHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Method to update the tool information
        /// </summary>
        private void ReadToolInformation()
        {
            // When disconnected the previous tool data stays shown and no error is raised.
            if (!this.parent.DataSource.IsConnected)
            {
                return;
            }

            IMachineDataService dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();

            try
            {
                // Setting the view model to null first forces the configuration to treat the
                // following assignment as a change.
                this.toolConfiguration.ViewModel = null;
                this.toolConfiguration.ViewModel = this.toolUpdateSourceViewModel;
                this.toolUpdateSourceViewModel.UpdateCanSaveEventHandler += this.ToolUpdateSourceViewModel_UpdateCanSaveEventHandler;

                // The reload must follow wiring the view model so the loaded data lands in the
                // view model in use.
                this.toolConfiguration.ReloadWithGivenDatasource(this.parent.RobotArm, dataService);

                ((ToolUpdateSourceViewModel)this.toolConfiguration.ViewModel).ShowUserDescriptions = this._showUserDescriptions;
                ((ToolUpdateSourceViewModel)this.toolConfiguration.ViewModel).HideSamplesLeft = this._hideSamplesLeft;
                ((ToolUpdateSourceViewModel)this.toolConfiguration.ViewModel).ControlConfiguration = this.toolConfiguration;
                // Raised only after the view model flags and configuration are set, so listeners
                // see complete data.
                this.OnToolInfoUpdatedHandler(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown; Activate still returns true.
                Logger.ErrorException("Error while reload the tool information.", ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handler for CanSave property, is changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event argument.</param>
        private void ToolUpdateSourceViewModel_UpdateCanSaveEventHandler(object sender, EventArgs e)
        {
            this.OnCanSaveHandler(e);
        }

        /// <summary>
        /// State method if the user has clicked cancel button before wizard ended.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool Cancel()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.Wizard_Label_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }

            try
            {
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Change Tool Data Step"))
                {
                    Reset resetActivity = activityDataHandler.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing cancel activity to reset the robot.", ex);

                // A failed reset is only logged and still returns true, so cancelling is never
                // blocked.
                return true;
            }

            return true;
        }

        /// <summary>
        /// Executes an activity to move the robot home.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool HomeRobot()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.Wizard_Label_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }

            try
            {
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Change Tool Data Step"))
                {
                    MoveToHomeUtility moveToHomeUtility = activityDataHandler.Create<MoveToHomeUtility>();
                    // Homes the whole arm, not a single axis.
                    moveToHomeUtility.MachineObject.Value = this.parent.RobotArm.Arm.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(moveToHomeUtility, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing activity to move home.", ex);

                System.Windows.Forms.MessageBox.Show(
                    ex.Message,
                    ControlsResources.Wizard_Label_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }

            return true;
        }
    }
}
