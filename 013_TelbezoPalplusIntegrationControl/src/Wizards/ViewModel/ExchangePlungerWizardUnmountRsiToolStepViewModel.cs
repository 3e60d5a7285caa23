namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System.Linq;
    using System.Windows.Forms;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.Resources;
    using NLog;

    /// <summary>
    /// The wizard step to unmount the rsi tool.
    /// </summary>
    public class ExchangePlungerWizardUnmountRsiToolStepViewModel : WizardStepViewModelImage
    {
        /// <summary>
        /// Only Cancel drives the robot here. Next and Previous pass through unchanged.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ExchangePlungerWizardUnmountRsiToolStepViewModel).FullName);

        private readonly IWizardViewModelBase parent;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ExchangePlungerWizardUnmountRsiToolStepViewModel class.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        /// <param name="title">
        /// The title of the view.
        /// </param>
        /// <param name="text">
        /// The text to show.
        /// </param>
        /// <param name="nextLinkText">
        /// The text for the next link.
        /// </param>
        /// <param name="previousLinkText">
        /// The text to use for the previous link.
        /// </param>
        /// <param name="image">
        /// The image to show.
        /// </param>
        /// <param name="isNextVisible">
        /// Indicates whether the next link should be visible.
        /// </param>
        /// <param name="isPreviousVisible">
        /// Indicates whether the previous link should be visible.
        /// </param>
        /// <param name="isCancelVisible">
        /// Indicates whether the cancel link should be visible.
        /// </param>
        public ExchangePlungerWizardUnmountRsiToolStepViewModel(
            IWizardViewModelBase parent,
            string title,
            string text,
            string nextLinkText,
            string previousLinkText,
            object image,
            bool isNextVisible,
            bool isPreviousVisible,
            bool isCancelVisible)
        {
            this.parent = parent;
            this.Title = title;
            this.Text = text;
            this.NextLinkText = nextLinkText;
            this.PreviousLinkText = previousLinkText;
            this.Image = image;
            this.IsNextVisible = isNextVisible;
            this.IsPreviousVisible = isPreviousVisible;
            this.IsCancelVisible = isCancelVisible;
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
            return true;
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
            if (stepDirection == WizardButtonEnum.Cancel)
            {
                return this.Cancel();
            }

            return true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method executes the cancel activity.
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

            try
            {
                var activityExecutor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (var session = activityExecutor.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Move to Exchange Position Step"))
                {
                    var homeToolActivity = activityExecutor.Create<HomeAxisUtility>();
                    // The tool axis, found by the "DriveW" prefix, is homed before the reset, in
                    // the same order as the exchange step's cancel path.
                    homeToolActivity.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeToolActivity));

                    var resetActivity = activityExecutor.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", ex);
                // Like the move home step, a failed cancel is logged and swallowed so the wizard
                // can still close.
                return true;
            }

            return true;
        }

        #endregion
    }
}
