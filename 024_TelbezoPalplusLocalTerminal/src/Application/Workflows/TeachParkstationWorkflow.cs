namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Utilities;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    /// <summary>
    /// Describes the workflow which allows user to calibrate the park station(s).
    /// </summary>
    public class TeachParkstationWorkflow
        : TeachingWorkflowBase, IAssignRobotResource
    {
        /// <summary>
        /// Contains the current culture.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        /// <summary>
        /// The model of the park station.
        /// </summary>
        private readonly ParkStationModel parkStationModel;

        /// <summary>
        /// Information text on last page.
        /// </summary>
        private string infoText_LastPage = TerminalResources.InfoText_FinishTeachParkstation;

        /// <summary>
        /// The robot arm model the workflow reserved.
        /// </summary>
        private IRobotArmModel robotArmModel;

        /// <summary>
        /// Contains a dictionary of tool slots that is to be calibrated.
        /// The key represents the tool slot and the value
        /// represents the tool station the tool slot is located in at.
        /// </summary>
        private readonly Dictionary<IMachineObjectData, IMachineObjectData> toolSlots = new Dictionary<IMachineObjectData, IMachineObjectData>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TeachParkstationWorkflow" /> class.
        /// </summary>
        /// <param name="controller">An instance of <see cref="TerminalController" />.</param>
        /// <param name="toolStation">A reference to <see cref="IMachineObjectData" />
        /// that represents a single tool station.</param>
        public TeachParkstationWorkflow(TerminalController controller, IMachineObjectData toolStation)
            : base(controller)
        {
            // The controller itself is not null-checked here; its park station model is read
            // directly.
            if (toolStation == null) { throw new ArgumentNullException("toolStation"); }

            this.parkStationModel = controller.ParkStationModel;
            // A single station still goes through the same slot collection as the constructor
            // taking all stations.
            this.InitializeInternal(new IMachineObjectData[] { toolStation });
            // The arm model must be set through RobotArmModel before pages are built or the
            // workflow starts, since both use it without a null check.
            this.LoweredToMinRetrHeight = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeachParkstationWorkflow" /> class.
        /// </summary>
        /// <param name="controller">An instance of <see cref="TerminalController" />.</param>
        /// <param name="parkStationModel">The park station model.</param>
        public TeachParkstationWorkflow(TerminalController controller, ParkStationModel parkStationModel)
            : base(controller)
        {
            if (parkStationModel == null) { throw new ArgumentNullException("parkStationModel"); }

            this.parkStationModel = parkStationModel;
            // Every park station known to the model is taught, one page per slot.
            this.InitializeInternal(parkStationModel.GetAllParkStations());
            this.LoweredToMinRetrHeight = false;
        }

        #region Properties
        /// <summary>
        /// Sets the model of the robot arm to be locked for the duration of the workflow.
        /// </summary>
        public IRobotArmModel RobotArmModel
        {
            set { this.robotArmModel = value; }
        }

        /// <summary>
        /// Sets the information text which is displayed on the last workflow page.
        /// </summary>
        public string InfoText_LastPage
        {
            set { this.infoText_LastPage = value; }
        }
        #endregion

        private void InitializeInternal(IEnumerable<IMachineObjectData> toolStations)
        {
            // Add throws on a duplicate key, so a slot returned for two stations would fail here.
            this.toolSlots.Clear();
            foreach (var toolStation in toolStations)
            {
                foreach (var toolSlot in this.parkStationModel.GetParkSlots(toolStation))
                {
                    this.toolSlots.Add(toolSlot, toolStation);
                }
            }
        }

        /// <summary>
        /// Ables to create the pages.
        /// </summary>
        protected override void UpdatePages()
        {
            // One page per slot plus the final success page; for three slots that gives four, or
            // five when a mount page is added.
            var pageCount = this.toolSlots.Count() + 1;

            /* Reload, to get the new tool change position in case of the opening call: */
            this.parkStationModel.Reload();

            // A mount page is needed first when no tool is mounted, since teaching uses the
            // mounted tool.
            if (this.robotArmModel.IsValid && !this.robotArmModel.IsToolMounted)
            {
                pageCount++;
                var mountUnmountToolScreenView = new MountUnmountToolScreenView();
                var mountUnmountToolScreenModel = new MountUnmountToolScreenModel(this, TerminalResources.StatusText_TeachParkstation, TerminalResources.TitleDescription_MountTool);
                mountUnmountToolScreenModel.RobotArmModel = this.robotArmModel;
                mountUnmountToolScreenModel.ParkstationModel = this.parkStationModel;
                mountUnmountToolScreenModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, pageCount);
                this.AddPage(mountUnmountToolScreenView, mountUnmountToolScreenModel);
            }

            foreach (var toolSlot in this.toolSlots)
            {
                var parkStationTeachScreenView = new ParkstationTeachScreenView();
                var parkStationTeachScreenModel = new ParkstationTeachScreenModel(this, toolSlot.Key);
                parkStationTeachScreenModel.RobotArmModel = this.robotArmModel;
                parkStationTeachScreenModel.ParkstationModel = this.parkStationModel;
                parkStationTeachScreenModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, pageCount);
                // If the mount page is shown this is still null or stale; NavigateNext refreshes
                // it after mounting.
                parkStationTeachScreenModel.TeachTool = this.robotArmModel.MountedTool;
                parkStationTeachScreenModel.ParkStation = toolSlot.Value;
                this.AddPage(parkStationTeachScreenView, parkStationTeachScreenModel);
            }

            var successMessageView = new InstructionScreenViewBase();
            var successMessageModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_TeachWorkflowFinish, TerminalResources.StatusText_TeachParkstation, this.infoText_LastPage);
            successMessageModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, pageCount);
            successMessageModel.RobotArmModel = this.robotArmModel;
            this.AddPage(successMessageView, successMessageModel);
        }

        /// <summary>
        /// Query the next navigation step.
        /// </summary>
        /// <returns>Returns the next navigation step.</returns>
        public override NavigateAction NavigateNext()
        {
            // Only when leaving the leading mount page are the teach pages updated with the tool
            // just mounted.
            if (this.ActivePageIndex == 0 && this.ActivePage is MountUnmountToolScreenModel)
            {
                // manually update teachTool of ParkStationTeach Workflow
                for (var i = 1; i < this.PageCount; i++)
                {
                    if (this.GetPage(i) is ParkstationTeachScreenModel teachScreenModel)
                    {
                        teachScreenModel.TeachTool = this.robotArmModel.MountedTool;
                    }
                }
            }

            return base.NavigateNext();
        }

        /// <summary>
        /// Gets a value indicating whether it is allowed to move to previous page or not.
        /// </summary>
        public override bool CanActivatePreviousPage
        {
            get
            {
                // Going back onto the mount page is blocked, so a tool mounted there is not
                // mounted again.
                if (this.GetPage(this.ActivePageIndex - 1) is MountUnmountToolScreenModel)
                {
                    return false;
                }

                return base.CanActivatePreviousPage;
            }
        }

        #region Properties
        /// <summary>
        /// Gets the name.
        /// </summary>
        public override string Name
        {
            get { return "Teach Parkstation(s) Workflow"; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts workflow.
        /// </summary>
        /// <returns>Returns true if starting workflow succeeded.</returns>
        protected override bool StartWorkflowInternal()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return false;
            }

            if (!controller.StartMaintenanceMode())
            {
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return false;
            }

            // Maintenance mode is ended again when locking fails, so the caller sees no
            // half-started state.
            if (!controller.LockRoboterResources(new IRobotArmModel[] { this.robotArmModel }))
            {
                controller.EndMaintenanceMode();
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return false;
            }

            // Enable R1R2 Direct Inform robot to change position of tool.
            if (this.robotArmModel is RobotArmRtcModel)
            {
                ((RobotArmRtcModel)this.robotArmModel).SetToolAccessFlag(false);
            }
            else if (this.robotArmModel is RobotArmRsiModel)
            {
                ((RobotArmRsiModel)this.robotArmModel).SetToolAccessFlag(false);
            }

            // Only the reserved arm gets a session, unlike the reference tool workflow that starts
            // one on every arm.
            controller.GetAppropriateExecutor(this.robotArmModel).StartSession(this.Name);
            return true;
        }

        /// <summary>
        /// Closes workflow.
        /// </summary>
        protected override void CloseWorkflowInternal()
        {
            this.Controller.GetAppropriateExecutor(this.robotArmModel).EndSession();
            this.Controller.UnlockRoboterResources();

            // Maintenance mode is left last, after the session ends and the arm is unlocked,
            // mirroring start order.
            this.Controller.EndMaintenanceMode();
        }

        /// <summary>
        /// Query the tool which is to be moved to the next navigation step.
        /// </summary>
        /// <returns>Returns a reference to <see cref="IMachineObjectData" />
        /// which represents the next tool or slot to be moved to.</returns>
        public override IMachineObjectData GetNextWorkflowMachineObject()
        {
            // Only teach pages name a machine object; the mount and success pages yield null.
            var parkTeachPage = this.GetPage(this.ActivePageIndex + 1) as ParkstationTeachScreenModel;
            if (parkTeachPage == null)
            {
                return null;
            }

            return parkTeachPage.MachineObject;

        }

        /// <summary>
        /// Query the tool which is to be moved to the previous navigation step.
        /// </summary>
        /// <returns>Returns a reference to <see cref="IMachineObjectData" />
        /// which represents the previous tool or slot to be moved to.</returns>
        public override IMachineObjectData GetPreviousWorkflowMachineObject()
        {
            var parkTeachPage = this.GetPage(this.ActivePageIndex - 1) as ParkstationTeachScreenModel;
            if (parkTeachPage == null)
            {
                return null;
            }

            return parkTeachPage.MachineObject;
        }
        #endregion
    }
}
