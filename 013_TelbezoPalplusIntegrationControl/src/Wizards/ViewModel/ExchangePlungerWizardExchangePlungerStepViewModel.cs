namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// This ViewModel is the step to exchange the plunger.
    /// </summary>
    public class ExchangePlungerWizardExchangePlungerStepViewModel : WizardStepViewModelImage
    {
        #region Static Fields

        /// <summary>
        /// The logger class.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ExchangePlungerWizardExchangePlungerStepViewModel).FullName);

        #endregion

        #region Fields

        /// <summary>
        /// The parent wizard.
        /// </summary>
        private readonly IWizardViewModelBase parent;

        /// <summary>
        /// The Datasource.
        /// </summary>
        private IMachineDataService dataService;

        /// <summary>
        /// The header object new tool (if a new tool is selected).
        /// </summary>
        private IMachineObjectData updatedCurrentTool;

        /// <summary>
        /// The updated tool name, if it has been changed.
        /// </summary>
        private string updatedToolName = string.Empty;

        /// <summary>
        /// The current tool if no new tool was selected.
        /// </summary>
        private IMachineObjectData oldTool;

        /// <summary>
        /// The PlungerExchangeConfiguration.
        /// </summary>
        private PlungerExchangeConfiguration plungerExchangeConfiguration;

        /// <summary>
        /// Indicates if an RSI tool is the current tool.
        /// </summary>
        private readonly bool isRsi;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ExchangePlungerWizardExchangePlungerStepViewModel class.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        /// <param name="plungerExchangeConfiguration">
        /// The current plunger exchange configuration.
        /// </param>
        /// <param name="text">
        /// The text to display within the step.
        /// </param>
        /// <param name="isRsi">
        /// Indicates if an RSI tool is the current tool.
        /// </param>
        public ExchangePlungerWizardExchangePlungerStepViewModel(IWizardViewModelBase parent, PlungerExchangeConfiguration plungerExchangeConfiguration, string text, bool isRsi)
        {
            this.parent = parent;
            // The data service is fetched once here and fetched again by UdpateRobot, because a
            // reload replaces the robot and the old service may no longer match it.
            this.dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();
            this.isRsi = isRsi;
            this.plungerExchangeConfiguration = plungerExchangeConfiguration;
            this.Text = text;
            this.Title = ControlsResources.ChangePlungerWizard_Label_ReplacePlunger;
            this.NextLinkText = ControlsResources.ToolConfiguration_ButtonTextNext;
            this.PreviousLinkText = ControlsResources.ToolConfiguration_ButtonTextPrevious;
            this.Image = ResourcesWpfMapper.RemoveAndInsertPlunger_Large;
            this.IsCancelVisible = true;
            this.IsNextVisible = true;
            this.IsPreviousVisible = false;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Refreshes the wizard complete view model.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the activation has worked.
        /// </returns>
        public override bool Activate()
        {
            // An RSI tool is homed in place rather than taken from a park station, so only a
            // non-RSI tool needs the park station check before this step can open.
            return this.isRsi || this.IsToolInParkstation();
        }

        /// <summary>
        /// Deactivates the step.
        /// </summary>
        /// <param name="stepDirection">
        /// The step direction.
        /// </param>
        /// <returns>
        /// Returns a value indicating whether the Deactivation has worked.
        /// </returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            if (stepDirection == WizardButtonEnum.Next)
            {
                if (this.isRsi)
                {
                    // The tool is homed first, so the robot reports which tool is mounted before
                    // IsSameTool compares it with the configured one.
                    var newToolMounted = this.MountRsiTool();

                    try
                    {
                        // IsSameTool reloads the robot and can throw when no valid arm or no
                        // mounted tool is found. The catch below turns that into an error box and
                        // sends the arm back to the exchange position.
                        if (newToolMounted && !this.IsSameTool())
                        {
                            var dialogResult =
                                MessageBox.Show(
                                    string.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_MessageBoxText_Text_ChangeTool, this.oldTool.Name, this.updatedToolName),
                                    ControlsResources.ChangePlungerWizard_MessageBoxText_Label_ChangeTool,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning);

                            // Yes accepts the different tool and finishes with a homing reset. No
                            // returns the arm to the exchange position and keeps the wizard on
                            // this step.
                            if (dialogResult.Equals(DialogResult.Yes))
                            {
                                return this.MoveToHome();
                            }

                            this.MoveToExchangePosition();
                            return false;
                        }
                    }
                    catch (DriverOperationFailedException ex)
                    {
                        MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.MoveToExchangePosition();
                        return false;
                    }

                    // This is reached when mounting failed or the same tool came back. A failed
                    // mount returns false without moving the arm.
                    return newToolMounted && this.MoveToHome();
                }

                // The park station check runs again because the tool may have moved since
                // activation, and it also refreshes updatedCurrentTool before ChangeTool uses it.
                return this.IsToolInParkstation() && this.MountToolFromParkstation();
            }

            if (stepDirection == WizardButtonEnum.Cancel)
            {
                return this.Cancel();
            }

            // Previous and any other direction leave the step without touching the robot.
            return true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method executes the cancel/finish activity.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the execution of the cancel activity succeeded or not.
        /// </returns>
        private bool MoveToHome()
        {
            try
            {
                var activityExecutor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // The session text says Cancel because this method also finishes the step after
                // Next.
                using (var session = activityExecutor.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Exchange Plunger Step"))
                {
                    Reset resetActivity;
                    if (this.isRsi)
                    {
                        var homeToolActivity = activityExecutor.Create<HomeAxisUtility>();
                        // The tool axis is the first arm child whose description name starts with
                        // "DriveW". If there is none, the activity gets a null machine object.
                        homeToolActivity.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                        session.EndExecuteActivity(session.BeginExecuteActivity(homeToolActivity));
                    }

                    // Reset always runs after the optional tool homing, inside the same session,
                    // so both steps share one begin and end.
                    resetActivity = activityExecutor.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity));
                }
            }
            catch (PalException ex)
            {
                // Only PalException is caught here, and it is logged without a message box. Other
                // exceptions reach the caller.
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancel the wizard.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the execution of the cancel activity succeeded or not.
        /// </returns>
        private bool Cancel()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The result of MoveToHome is ignored, so once connected, cancel always closes the
            // wizard even if the reset failed.
            this.MoveToHome();
            return true;
        }

        /// <summary>
        /// Mounts the tool from the parkstation.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the mounting of the tool succeeded.
        /// </returns>
        private bool MountToolFromParkstation()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (var session = activityExecutor.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Exchange Plunger Step"))
                {
                    var changeToolActivity = activityExecutor.Create<ChangeTool>();
                    // This relies on IsToolInParkstation having set updatedCurrentTool to a
                    // non-null tool just before. Deactivate checks it first for that reason.
                    changeToolActivity.Tool.Value = this.updatedCurrentTool.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(changeToolActivity));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing activity to mount the tool from the park station.", ex);
                MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether the current tool is located in a parkstation.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the tool was located in the parkstation.
        /// </returns>
        private bool IsToolInParkstation()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Only the first tool that LoadCurrentTool returns is used. With none, the lookup
            // below fails and the error box is shown.
            this.updatedCurrentTool =
                this.parent.Robot.LoadCurrentTool(this.dataService, this.plungerExchangeConfiguration.ToolData).FirstOrDefault();

            var parkstations = this.parent.Robot.LoadParkstations(this.dataService);

            if (this.updatedCurrentTool != null && this.updatedCurrentTool.Parent != null)
            {
                foreach (var parkstation in parkstations)
                {
                    // The tool's parent is its park position, and a station matches when one of
                    // its children has the same ObjectId.
                    var childPosition = parkstation.Children.FirstOrDefault(x => x.ObjectId.Equals(this.updatedCurrentTool.Parent.ObjectId));

                    if (childPosition != null)
                    {
                        // The format receives the tool name, position name, station name and a
                        // newline as its arguments.
                        this.Text = string.Format(
                            CultureInfo.CurrentCulture,
                            ControlsResources.ChangePlungerWizard_InfoText_ReplacePlunger,
                            this.plungerExchangeConfiguration.ToolData.Name,
                            childPosition.ObjectName,
                            parkstation.Name,
                            "\n");

                        return true;
                    }
                }
            }

            // This error box can be raised from a non-UI thread, so it goes through Invoke to
            // marshal onto the wizard dispatcher.
            this.Invoke(
                delegate
                    {
                        MessageBox.Show(
                            string.Format(CultureInfo.CurrentCulture, ControlsResources.ChangePlungerWizard_ErrorMessage_NoToolInParkstation, this.plungerExchangeConfiguration.ToolData.Name),
                            ControlsResources.Wizard_Label_Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    });

            return false;
        }

        /// <summary>
        /// This method executes the activity to move the tool to the exchange position.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the execution of the activity succeeded or not.
        /// </returns>
        private bool MoveToExchangePosition()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // The move uses the arm itself, not the tool axis, as the machine object.
                using (var session = activityExecutor.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Park Tool Step"))
                {
                    var moveToEjectPosition = activityExecutor.Create<MoveToEjectPositionUtility>();
                    moveToEjectPosition.MachineObject.Value = this.parent.RobotArm.Arm.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(moveToEjectPosition));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing activity to move to exchange position.", ex);
                MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method mounts the RSI tool.
        /// </summary>
        /// <returns></returns>
        private bool MountRsiTool()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (var session = activityExecutor.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Exchange Plunger Step"))
                {
                    var homeToolActivity = activityExecutor.Create<HomeAxisUtility>();
                    // Mounting an RSI tool means homing the tool axis only. No change tool
                    // activity is issued.
                    homeToolActivity.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeToolActivity));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing activity to mount the rsi tool.", ex);
                MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method checks if the new mounted tool is the same as the tool already used during configuration.
        /// </summary>
        /// <returns></returns>
        private bool IsSameTool()
        {
            // oldTool is captured only once, so a retry after a mismatch still compares against
            // the configured tool and not the reloaded one.
            if (this.oldTool == null)
            {
                this.oldTool = this.plungerExchangeConfiguration.ToolData;
            }

            if (this.UdpateRobot())
            {
                var currentRobotArm = this.parent.Robot.GetValidArms().FirstOrDefault(a => a.Arm.ObjectId == this.parent.RobotArm.Arm.ObjectId);

                if (currentRobotArm == null)
                {
                    // Both exceptions are thrown to Deactivate, which only catches
                    // DriverOperationFailedException.
                    throw new DriverResourceNotAvailableException("There is no valid robot Arm!");
                }

                if (currentRobotArm.ToolReference == null)
                {
                    // DriverOperationFailedException is what Deactivate catches, so a missing tool
                    // is reported as an error box.
                    throw new DriverOperationFailedException(string.Format(CultureInfo.CurrentCulture, ControlsResources.Wizard_NoTool_InfoText_NoTool, this.oldTool.Name));
                }

                // Sets the updated tool name.
                this.updatedToolName = currentRobotArm.ToolReference.ObjectName;

                // Tools are compared by object name with an ordinal, case-sensitive Equals, not by
                // ObjectId.
                return currentRobotArm.ToolReference.ObjectName.Equals(this.oldTool.Name);
            }

            return false;
        }

        /// <summary>
        /// This method updates the robot
        /// </summary>
        /// <returns></returns>
        private bool UdpateRobot()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                this.dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();
                // Reloading replaces parent.Robot, so later lookups such as GetValidArms see the
                // current hardware state.
                this.parent.Robot = this.plungerExchangeConfiguration.ReloadWithGivenDatasource(this.parent.RobotArm, this.dataService, true);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error while updating robot.", ex);
                MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The invoke overwrite
        /// </summary>
        /// <param name="raise">
        /// The invoking delegate.
        /// </param>
        internal void Invoke(Action raise)
        {
            // When there is no dispatcher, or the caller already has access, the delegate runs
            // synchronously on the current thread.
            if (this.parent.Dispatcher != null && !this.parent.Dispatcher.CheckAccess())
            {
                this.parent.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, raise);
                return;
            }

            raise();
        }
        #endregion
    }
}
