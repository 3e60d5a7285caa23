/*
 * Walks through checking a given set of tool slots with one arm, building one check page per
 * module passed in and then a finish page. Start enters maintenance mode, locks the arm's
 * resources and disables the park stations before opening the executor session. Close re-enables
 * the park stations first, then ends the session, unlocks and leaves maintenance mode. Before a
 * check page is shown, navigation is held and a change-tool dialog opens if the arm carries no
 * tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    public class CheckParkSlotsWorkflow : ApplicationWorkflowBase, IAssignRobotResource
    {
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        private readonly ParkStationModel parkStationModel;
        /// <summary>
        /// The caller's sequence is kept as given and enumerated again in UpdatePages, once to
        /// count the pages and once to build them.
        /// </summary>
        private readonly IEnumerable<IMachineObjectData> modules;
        private IRobotArmModel robotArmModel;

        /// <summary>
        /// The controller check is needed because its ParkStationModel is read inside this
        /// constructor.
        /// </summary>
        public CheckParkSlotsWorkflow(TerminalController controller, IEnumerable<IMachineObjectData> checkParkSlots)
            : base(controller)
        {
            if (controller==null) {
                throw new  ArgumentNullException("controller");
            }
            if (checkParkSlots==null) {
                throw new  ArgumentNullException("checkParkSlots");
            }
            this.parkStationModel=controller.ParkStationModel;
            modules=checkParkSlots;
        }

        public IRobotArmModel RobotArmModel
        {
            set
            {
                robotArmModel=value;
            }
        }

        protected override void UpdatePages()
        {
            // The total is one page per module plus the finish page, so 3 slots give titles 1/4 to
            // 3/4 and a finish page of 4/4.
            int totalPageCount=modules.Count() + 1;
            int currentPage=0;
            foreach ( IMachineObjectData module in modules ) {
                // The counter is incremented before use, so the first slot page is numbered 1.
                currentPage++;
                CheckTeachingScreenViewBase view=new CheckTeachingScreenViewBase();
                CheckToolSlotScreenModel model=new CheckToolSlotScreenModel(this);
                model.MachineObject=module;
                model.RobotArmModel=robotArmModel;
                model.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, currentPage, totalPageCount);
                AddPage(view, model);
            }
            currentPage++;
            InstructionScreenViewBase finishScreenView=new InstructionScreenViewBase();
            InstructionScreenModelBase finishScreenModel=new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CheckTeachingWorkflowFinished, TerminalResources.StatusText_CheckTeaching);
            finishScreenModel.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, currentPage, totalPageCount);
            finishScreenModel.RobotArmModel=robotArmModel;
            AddPage(finishScreenView, finishScreenModel);
        }

        public override NavigateAction NavigateNext()
        {
            // Index of the page about to be shown; only slot-check pages trigger the tool check
            // below.
            int activePage=ActivePageIndex + 1;
            CheckToolSlotScreenModel model=GetPage(activePage) as CheckToolSlotScreenModel;
            // With no mounted tool, a change-tool dialog offering the first park-station tool
            // opens with this workflow and Next navigation, and the workflow stays on the current
            // page.
            if (model!=null&&!robotArmModel.IsToolMounted) {
                Controller.ActivateDialogScreen(new ChangeToolScreenView(), new ChangeToolScreenModel(TerminalResources.StatusText_CheckTeaching) {
                    Title=model.Title,
                    TitleDescription=string.Format(TerminalResources.TitleDescription_CheckTeaching, model.MachineObject.Name),
                    Tool=parkStationModel.GetTools().FirstOrDefault(),
                    RobotArmModel=robotArmModel,
                    NextNavigation=ChangeToolScreenModel.WorkflowNavigation.Next,
                    Workflow=this
                });
                return NavigateAction.NoAction;
            }
            return base.NavigateNext();
        }

        public override string Name
        {
            get
            {
                return "Check Toolslot(s) Workflow";
            }
        }

        protected override bool StartWorkflowInternal()
        {
            TerminalController controller=Controller;
            if (controller!=null) {
                if (!controller.StartMaintenanceMode()) {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }
                // Maintenance mode has already been entered, so a failed lock ends it before the
                // busy dialog is shown.
                if (!controller.LockRoboterResources(robotArmModel)) {
                    controller.EndMaintenanceMode();
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }
                // The park stations are disabled only after both maintenance mode and the lock
                // have succeeded, so a failed start leaves them untouched.
                parkStationModel.SetParkStationsEnabled(enable: false);
                controller.GetAppropriateExecutor(robotArmModel).StartSession(Name);
                return true;
            }
            return false;
        }

        protected override void CloseWorkflowInternal()
        {
            // The park stations are re-enabled before the session ends; close makes no controller
            // null check.
            parkStationModel.SetParkStationsEnabled(enable: true);
            TerminalController controller=Controller;
            controller.GetAppropriateExecutor(robotArmModel).EndSession();
            controller.UnlockRoboterResources();
            controller.EndMaintenanceMode();
        }
    }
}
