namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System.Linq;
    using System.Windows.Forms;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.Resources;
    using NLog;

    /// <summary>
    /// The step to move to the home position.
    /// </summary>
    public class ExchangePlungerWizardMoveToHomeStepViewModel : WizardStepViewModelBase
    {
        #region Static Fields

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ExchangePlungerWizardMoveToHomeStepViewModel).FullName);

        #endregion

        #region Fields

        /// <summary>
        /// Contains the parental wizard.
        /// </summary>
        private readonly IWizardViewModelBase _parent;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ExchangePlungerWizardMoveToHomeStepViewModel class.
        /// </summary>
        /// <param name="parent">
        /// The parent view model.
        /// </param>
        /// <param name="text">
        /// The text to display within the view.
        /// </param>
        public ExchangePlungerWizardMoveToHomeStepViewModel(IWizardViewModelBase parent, string text)
        {
            this._parent = parent;
            this.Title = ControlsResources.ChangePlungerWizard_Label_MoveToHome;
            this.Text = text;
            this.NextLinkText = ControlsResources.ChangePlungerWizard_ButtonTextFinish;
            this.PreviousLinkText = string.Empty;
            this.IsNextVisible = true;
            this.IsPreviousVisible = false;
            this.IsCancelVisible = false;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Refreshes the wizard complete view model.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the activation could be executed.
        /// </returns>
        public override bool Activate()
        {
            return true;
        }

        /// <summary>
        /// Deactivates the step.
        /// </summary>
        /// <param name="stepDirection">
        /// The step direction.
        /// </param>
        /// <returns>
        /// Returns a value indicating whether the deactivation could be executed.
        /// </returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            if (stepDirection == WizardButtonEnum.Cancel)
            {
                return this.Cancel();
            }

            // Every direction other than Cancel, including Next, homes the robot, so this step
            // cannot be left without moving the arm.
            return this.HomeRobot();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Homes the robot - the current tool and the robot arm.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the home robot could be executed.
        /// </returns>
        private bool HomeRobot()
        {
            if (!this._parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this._parent.DataSource.GetServices());

                using (var session = activityExecutor.BeginSession(this._parent.RobotArm.Orientation, "Next: Wizard Move to Home Step"))
                {
                    // The tool axis is homed before the arm moves home, both within one session.
                    var homeToolActivity = activityExecutor.Create<HomeAxisUtility>();
                    homeToolActivity.MachineObject.Value = this._parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeToolActivity));

                    var homeActivity = activityExecutor.Create<MoveToHomeUtility>();
                    homeActivity.MachineObject.Value = this._parent.RobotArm.Arm.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeActivity));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing activity to move home.", ex);
                MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels the wizard.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the Cancel method could be executed.
        /// </returns>
        private bool Cancel()
        {
            if (!this._parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this._parent.DataSource.GetServices());

                // The session text names a different step but the activity is only a reset.
                using (var session = activityExecutor.BeginSession(this._parent.RobotArm.Orientation, "Cancel: Wizard Set Needle Type Step"))
                {
                    var resetActivity = activityExecutor.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", ex);
                // A failed reset is logged and the cancel still succeeds, so the wizard can close.
                // Only a missing connection blocks it.
                return true;
            }

            return true;
        }
        #endregion
    }
}
