/*
 * Walks the user through checking the taught positions of teachable modules with one arm, building
 * one page per nonzero teach point of each module and then a finish page. Modules come from the
 * teachable-modules provider, filtered by the user's role against each module's access level, and
 * sorted by the X and then Y of their first teach point for the arm's head. Start refuses to run
 * when no modules are available or when none has a nonzero teach point; otherwise it enters
 * maintenance mode and locks the arm's resources. Before a check page is shown, navigation ensures
 * that a tool is mounted and shows a post-tool-change screen when the page factory supplies one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    public class CheckModulesWorkflow : ApplicationWorkflowBase, IAssignRobotResource
    {
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        private readonly ITeachableModulesProvider _teachableModulesProvider;
        /// <summary>
        /// Taken from the controller at construction, and used to offer the first park-station tool
        /// when no tool is mounted.
        /// </summary>
        private readonly ParkStationModel parkStationModel;
        /// <summary>
        /// Must be set before pages are built or the workflow starts, because the page, start and
        /// module methods dereference it without a null check.
        /// </summary>
        private IRobotArmModel robotArmModel;

        public CheckModulesWorkflow(TerminalController controller, ITeachableModulesProvider teachableModulesProvider) : base(controller)
        {
            // The controller is checked here as well because its ParkStationModel is read a few
            // lines below.
            if (controller==null) {
                throw new  ArgumentNullException("controller");
            }
            if (teachableModulesProvider==null) {
                throw new  ArgumentNullException("teachableModulesProvider");
            }
            _teachableModulesProvider=teachableModulesProvider;
            this.parkStationModel=controller.ParkStationModel;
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
            int numArmPositions=0;
            int pageCount=0;
            IEnumerable<IMachineObjectData> modules=GetOrderedModules();
            // The arm side is passed to GetModulesIncludingChildrenWithOwnPosition, and its result
            // is materialized once so that both loops below walk the same set.
            IMachineObjectData[] modulesWithPositions=GetModulesIncludingChildrenWithOwnPosition(modules, robotArmModel.IsLeftArm, out numArmPositions).ToArray();
            foreach ( IMachineObjectData module in modulesWithPositions ) {
                RobotResources resource=((robotArmModel.IsLeftArm) ? RobotResources.LeftHead : RobotResources.RightHead);
                // The first pass only counts pages: each nonzero teach point yields one page, so a
                // module with points zero, A and B adds 2.
                pageCount+=module.GetTeachPoints(resource).Count((Vector tp) => !IsDefault(tp));
            }
            // One more page is counted for the finish screen, so 3 teach pages plus 1 gives a
            // total of 4 in every title.
            pageCount++;
            foreach ( IMachineObjectData module in modulesWithPositions ) {
                RobotResources resource=((robotArmModel.IsLeftArm) ? RobotResources.LeftHead : RobotResources.RightHead);
                Vector[] teachPoints=module.GetTeachPoints(resource).ToArray();
                // The index counts all teach points and zero points are skipped, so each page
                // selects the TeachPoints value of its own position.
                for ( int teachPointIndex=0 ; teachPointIndex<teachPoints.Count() ; teachPointIndex++ ) {
                    if (IsDefault(teachPoints[teachPointIndex])) {
                        continue;
                    }
                    CheckTeachingScreenViewBase view=new CheckTeachingScreenViewBase();
                    CheckModuleScreenModel model=new CheckModuleScreenModel(this);
                    model.MachineObject=module;
                    model.RobotArmModel=robotArmModel;
                    // base.PageCount+1 numbers this page after those already added, over the total
                    // counted in the first pass.
                    model.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, base.PageCount+1, pageCount);
                    model.SelectedTeachPoint=(TeachPoints)teachPointIndex;
                    AddPage(view, model);
                }
            }
            {
                InstructionScreenViewBase finishScreenView=new InstructionScreenViewBase();
                InstructionScreenModelBase finishScreenModel=new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CheckTeachingWorkflowFinished, TerminalResources.StatusText_CheckTeaching);
                finishScreenModel.Title=string.Format(culture, TerminalResources.Title_WorkflowPage, base.PageCount+1, pageCount);
                finishScreenModel.RobotArmModel=robotArmModel;
                AddPage(finishScreenView, finishScreenModel);
            }
        }

        public override NavigateAction NavigateNext()
        {
            TerminalController controller=Controller;
            // Looks at the page about to be shown; only check pages need a tool, so any other
            // target falls through to normal navigation.
            if (GetPage(ActivePageIndex+1) is CheckModuleScreenModel model) {
                // Without a mounted tool, a change-tool dialog offering the first park-station
                // tool is opened with this workflow and Next navigation, and the workflow itself
                // does not move.
                if (!robotArmModel.IsToolMounted) {
                    controller.ActivateDialogScreen(new ChangeToolScreenView(), new ChangeToolScreenModel(TerminalResources.StatusText_CheckTeaching) {
                        Title=model.Title,
                        TitleDescription=string.Format(TerminalResources.TitleDescription_CheckTeaching, model.MachineObject.Name),
                        InstructionText=TerminalResources.InfoText_PickTool,
                        Tool=parkStationModel.GetTools().FirstOrDefault(),
                        RobotArmModel=robotArmModel,
                        NextNavigation=ChangeToolScreenModel.WorkflowNavigation.Next,
                        Workflow=this
                    });
                    return NavigateAction.NoAction;
                }
                // With a tool mounted, the page factory may supply a post-tool-change view. If it
                // returns one, that dialog is shown instead of moving on; a null view lets
                // navigation proceed.
                if (robotArmModel.IsToolMounted) {
                    MountUnmountTeachToolAdapterPageFactory pageFactory=new MountUnmountTeachToolAdapterPageFactory(this, robotArmModel, robotArmModel.MountedTool);
                    IScreenView toolChangedScreenView=pageFactory.CreatePostToolChangeView();
                    if (toolChangedScreenView!=null) {
                        IScreenModel toolChangedDetectingScreenModel=pageFactory.CreatePostToolChangeModel();
                        controller.ActivateDialogScreen(toolChangedScreenView, toolChangedDetectingScreenModel);
                        return NavigateAction.NoAction;
                    }
                }
            }
            return base.NavigateNext();
        }

        public override string Name
        {
            get
            {
                return "Check Modules Workflow";
            }
        }

        protected override bool StartWorkflowInternal()
        {
            TerminalController controller=Controller;
            if (controller!=null) {
                if (!controller.StartMaintenanceMode()) {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }
                // The list is materialized once, so the emptiness check, the teaching check and
                // the first-module name all use the same modules.
                List<IMachineObjectData> modules=GetOrderedModules().ToList();
                if (!modules.Any()) {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.ActivitiyMessage_NoTeachableModules));
                    // Maintenance mode has already started here, so it is ended on this return
                    // and on the not-taught return below.
                    controller.EndMaintenanceMode();
                    return false;
                }
                // The error is shown only when no module has a nonzero teach point, and it names
                // the first module in the sorted order.
                if (!modules.Any(HasAnyTeaching)) {
                    string moduleName=ModelTranslations.FormatMessage(MessagesKeys.RobotArm_ObjectNotTaught, new object[] { modules.First().Name });
                    // The message is built from the layout resource using a fixed code and the
                    // translated not-taught text.
                    string message=string.Format(TerminalResources.ErrorMessage_Layout, 1089, moduleName);
                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
                    controller.EndMaintenanceMode();
                    return false;
                }
                // Maintenance mode has already started here, so a failed lock ends it before the
                // busy dialog is shown.
                if (!controller.LockRoboterResources(robotArmModel)) {
                    controller.EndMaintenanceMode();
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }
                controller.GetAppropriateExecutor(robotArmModel).StartSession(Name);
                return true;
            }
            return false;
        }

        protected override void CloseWorkflowInternal()
        {
            TerminalController controller=Controller;
            // Close ends the session, then unlocks, then leaves maintenance mode, reversing the
            // start order; it makes no controller null check.
            controller.GetAppropriateExecutor(robotArmModel).EndSession();
            controller.UnlockRoboterResources();
            controller.EndMaintenanceMode();
        }

        private IEnumerable<IMachineObjectData> GetOrderedModules()
        {
            IMachineDataService service=base.Controller.MachineServices.DataService;
            // A module passes when its access level and the user role share at least one flag bit;
            // for example, level 0b0110 and role 0b0010 give 2, which is greater than 0.
            Predicate<IMachineObjectData> filter=(IMachineObjectData module) => ((int)(module.MachineObjectDescription.AccessLevel&base.Controller.UserRole))>0;
            IEnumerable<IMachineObjectData> rawModules=_teachableModulesProvider.GetTeachablePalModules(service, filter);
            RobotResources robotResource=(robotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead);
            // Modules are ordered by the SI X value and then the SI Y value of their first teach
            // point for this arm's head, so the pages follow the module positions.
            return from m in rawModules
                   orderby m.GetTeachPoints(robotResource).FirstOrDefault().QuantityX.ValueSI, m.GetTeachPoints(robotResource).FirstOrDefault().QuantityY.ValueSI
                   select m;
        }

        private bool IsDefault(Vector teachPoint)
        {
            // The point is compared with a zero vector built in the point's own unit, so only the
            // value decides whether the point is untaught.
            return teachPoint==new Vector(Vector.Zero, teachPoint.Unit);
        }

        private bool HasAnyTeaching(IMachineObjectData module)
        {
            RobotResources resource=((robotArmModel.IsLeftArm) ? RobotResources.LeftHead : RobotResources.RightHead);
            // A module counts as taught for this arm as soon as any one of its teach points for
            // the arm's head is nonzero.
            return module.GetTeachPoints(resource).Any((Vector tp) => !IsDefault(tp));
        }
    }
}
