/*
 * Runs the needle replacement step of a wizard against the robot controller reached through the
 * parent wizard's data source, in one of two modes fixed by the constructor flag. In RSI mode,
 * leaving with Next homes an axis, reloads the robot and compares the mounted tool's name with the
 * old tool's name. If they differ, the user must confirm the new tool, and declining sends the arm
 * back to the exchange position. Otherwise, activation checks that the current tool sits in a park
 * station slot, and Next mounts that tool with a ChangeTool activity. IsToolInParkstation stores
 * updatedCurrentTool for MountToolFromParkstation, and each robot action opens its own session and
 * blocks until the activity ends, with failures shown in message boxes and reported as false.
 */
namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Threading;
    using System.Windows.Forms;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
    using Telbezo.Palplus.Resources;
    using MachineObjectReference = Telbezo.Palplus.Base.MachineObjectReference;

    /// <summary>
    /// This class provides the functionality for the replace needle step.
    /// </summary>
    public class ExchangeNeedleWizardExchangeNeedleStepViewModel : WizardStepViewModelImage
    {
        /// <summary>
        /// The main logger for this class.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(ExchangeNeedleWizardExchangeNeedleStepViewModel).FullName);

        /// <summary>
        /// The parent wizard view model.
        /// </summary>
        private readonly IExchangeNeedleWizardBase parent;

        /// <summary>
        /// Not readonly because UdpateRobot replaces it with a fresh service from the data source
        /// before reloading the robot.
        /// </summary>
        private IMachineDataService dataService;

        /// <summary>
        /// True if a RSI needle exchange should be done; otherwise false.
        /// </summary>
        private readonly bool isRsi;

        /// <summary>
        /// Gets or sets the updated tool.
        /// </summary>
        /// <value>The updated tool.</value>
        private IMachineObjectData updatedCurrentTool;

        /// <summary>
        /// String with the updated tool name
        /// </summary>
        private string updatedToolName = string.Empty;

        /// <summary>
        /// Gets or sets old tool.
        /// </summary>
        private IMachineObjectData oldTool;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeNeedleWizardExchangeNeedleStepViewModel"/> class.
        /// </summary>
        /// <param name="parent">The parent wiard view model.</param>
        /// <param name="text">The label text.</param>
        /// <param name="isRsi">True if a RSI needle exchange should be done; otherwise false.</param>
        public ExchangeNeedleWizardExchangeNeedleStepViewModel(
            IExchangeNeedleWizardBase parent,
            string text,
            bool isRsi)
        {
            this.parent = parent;
            // Fetched once here for IsToolInParkstation; UdpateRobot refreshes it in RSI mode.
            this.dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();

            this.isRsi = isRsi;
            this.Text = text;
            this.Title = ControlsResources.ChangeNeedleTypeWizard_Label_ReplaceNeedle;
            this.NextLinkText = ControlsResources.ToolConfiguration_ButtonTextNext;
            this.PreviousLinkText = ControlsResources.ToolConfiguration_ButtonTextPrevious;
            this.Image = ResourcesWpfMapper.RemoveAndReplaceNeedle_Large;
            this.IsCancelVisible = true;
            this.IsNextVisible = true;
            // Only Cancel and Next are offered, so the step is left forward or aborted.
            this.IsPreviousVisible = false;
        }

        /// <summary>
        /// Called when the step is activated.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        public override bool Activate()
        {
            // In RSI mode activation succeeds without contacting the controller; otherwise the
            // step opens only when the current tool is found in a park station slot, which also
            // rewrites Text with the slot and station names.
            return this.isRsi || this.IsToolInParkstation();
        }

        /// <summary>
        /// Called when the step is deactivated.
        /// </summary>
        /// <param name="stepDirection">The direction of the step.</param>
        /// <returns>Returns true if the method succeedes.</returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            // Only Next and Cancel trigger controller work; any other direction falls through to
            // return true.
            if (stepDirection == WizardButtonEnum.Next)
            {
                if (this.isRsi)
                {
                    // False when the controller is not connected or homing failed; in both cases
                    // the user has already seen a message.
                    bool result = this.MountRsiTool();

                    // IsSameTool throws DriverOperationFailedException when the reloaded arm
                    // carries no tool; that case is shown here and the arm is sent back to the
                    // exchange position.
                    try
                    {
                        // Short-circuit: the robot reload and name comparison run only after
                        // homing succeeded; an unchanged tool name skips the question and returns
                        // result.
                        if (result && !this.IsSameTool())
                        {
                            // The message is formatted with the old tool name first and the newly
                            // detected name second; answering Yes accepts the different tool and
                            // lets the wizard move on.
                            if (MessageBox.Show(
                                    string.Format(
                                        CultureInfo.CurrentCulture,
                                        ControlsResources.ChangeNeedleTypeWizard_MessageBoxText_Text_ChangeTool,
                                        this.oldTool.Name,
                                        this.updatedToolName),
                                    ControlsResources.ChangeNeedleTypeWizard_MessageBoxText_Label_ChangeTool,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation).Equals(DialogResult.Yes))
                            {
                                return true;
                            }
                            else
                            {
                                // On No the arm returns to the exchange position so the needle can
                                // be swapped again; that call's own result is ignored and the step
                                // reports false.
                                this.MoveToExchangePosition();
                                return false;
                            }
                        }
                    }
                    catch (DriverOperationFailedException ex)
                    {
                        MessageBox.Show(
                            ex.Message,
                            ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // Same recovery as declining the new tool: the arm goes back to the
                        // exchange position and the step reports false.
                        this.MoveToExchangePosition();

                        return false;
                    }

                    // Reached when homing failed (false) or when the mounted tool has the same
                    // name as the old one (true).
                    return result;
                }
                else
                {
                    // The park station check runs again because it refreshes updatedCurrentTool,
                    // which MountToolFromParkstation hands to ChangeTool; if the check fails, no
                    // mount is attempted.
                    return this.IsToolInParkstation() && this.MountToolFromParkstation();
                }
            }
            else if (stepDirection == WizardButtonEnum.Cancel)
            {
                // Cancel returns false only when the controller is not connected; activity
                // failures during cancel still yield true.
                return this.Cancel();
            }

            return true;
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
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            try
            {
                // A new helper is built from the data source's current services on every call, as
                // in the other activity methods.
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // The session is opened with the wizard arm's orientation and a label string, and
                // disposing it at the end of the using block closes it.
                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Exchange Needle Step"))
                {
                    if (this.isRsi)
                    {
                        HomeAxisUtility homeAxisUtility = activityDataHandler.Create<HomeAxisUtility>();
                        // Takes the first child of the arm whose description name starts with
                        // "DriveW"; when no child matches, null is assigned.
                        homeAxisUtility.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                        // EndExecuteActivity is called right after BeginExecuteActivity, so this
                        // line blocks until the activity finishes on the controller.
                        session.EndExecuteActivity(session.BeginExecuteActivity(homeAxisUtility, null));
                    }

                    // The reset runs in both modes, after the optional axis homing, inside the
                    // same session.
                    Reset resetActivity = activityDataHandler.Create<Reset>();
                    session.EndExecuteActivity(session.BeginExecuteActivity(resetActivity, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing cancel activity to reset the robot.", ex);

                // A failing reset is only logged, with no message box, so cancelling still
                // succeeds.
                return true;
            }

            return true;
        }

        /// <summary>
        /// Executes an activity to mount the tool from the park station.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool MountToolFromParkstation()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            try
            {
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Cancel: Wizard Exchange Needle Step"))
                {
                    ChangeTool changeToolUtility = activityDataHandler.Create<ChangeTool>();
                    // updatedCurrentTool was set by IsToolInParkstation, which Deactivate calls
                    // immediately before this method.
                    changeToolUtility.Tool.Value = this.updatedCurrentTool.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(changeToolUtility, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing activity to mount the tool from the park station.", ex);

                // Unlike Cancel, a failed mount is shown to the user and reported as false.
                MessageBox.Show(
                    ex.Message,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the old tool is now used in a parkstation. If not previous step will
        /// be cancled and requests the current tool is removed form its parent.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool IsToolInParkstation()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            // Only the first current tool loaded for the configured tool data is considered; an
            // empty result leaves null, which leads to the not-in-park-station message.
            this.updatedCurrentTool = this.parent.Robot.LoadCurrentTool(this.dataService, this.parent.ControlConfiguration.ToolData).FirstOrDefault();
            // Park stations are loaded on every check, so the slot lookup reflects the
            // controller's current layout.
            IEnumerable<IMachineObjectData> parkstations = this.parent.Robot.LoadParkstations(this.dataService);

            // Case: Old tool is in a parkstation
            if (this.updatedCurrentTool != null && this.updatedCurrentTool.Parent != null)
            {
                foreach (IMachineObjectData parkstation in parkstations)
                {
                    // The tool's parent object is matched by ObjectId against each station's
                    // children; the first station that holds that slot wins.
                    MachineObjectReference toolParentSlot = parkstation.Children.FirstOrDefault(x => x.ObjectId.Equals(this.updatedCurrentTool.Parent.ObjectId));

                    if (toolParentSlot != null)
                    {
                        // Placeholders receive the configured tool name, the slot name, the
                        // station name and a newline string for line breaks inside the resource
                        // text.
                        this.Text = string.Format(
                            CultureInfo.CurrentCulture,
                            ControlsResources.ChangeNeedleTypeWizard_InfoText_RemoveNeedle,
                            this.parent.ControlConfiguration.ToolData.Name,
                            toolParentSlot.ObjectName,
                            parkstation.Name,
                            "\n");

                        return true;
                    }
                }
            }

            // Case: Old rool is not in a parkstation
            this.Invoke(() => { MessageBox.Show(string.Format(CultureInfo.CurrentCulture, ControlsResources.ChangeNeedleTypeWizard_ErrorMessage_NoToolInParkstation, this.parent.ControlConfiguration.ToolData.Name), ControlsResources.ChangeNeedleTypeWizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand); });
            // Reached when there is no current tool, the tool has no parent, or no station holds
            // its parent slot; the message above goes through Invoke so it runs on the parent's
            // dispatcher thread.
            return false;
        }

        /// <summary>
        /// Executes an activity to move to the exchange position.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool MoveToExchangePosition()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            try
            {
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Park Tool Step"))
                {
                    MoveToEjectPositionUtility moveToEjectPositionUtility = activityDataHandler.Create<MoveToEjectPositionUtility>();
                    // The eject position activity targets the whole arm by reference, not a single
                    // axis.
                    moveToEjectPositionUtility.MachineObject.Value = this.parent.RobotArm.Arm.GetReference();
                    session.EndExecuteActivity(session.BeginExecuteActivity(moveToEjectPositionUtility, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing activity to move to exchange position.", ex);

                MessageBox.Show(
                    ex.Message,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            // True only when the activity completed without a PalException; Deactivate ignores
            // this result.
            return true;
        }

        /// <summary>
        /// Executes an activity to mount the rsi tool.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool MountRsiTool()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            try
            {
                ActivityExecutorHelper activityDataHandler = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // Homing runs in a session separate from the later robot reload, so it has
                // finished before IsSameTool reads the tool.
                using (IActivitySession session = activityDataHandler.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Exchange Needle Step"))
                {
                    HomeAxisUtility homeAxisUtility = activityDataHandler.Create<HomeAxisUtility>();
                    // Same "DriveW" child lookup as in Cancel; a missing child leaves the value
                    // null.
                    homeAxisUtility.MachineObject.Value = this.parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));
                    session.EndExecuteActivity(session.BeginExecuteActivity(homeAxisUtility, null));
                }
            }
            catch (PalException ex)
            {
                Logger.ErrorException(
                    "Error while executing activity to mount the rsi tool.", ex);

                MessageBox.Show(
                    ex.Message,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the old tool like the new tool.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool IsSameTool()
        {
            // The old tool is captured only on the first call, so repeated attempts after
            // declining keep comparing against the same tool.
            if (this.oldTool == null)
            {
                this.oldTool = this.parent.ControlConfiguration.ToolData;
            }

            // A failed reload skips the comparison and returns false, which Deactivate treats as a
            // different tool and asks the user about.
            if (this.UdpateRobot())
            {
                // Finds the arm in the freshly reloaded robot whose ObjectId equals the wizard's
                // arm.
                var arm = this.parent.Robot.GetValidArms().FirstOrDefault(a => a.Arm.ObjectId == this.parent.RobotArm.Arm.ObjectId);

                if (arm == null)
                {
                    throw new DriverResourceNotAvailableException("There is no valid robot Arm!");
                }

                if (arm.ToolReference == null)
                {
                    // The message names the old tool; Deactivate catches this exception type and
                    // returns the arm to the exchange position.
                    throw new DriverOperationFailedException(string.Format(CultureInfo.CurrentCulture, ControlsResources.ChangeNeedleTypeWizard_InfoText_NoTool, this.oldTool.Name));
                }

                // Stored for the confirmation text shown by Deactivate.
                this.updatedToolName = arm.ToolReference.ObjectName;

                // string.Equals is ordinal and case-sensitive, so "Needle A" and "needle A" count
                // as different tools and trigger the confirmation.
                return arm.ToolReference.ObjectName.Equals(this.oldTool.Name);
            }

            return false;
        }

        /// <summary>
        /// Updates the robot.
        /// </summary>
        /// <returns>Returns true if the method succeedes.</returns>
        private bool UdpateRobot()
        {
            // Case: Controller not connected.
            if (!this.parent.DataSource.IsConnected)
            {
                MessageBox.Show(
                    ControlsResources.ToolConfiguration_MessageStateNotConnected,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            // Any exception is caught here, not only PalException, so reload errors never leave
            // this method.
            try
            {
                this.dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();
                // Replaces the parent's Robot, so later GetValidArms calls see the tool currently
                // mounted on the controller.
                this.parent.Robot = this.parent.ControlConfiguration.ReloadWithGivenDatasource(this.parent.RobotArm, this.dataService, true);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error while updating robot.", ex);

                MessageBox.Show(
                    ex.Message,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets an action in the dispatcher queue.
        /// </summary>
        /// <param name="raise">Anonymous method which will be handled by the dispatcher.</param>
        internal void Invoke(Action raise)
        {
            // With a dispatcher present and the caller on another thread, the action runs
            // synchronously on the dispatcher thread at Normal priority.
            if (this.parent.Dispatcher != null && !this.parent.Dispatcher.CheckAccess())
            {
                this.parent.Dispatcher.Invoke(DispatcherPriority.Normal, raise);
                return;
            }

            // Runs directly on the calling thread when there is no dispatcher or the caller
            // already has access.
            raise();
        }
    }
}
