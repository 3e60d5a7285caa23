/*
 * Provides a wizard step shown with an image that runs robot activities on the parent wizard's arm
 * when the step is left. On Next it homes the arm's first child whose description name starts with
 * "DriveW". On Cancel it homes that axis and then sends a reset. Both paths need a connected data
 * source and otherwise show an error box and keep the wizard on this step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using MessageBox = System.Windows.Forms.MessageBox;

using NLog;
using NLog.Layouts;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel 
{
    public class WizardMountRsiToolStepViewModel : WizardStepViewModelImage
    {

        private static readonly Logger logger = LogManager.GetLogger(typeof (WizardMountRsiToolStepViewModel).FullName);

        private readonly IWizardViewModelBase parent;

        public WizardMountRsiToolStepViewModel(IWizardViewModelBase parent, string title, string text, string nextLinkText, string previousLinkText, object image, bool isNextVisible, bool isPreviousVisible, bool isCancelVisible)
        {
            this.parent = parent;
            Title = title;
            Text = text;
            NextLinkText = nextLinkText;
            PreviousLinkText = previousLinkText;
            Image = image;
            IsNextVisible = isNextVisible;
            IsPreviousVisible = isPreviousVisible;
            IsCancelVisible = isCancelVisible;
        }

        /// <summary>
        /// Nothing is done on entry, so all robot work happens in Deactivate.
        /// </summary>
        public override bool Activate()
        {
            return true;
        }

        /// <summary>
        /// Any direction other than Next or CancelOrClose returns false, which keeps the wizard on
        /// this step.
        /// </summary>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            if (stepDirection == WizardButtonEnum.CancelOrClose)
            {
                return Cancel();
            }
            else if (stepDirection == WizardButtonEnum.Next)
            {
                return Next();
            }
            return false;
        }

        /// <summary>
        /// A disconnected source blocks the cancel. A PalException during the activities is only
        /// logged and true is still returned, so the wizard closes even when homing or reset
        /// failed.
        /// </summary>
        private bool Cancel()
        {
            if (parent.DataSource.IsConnected == false)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var executor = new ActivityExecutorHelper(parent.DataSource.GetServices());

                // The session is opened with the arm's orientation and a label, and disposing it
                // ends the session after both activities.
                using (var session = executor.BeginSession(parent.RobotArm.Orientation, "Cancel: Wizard Mount RSI Tool Step"))
                {
                    var activity = executor.Create<HomeAxisUtility>();
                    // FirstOrDefault yields null when no child name starts with "DriveW", and that
                    // null is what gets assigned here.
                    activity.MachineObject.Value = parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));

                    // Calling EndExecuteActivity directly on the Begin result waits for the
                    // activity, so the reset below starts only after homing returns.
                    session.EndExecuteActivity(session.BeginExecuteActivity(activity, null));

                    var activity2 = executor.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(activity2, null));

                }
            }
            catch (PalException e)
            {
                logger.ErrorException("Error while executing cancel activity to reset the robot.", e);
            }
            return true;
        }

        /// <summary>
        /// Unlike Cancel, a failed homing is both logged and shown to the user. Returning false
        /// then keeps the wizard on this step.
        /// </summary>
        private bool Next()
        {
            if (parent.DataSource.IsConnected == false)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.Wizard_Label_Error, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
           
                try
                {

                    var executor = new ActivityExecutorHelper(parent.DataSource.GetServices());

                    using (var session = executor.BeginSession(parent.RobotArm.Orientation, "Next: Wizard Mount RSI Tool Step"))
                    {
                        
                        
                        var activity = executor.Create<HomeAxisUtility>();
                        activity.MachineObject.Value = parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));

                        session.EndExecuteActivity(session.BeginExecuteActivity(activity, null));


                    }

                }
                catch (PalException e)
                {
                    logger.ErrorException("Error while executing activity to mount the RSI Tool.", e);
                    MessageBox.Show(e.Message,
                       ControlsResources.Wizard_Label_Error, System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Error);
                    
                    return false;
                }
            return true;
        }
    }
}
