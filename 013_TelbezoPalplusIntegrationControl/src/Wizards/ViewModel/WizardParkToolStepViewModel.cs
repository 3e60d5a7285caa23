/*
 * Wizard step that connects the parent's data source when activated and runs robot activities when
 * left. Activate returns at once and connects on a thread-pool thread while flagging the parent
 * busy and connecting. Deactivate with Next parks the tool and homes the arm; with CancelOrClose
 * it resets the robot. Each activity runs in a session on the parent arm's orientation. Both
 * directions refuse with an error box when the data source is not connected.
 */
using System;
using System.Threading;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using NLog;
using System.Windows.Forms;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    public class WizardParkToolStepViewModel : WizardStepViewModelImage
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(WizardParkToolStepViewModel).FullName);
        private readonly IWizardViewModelBase parent;
       
        public WizardParkToolStepViewModel(IWizardViewModelBase parent)
        {
            this.parent = parent;
        } 

        /// <summary>
        /// Returns true before the connection exists; the parent stays busy until the background
        /// connect ends.
        /// </summary>
        public override bool Activate()
        {           
            StartConnect();
            return true;
        }

        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            switch (stepDirection)
            {
                case WizardButtonEnum.CancelOrClose:
                    return Cancel();
                case WizardButtonEnum.Next:
                    return Next();
            }
            // Any other direction is refused.
            return false;
        }

        private bool Cancel()
        {
            if (!parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Refusing keeps an unconnected wizard open when Cancel is pressed.
                return false;
            }

            try
            {
                var helper = new ActivityExecutorHelper(parent.DataSource.GetServices());
                using (var session = helper.BeginSession(parent.RobotArm.Orientation, "Cancel: Wizard Park Tool Step"))
                {
                    var reset = helper.Create<Reset>();
                    // Begin and End are paired directly, so the reset finishes before the session
                    // is disposed.
                    session.EndExecuteActivity(session.BeginExecuteActivity(reset, null));
                }
            } 
            catch (PalException pe)
            {
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", pe);
                // A failed reset is only logged and still lets the wizard close.
                return true;
            }

            return true;
        }

        private bool Next()
        {
            if (!parent.DataSource.IsConnected)
            {
                MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var helper = new ActivityExecutorHelper(parent.DataSource.GetServices());
                using (var session = helper.BeginSession(parent.RobotArm.Orientation, "Next: Wizard Park Tool Step"))
                {
                    var parkTool = helper.Create<ParkTool>();
                    // Parking finishes before homing starts, and both run in one session.
                    session.EndExecuteActivity(session.BeginExecuteActivity(parkTool, null));

                    var moveToHome = helper.Create<MoveToHomeUtility>();                    
                    // Homing targets the parent's arm by reference.
                    moveToHome.MachineObject.Value = parent.RobotArm.Arm.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(moveToHome, null));
                }
            }
            catch (PalException pe)
            {
                Logger.ErrorException("Error while executing activity to park the tool to the park station and to home the arm.", pe);
                MessageBox.Show(pe.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any activity failure is shown and refuses Next, so the user stays on this step.
                return false;
            }

            return true;
        }

        private void StartConnect()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    parent.IsConnecting = true;
                    // IsBusy is set through the parent, whose setter in the syringe wizard
                    // re-queries Next, Previous and Cancel, all of which require not busy.
                    parent.IsBusy = true;
                    Connect();
                }
                catch (Exception ex)
                {
                    Logger.ErrorException("Error while connecting to robot.", ex);
                    // Connect errors, including the already-connected case, are shown rather than
                    // propagated, and the finally block clears both flags.
                    MessageBox.Show(ex.Message, ControlsResources.Wizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    parent.IsConnecting = false;
                    parent.IsBusy = false;
                }
            });
        }

        internal void Invoke(Action raise)
        {
            // Same marshalling as the parent's Invoke, using the parent's dispatcher.
            if (parent.Dispatcher != null && !parent.Dispatcher.CheckAccess())
            {
                parent.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (Delegate)raise);
            }
            else
            {
                raise();
            }
        }

        public void Connect()
        {            
            if (parent.DataSource.IsConnected)
            {
                // Activating again while still connected ends here, and StartConnect shows the
                // message.
                throw new PalInvalidOperationException("Already connected");
            }

            parent.DataSource.Connect();
        }
    }
}
