/*
 * Runs the wizard step where a needle type and a needle guide type are chosen for a robot arm
 * tool, keeping the lists and selections in the parent wizard object. Activate reloads the robot
 * configuration from the connected data source, then fills the parent's needle and guide option
 * lists and preselects the configured entries. Deactivate runs a Reset activity on Cancel.
 * Otherwise it compares the chosen needle and guide type with the configuration, asks the user to
 * confirm any change, then homes the W drive and moves the arm home. Each machine operation first
 * checks the data source connection, and failures are shown in message boxes, logged, or both.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using NLog;
using ParameterSet = System.Collections.ObjectModel.Collection<Telbezo.Palplus.Base.ParameterFramework.IParameter>;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;

#endregion

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    /// <summary>
    /// View model class for Set Needle Type Step of the exchange needle wizard
    /// </summary>
    /// 
    public class ExchangeNeedleWizardSetNeedleTypeStepViewModel : WizardStepViewModelSpecialNeedleType
    {
        #region private member variables
        /// <summary>
        /// Wizard host holding the candidate lists and selections; the public properties below read
        /// and write through it instead of keeping their own copies.
        /// </summary>
        private IExchangeNeedleWizardBase parent;
        /// <summary>
        /// Set in UdpateRobot from the data source's services and handed to the configuration
        /// reload.
        /// </summary>
        private IMachineDataService dataService;
        /// <summary>
        /// Backing field for Tool, replaced with a new Tool on every ReadTool.
        /// </summary>
        private Tool toolobj;
        /// <summary>
        /// Starts true; Deactivate clears it, and Activate or a declined confirmation sets it back.
        /// </summary>
        private bool isEnabled = true;
        #endregion

        #region constructor and initialization

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="parent">The controls is the parent of the setting needle type step</param>
        public ExchangeNeedleWizardSetNeedleTypeStepViewModel(IExchangeNeedleWizardBase parent)
        {
            // Set parameters
            this.parent = parent;

            // Initialize based on parent content
            Title = ControlsResources.ChangeNeedleTypeWizard_Label_SetNeedleType;
            Text = ControlsResources.ChangeNeedleTypeWizard_InstructionText_SetNeedleType;
            this.NextLinkText = ControlsResources.ChangeNeedleTypeWizard_ButtonTextFinish;
            this.PreviousLinkText = ControlsResources.ToolConfiguration_ButtonTextPrevious;
            this.IsCancelVisible = true;
            this.IsNextVisible = true;
            // Previous is hidden, but Deactivate still homes the robot for any direction that is
            // neither Cancel nor a declined Next.
            this.IsPreviousVisible = false;
        }
        #endregion

        #region View model logic
        /// <summary>
        /// Entry method for this step
        /// </summary>
        /// <returns>True if this step is finished with no difficulties, False if the user aborted</returns>
        public override bool Activate()
        {
            // This step is enabled at the beginning.
            IsEnabled = true;

            // Update the controls based on the controls in the configuration.
            return ReadTool();
        }

        /// <summary>
        /// Return method for this step
        /// </summary>
        /// <param name="stepDirection">Direction for returning; indicates if method was canceled by user</param>
        /// <returns>True if this step is finished with no difficulties, otherwise false</returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            // Set this step to disable
            IsEnabled = false;

            // If the user canceled the process
            // just execute the cancel activity and return
            if (WizardButtonEnum.Cancel==stepDirection)
            {
                // Cancel skips the change confirmation and homing entirely and returns the result
                // of the Reset attempt.
                return Cancel();
            }

            // Only Next triggers the change check; any other non-cancel direction falls through to
            // HomeRobot without asking.
            if (WizardButtonEnum.Next == stepDirection)
            {
                // Each helper returns an empty string when nothing changed or when data needed for
                // the comparison is null, so empty means no warning.
                string needleTypeChange = this.GetNeedleTypeChangeMessage();
                string needleGuideTypeChange = this.GetNeedleGuideTypeChangeMessage();

                if (!String.IsNullOrEmpty(needleTypeChange) ||
                    !String.IsNullOrEmpty(needleGuideTypeChange))
                {

                    // Joins whichever messages exist; when both are non-empty they are separated
                    // by a blank line ("type text\n\nguide text"), and when one is empty only the
                    // other is shown.
                    string messageTxt = (String.IsNullOrEmpty(needleTypeChange))
                                            ? needleGuideTypeChange
                                            : (String.IsNullOrEmpty(needleGuideTypeChange))
                                                  ? needleTypeChange
                                                  : needleTypeChange + "\n\n" + needleGuideTypeChange;

                    // Yes homes the robot and returns its result; No skips homing.
                    if (System.Windows.Forms.MessageBox.Show(
                        // The text
                        messageTxt,

                        // The title
                        ControlsResources.ChangeNeedleTypeWizard_MessageBoxText_Title,

                        // Show buttons
                        MessageBoxButtons.YesNo,

                        // Show warning icon
                        MessageBoxIcon.Warning)

                        .Equals(DialogResult.Yes))
                    {
                        // Move to home only if the user selected Yes
                        return HomeRobot();
                    }
                    else
                    {
                        // Re enable the needle type views 
                        IsEnabled = true;
                        // Reports the step as not finished, with the controls re-enabled so
                        // another selection can be made.
                        return false;
                    }
                }
            }

            // Otherwise move to home
            return HomeRobot();
        }

        /// <summary>
        /// Builds a "current/new" text for the needle type when the chosen needle's machine object
        /// differs from the configured needle type, otherwise an empty string.
        /// </summary>
        private string GetNeedleTypeChangeMessage()
        {
            // All four objects must be present; if any is null no comparison is made and no
            // warning results.
            if ((null != this.parent.SelectedNeedleTypeNeedle) &&
                (null != this.parent.SelectedNeedleTypeNeedle.MachineObject) &&
                (null != this.parent.ControlConfiguration) &&
                (null != this.parent.ControlConfiguration.SelectedNeedleType)
                )
            {

                // Compares the reference obtained from the chosen needle's machine object with the
                // configured type through Equals, not by ObjectId as ReadTool does when
                // preselecting.
                if (!this.parent.SelectedNeedleTypeNeedle.MachineObject.GetReference().Equals(this.parent.ControlConfiguration.SelectedNeedleType))
                {
                    return ("Current Needle Type: " +
                            this.parent.ControlConfiguration.SelectedNeedleType.ObjectName +
                            "\nNew Needle Type: " + this.parent.SelectedNeedleTypeNeedle.Name);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a "current/new" text for the needle guide type when the chosen option's integer
        /// value differs from the configured value, otherwise an empty string.
        /// </summary>
        private string GetNeedleGuideTypeChangeMessage()
        {
            // Requires a chosen guide option and a configuration; without them the method returns
            // an empty string.
            if ((null != this.parent.SelectedNeedleGuideType) &&
                (null != this.parent.ControlConfiguration))
            {

                if (!this.parent.SelectedNeedleGuideType.OptionValue.Equals(
                    this.parent.ControlConfiguration.SelectedNeedleGuidType))
                {
                    if (!this.parent.SelectedNeedleGuideType.OptionValue.Equals(
                        this.parent.ControlConfiguration.SelectedNeedleGuidType))
                    {
                        // The configuration stores only the integer, so the current name is
                        // recovered from the parameter's enum options.
                        int curValue = this.parent.ControlConfiguration.SelectedNeedleGuidType;
                        IParameterDescription needleGuideTypeDescription = this.parent.ControlConfiguration.NeedleGuideTypeDescription;
                        string currentGuideTypeName = String.Empty;

                        // Scans every option name for one whose value equals curValue, e.g. with
                        // curValue 2 the name mapped to 2 is used; if none matches the name stays
                        // empty, and if several match the last one wins.
                        foreach (string optionName in needleGuideTypeDescription.EnumValues.EnumNames)
                        {
                            NeedleGuideTypeOption option = new NeedleGuideTypeOption(
                                optionName,
                                (int)needleGuideTypeDescription.EnumValues.GetValueByOptionName(optionName));

                            if (option.OptionValue == curValue)
                            {
                                currentGuideTypeName = optionName;
                            }
                        }

                        return "Current Needle Guide Type: " +
                                currentGuideTypeName +
                                "\nNew Needle Guide Type: " +
                                this.parent.SelectedNeedleGuideType.Name;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Method to cancel the process
        /// This will simply execute the reset activity
        /// </summary>
        /// <returns>True if this was successful, otherwise false</returns>
        private bool Cancel()
        {
            // Without a connection no activity can run, so the user is told and the cancel reports
            // failure.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.ChangeNeedleTypeWizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                var helper = new ActivityExecutorHelper(this.parent.DataSource.GetServices());

                // The session is tied to the arm's orientation and labelled for this step's cancel
                // action.
                using (var session = helper.BeginSession(parent.RobotArm.Orientation, "Cancel: Wizard Set Needle Type Step"))
                {
                    var reset = helper.Create<Reset>();
                    // Ending the activity right after starting it waits for Reset to complete
                    // before the session is disposed.
                    session.EndExecuteActivity(session.BeginExecuteActivity(reset, null));
                }
            }
            catch (PalException pex)
            {
                // A failed reset is only logged, not shown to the user.
                Logger.ErrorException("Error while executing cancel activity to reset the robot.", pex);

                // Returns true even after a PalException, so cancelling still reports success.
                return true;
            }

            return true;
        }

        /// <summary>
        /// Accept the tool to the user interface
        /// </summary>
        /// <returns>True if this was successful, otherwise false</returns>
        private bool ReadTool()
        {
            // Same connection check as the other machine operations; a false result makes Activate
            // fail.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.ChangeNeedleTypeWizard_Label_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Update the robot with new values
            if (!UdpateRobot())
            {
                // If the reload fails the lists are left untouched and Activate returns false.
                return false;
            }

            // Read after UdpateRobot, so the tool data comes from the freshly reloaded
            // configuration.
            IMachineObjectData toolData = this.parent.ControlConfiguration.ToolData;
            this.parent.NeedleTypeCandidatesDatas = this.parent.ControlConfiguration.NeedleTypeCandidatesData;

            // Read needle types
            this.parent.NeedleTypeNeedles.Clear();
            // One Needle wrapper per candidate, in the configuration's order; the list was cleared
            // first so repeated activations do not duplicate entries.
            foreach (IMachineObjectData data in this.parent.ControlConfiguration.NeedleTypeCandidatesData)
            {
                this.parent.NeedleTypeNeedles.Add(new Needle(data));
            }

            // Select the selected needle type
            this.parent.SelectedNeedleTypeNeedle = null;
            if (null != this.parent.ControlConfiguration.SelectedNeedleType)
            {
                // Matched by ObjectId; if no candidate has that id FirstOrDefault leaves the
                // selection null.
                this.parent.SelectedNeedleTypeNeedle = this.parent.NeedleTypeNeedles.FirstOrDefault(
                    x => x.MachineObject.ObjectId.Equals(this.parent.ControlConfiguration.SelectedNeedleType.ObjectId));
            }

            // Read needle guide types
            this.parent.NeedleGuideTypeOptions.Clear();
            // Integer value of the configured guide type, matched against each option's value
            // below.
            int curValue = this.parent.ControlConfiguration.SelectedNeedleGuidType;
            IParameterDescription needleGuideTypeDescription = this.parent.ControlConfiguration.NeedleGuideTypeDescription;

            // Prepare the tool buind
            Tool = new Tool(toolData);
            // May be null when no configured needle type was found among the candidates.
            Tool.NeedleType = parent.SelectedNeedleTypeNeedle;

            // Every enum option is added to the list, and the one whose value equals curValue
            // becomes both the tool's and the parent's selection; if none matches, the parent
            // keeps its earlier selection.
            foreach (string optionName in needleGuideTypeDescription.EnumValues.EnumNames)
            {
                NeedleGuideTypeOption option = new NeedleGuideTypeOption
                    (optionName, (int)needleGuideTypeDescription.EnumValues.GetValueByOptionName(
                        optionName));

                this.parent.NeedleGuideTypeOptions.Add(option);

                if (option.OptionValue == curValue)
                {
                    Tool.NeedleGuidType = option;
                    this.parent.SelectedNeedleGuideType = option;
                }
            }

            return true;
        }

        /// <summary>
        /// Method to move the robot to its home position
        /// </summary>
        /// <returns>True if this was sucessfoul, otherwise false</returns>
        private bool HomeRobot()
        {
            // Homing needs the machine, so without a connection the step reports failure and
            // Deactivate returns false.
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, 
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return false;
            }

            try
            {

                // Create the service helper and an activity session
                var helper = new ActivityExecutorHelper(this.parent.DataSource.GetServices());
                // Both moves share one session so they run in sequence under the same orientation
                // and label.
                using (var session = helper.BeginSession(this.parent.RobotArm.Orientation, "Next: Wizard Set Needle Type Step"))
                {

                    // Home the W axis
                    HomeAxisUtility homeAxis = helper.Create<HomeAxisUtility>();
                    // Targets the first arm child whose description name starts with "DriveW"; if
                    // there is none, null is assigned.
                    homeAxis.MachineObject.Value =
                        parent.RobotArm.Arm.Children.FirstOrDefault(c => c.DescriptionName.StartsWith("DriveW"));

                    // Waiting for the W axis homing to end before the next activity keeps the two
                    // moves strictly ordered.
                    session.EndExecuteActivity(
                        session.BeginExecuteActivity(
                            homeAxis, null));

                    // Move the robot to its home position
                    MoveToHomeUtility moveAxis = helper.Create<MoveToHomeUtility>();
                    // The move-to-home activity acts on the whole arm, not a single axis.
                    moveAxis.MachineObject.Value = this.parent.RobotArm.Arm.GetReference();

                    session.EndExecuteActivity(
                        session.BeginExecuteActivity(
                        moveAxis,
                        null));
                }
            }
            catch (PalException pex)
            {
                // A failure in either activity stops the sequence, is logged and shown, and makes
                // the step report failure.
                Logger.ErrorException("Error while executing activity to move home.", pex);
                System.Windows.Forms.MessageBox.Show(
                    pex.Message, 
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Update the robot with the new tool
        /// </summary>
        /// <returns>True if this was successful, otherwise false</returns>
        private bool UdpateRobot()
        {
            if (!this.parent.DataSource.IsConnected)
            {
                System.Windows.Forms.MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, 
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return false;
            }

            // Update the new tool to the object manager
            try
            {
                // The machine data service is fetched on each call so the reload uses the current
                // connection's services.
                dataService = this.parent.DataSource.GetServices().GetService<IMachineDataService>();
                // The reloaded robot replaces the parent's Robot; the false argument is passed
                // through to ReloadWithGivenDatasource as given.
                parent.Robot = this.parent.ControlConfiguration.ReloadWithGivenDatasource(parent.RobotArm, dataService, false);
            }
            catch (Exception ex)
            {
                // Any exception here, not only PalException, is logged and shown, and ReadTool
                // then returns false.
                Logger.ErrorException("Error while updating robot.", ex);
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    ControlsResources.ChangeNeedleTypeWizard_Label_Error, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return false;
            }

            return true;

        }

        #endregion

        #region properties

        // The needle guide option candidates
        public List<NeedleGuideTypeOption> NeedleGuideTypeOptions 
        { 
            // Returns the parent's list itself, so ReadTool's Clear and Add calls change what this
            // property exposes; no change notification is raised.
            get { return this.parent.NeedleGuideTypeOptions; }
        }

        // The selected needle guide option candidates
        public NeedleGuideTypeOption SelectedNeedleGuideType 
        {
            // Reads and writes the parent's selection and raises a notification on set, so this
            // step and the wizard see the same value.
            get { return this.parent.SelectedNeedleGuideType; }
            set 
            { 
                this.parent.SelectedNeedleGuideType = value;
                OnPropertyChanged<NeedleGuideTypeOption>(() => this.SelectedNeedleGuideType);
            }
        }

        // The needle candidates
        public ObservableCollection<Needle> NeedleTypeNeedles 
        {
            // Setting replaces the parent's collection; ReadTool instead clears and refills the
            // existing one.
            get { return this.parent.NeedleTypeNeedles; }
            set
            {
                this.parent.NeedleTypeNeedles = value;
                OnPropertyChanged("NeedleTypeNeedles");
            }
        }

        // The selected needle type
        public Needle SelectedNeedleTypeNeedle
        {
            // Same value the confirmation check in Deactivate compares against the configured
            // needle type.
            get { return this.parent.SelectedNeedleTypeNeedle; }
            set
            {
                this.parent.SelectedNeedleTypeNeedle = value;
                OnPropertyChanged("SelectedNeedleTypeNeedle");
            }
        }

        // Parent property get/set methods
        public IExchangeNeedleWizardBase Parent
        {
            // Replacing the parent redirects every pass-through property to the new host.
            get { return this.parent; }
            set 
            { 
                this.parent = value;
                this.OnPropertyChanged<IExchangeNeedleWizardBase>(() => this.Parent);
            }
        }

        /// <summary>
        /// Lets the view enable or disable the selection controls while machine work is running.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set 
            {
                this.isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Holds the tool built by ReadTool with its needle type and guide type applied.
        /// </summary>
        public Tool Tool
        {
            get { return toolobj; }
            set 
            {
                this.toolobj = value;
                this.OnPropertyChanged<Tool>(() => this.Tool);
            }
        }

        #endregion

        #region private member variables

        /// <summary>
        /// One logger per class, named after this type's full name, used for the cancel, homing and
        /// reload failures.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ExchangeNeedleWizardSetNeedleTypeStepViewModel).FullName);

        #endregion
    }
}
