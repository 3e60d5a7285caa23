/*
 * Provides an image-and-text wizard step for unmounting the tool during a needle exchange, filled
 * entirely from constructor arguments. Activating the step always succeeds, and leaving it by any
 * button other than Cancel does too. Leaving by Cancel blocks only when the parent's data source
 * is disconnected. Otherwise it opens an activity session on the arm, homes the DriveW axis and
 * then resets the robot. A PalException during that sequence is logged and the step still reports
 * success.
 */
using System;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using NLog;
using System.Windows.Forms;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    public class ExchangeNeedleWizardUnmountRsiToolStepViewModel : WizardStepViewModelImage
    {
        #region Fields

        private static readonly Logger Logger = LogManager.GetLogger(typeof(ExchangeNeedleWizardUnmountRsiToolStepViewModel).FullName);

        /// <summary>
        /// Supplies the data source and robot arm that the Cancel sequence uses.
        /// </summary>
        private readonly IExchangeNeedleWizardBase parent;

        #endregion

        /// <summary>
        /// Constructor for new instance.
        /// </summary>
        public ExchangeNeedleWizardUnmountRsiToolStepViewModel(IExchangeNeedleWizardBase parent, string title, string text, string nextLinkText,
                                                           string previousLinkText, object image, bool isNextVisible,
                                                           bool isPreviousVisible, bool isCancelVisible)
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

        public override bool Activate()
        {
            return true;
        }

        /// <summary>
        /// Next and Previous return true without touching the machine; only Cancel runs activities.
        /// </summary>
        public override bool Deactivate(Integration.Controls.ToolControls.WizardButtonEnum stepDirection)
        {
            switch (stepDirection)
            {
                case ToolControls.WizardButtonEnum.Cancel:
                    return this.Cancel();
                default:
                    return true;
            }
        }



        private bool Cancel()
        {
            // This is the only path that returns false, after an error box tells the user there is
            // no connection.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.ChangeNeedleTypeWizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                ActivityExecutorHelper executor = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // The session is opened for the arm's orientation and disposed after both
                // activities have finished.
                using (IActivitySession session = executor.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Move to Exchange Position Step"))
                {
                    HomeAxisUtility homeActivty = executor.Create<HomeAxisUtility>();
                    // Takes the first child of the arm whose DescriptionName starts with "DriveW";
                    // if no child matches, the activity's machine object is set to null.
                    homeActivty.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    // EndExecuteActivity is called straight after BeginExecuteActivity, which
                    // waits for homing to finish before the reset is created and run.
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeActivty, null));

                    Reset resetActivity = executor.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity, null));
                }
            }
            catch (PalException exception)
            {
                // After logging, the method returns true, the same result as a successful cancel,
                // so the step can close even if the robot was not reset.
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", exception);
                return true;
            }
            return true;
        }
    }
}
