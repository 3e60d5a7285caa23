/*
 * Teaches the modules a user may access, one page per teach point, for the arm chosen through
 * RobotArmModel. StartWorkflowInternal first picks a calibrated tool, either the mounted one or
 * one from the park station, and fails before any locking if there is none. It then enters
 * maintenance mode, locks the arm and opens an executor session. UpdatePages builds a
 * ModuleTeachScreenModel page for every teach point of every module and records each point's
 * vector in teachPoints under the module's ObjectId, where GetTeachPoints later reads it.
 * NavigateNext holds navigation back with tool-change dialogs until a calibrated tool is mounted
 * on the arm.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows {
  using Main;
  using Resources;
  using Screens;


  public class TeachModulesWorkflow : TeachingWorkflowBase, IAssignRobotResource {
    /// <summary>
    /// Parameter names on the mounted tool that hold the reference point id for the left and right
    /// head.
    /// </summary>
    const string ReferencePointIdLeftHead = "ReferencePointIdLeftHead";
    const string ReferencePointIdRightHead = "ReferencePointIdRightHead";

    readonly ParkStationModel parkStationModel;
    /// <summary>
    /// Keyed by module ObjectId, then by teach point index; filled only in UpdatePages.
    /// </summary>
    readonly Dictionary<Guid, IDictionary<TeachPoints, Vector>> teachPoints;
    readonly ITeachableModulesProvider _teachableModulesProvider;
    /// <summary>
    /// Used as the denominator in every page title.
    /// </summary>
    int totalPageCount;
    /// <summary>
    /// Tool chosen in StartWorkflowInternal; NavigateNext hands it to the change-tool screen on RTC
    /// arms.
    /// </summary>
    IMachineObjectData tool;
    IRobotArmModel robotArmModel;

    readonly CultureInfo culture = CultureInfo.CurrentCulture;


    public TeachModulesWorkflow(TerminalController controller, ITeachableModulesProvider teachableModulesProvider) : base(controller) {
      if (controller == null) {
        throw new ArgumentNullException("controller");
      }
      if (teachableModulesProvider == null) {
        throw new ArgumentNullException("teachableModulesProvider");
      }
      _teachableModulesProvider = teachableModulesProvider;

      parkStationModel = controller.ParkStationModel;
      teachPoints = new Dictionary<Guid, IDictionary<TeachPoints, Vector>>();
      LoweredToMinRetrHeight = false;
    }


    /// <summary>
    /// Throws KeyNotFoundException for a module whose pages were not built by UpdatePages.
    /// </summary>
    internal IDictionary<TeachPoints, Vector> GetTeachPoints(IMachineObjectData module) {
      if (module == null) {
        throw new ArgumentNullException("module");
      }
      return teachPoints[module.GetReference().ObjectId];
    }


    public IRobotArmModel RobotArmModel {
      set {
        robotArmModel = value;
      }
    }


    /// <summary>
    /// A module is kept when its access-level flags share at least one bit with the user role. The
    /// result is ordered by category, then by name, and this order sets the page order.
    /// </summary>
    IEnumerable<IMachineObjectData> GetOrderedModules() {
      var dataService = Controller.MachineServices.DataService;

      return _teachableModulesProvider.GetTeachablePalModules(dataService, module => (module.MachineObjectDescription.AccessLevel & Controller.UserRole) > 0).OrderBy(m => m.MachineObjectDescription.Category).ThenBy(m => m.Name);
    }


    /// <summary>
    /// Checks the page about to be entered. If it is a module teach page and the tool is missing or
    /// uncalibrated, a tool dialog opens and navigation stays on the current page.
    /// </summary>
    public override NavigateAction NavigateNext() {
      var terminalController = Controller;
      var page = GetPage(ActivePageIndex + 1) as ModuleTeachScreenModel;
      if (page != null) {
        if (!robotArmModel.IsToolMounted || !robotArmModel.IsMountedToolCalibrated) {
          // Arms other than RTC use the park station: mount when no tool is present, unmount when
          // the mounted one is uncalibrated.
          if (!(robotArmModel is RobotArmRtcModel)) {
            if (!robotArmModel.IsToolMounted) {
              var factory = new MountUnmountToolPageFactory(this, robotArmModel, parkStationModel) { Title = page.Title, Activity = MountUnmountTool.Mount, StatusText = page.StatusText };
              terminalController.ActivateDialogScreen(factory.CreateView(), factory.CreateModel());
            } else {
              var factory = new MountUnmountToolPageFactory(this, robotArmModel, parkStationModel) { Title = page.Title, Activity = MountUnmountTool.Unmount, StatusText = page.StatusText };
              terminalController.ActivateDialogScreen(factory.CreateView(), factory.CreateModel());
            }
          } else {  //RTC has no parkstation. A tool change is always required.
            terminalController.ActivateDialogScreen(new ChangeToolScreenView(), new ChangeToolScreenModel(TerminalResources.StatusText_TeachModules) { Title = page.Title, TitleDescription = string.Format(TerminalResources.TitleDescription_TeachModule, page.TeachModule.Name), InstructionText = robotArmModel.IsToolMounted ? TerminalResources.InfoText_ChangeTool : TerminalResources.InfoText_PickTool, Tool = tool, RobotArmModel = robotArmModel, NextNavigation = ChangeToolScreenModel.WorkflowNavigation.Next, Workflow = this });
          }
          // NoAction keeps the current page, so the user must press Next again once the tool
          // dialog has been completed.
          return NavigateAction.NoAction;
        }

        // With a calibrated tool mounted, the teach adapter factory may require one more
        // tool-change screen. Only when it returns no view does navigation proceed to the base
        // class.
        if (robotArmModel.IsToolMounted) { //There is already a tool mounted and is also calibrated. The teach adapter can be mounted in a secure way.
          var factory = new MountUnmountTeachToolAdapterPageFactory(this, robotArmModel, robotArmModel.MountedTool);
          var postTeachToolChangeView = factory.CreatePostToolChangeView();
          if (postTeachToolChangeView != null) { //if an additional tool change view is required, the view is activated as a dialog screen, before we can start teaching that tool
            var postTeachToolChangeModel = factory.CreatePostToolChangeModel();
            terminalController.ActivateDialogScreen(postTeachToolChangeView, postTeachToolChangeModel);
            return NavigateAction.NoAction;
          }
        }
      }
      return base.NavigateNext();
    }


    public override string Name {
      get {
        return "Teach Module(s) Workflow";
      }
    }

    /// <summary>
    /// Returns null when the next page is not a module teach page, for example when it is the
    /// finish page.
    /// </summary>
    public override IMachineObjectData GetNextWorkflowMachineObject() {
      var screenModel = GetPage(ActivePageIndex + 1) as ModuleTeachScreenModel;
      if (screenModel == null) {
        return null;
      }
      return screenModel.TeachModule;
    }


    public override IMachineObjectData GetPreviousWorkflowMachineObject() {
      var screenModel = GetPage(ActivePageIndex - 1) as ModuleTeachScreenModel;
      if (screenModel == null) {
        return null;
      }
      return screenModel.TeachModule;
    }

    /// <summary>
    /// Rebuilds the pages from the reloaded park station and the currently ordered modules.
    /// </summary>
    protected override void UpdatePages() {
      // update model
      parkStationModel.Reload();

      // create pages
      var numberOfClusterTools = 0; // to count the number of cluster tools for a page title display

      var modules = GetOrderedModules();
      // The child-module expansion and the cluster tool count come from a helper. The total is one
      // more than that count, so with 2 cluster tools titles read "x of 3".
      var modulesWithOwnPosition = GetModulesIncludingChildrenWithOwnPosition(modules, robotArmModel.IsLeftArm, out numberOfClusterTools).ToList();
      totalPageCount = 1 + numberOfClusterTools;

      foreach (var module in modulesWithOwnPosition) {

        var uniqueId = module.GetReference().ObjectId;
        // Dictionary.Add throws on a repeated key, so each module's ObjectId must appear only once
        // in the list.
        teachPoints.Add(uniqueId, new Dictionary<TeachPoints, Vector>());

        var i = 0;
        // Teach points are taken for the head matching the arm side. Their position becomes the
        // TeachPoints value, so a module with three points yields three pages selecting points 0,
        // 1 and 2.
        foreach (var p in module.GetTeachPoints(robotArmModel.IsLeftArm ? Base.RobotResources.LeftHead : Base.RobotResources.RightHead)) {
          var teachPoint = (TeachPoints)i;
          var screenView = new ModuleTeachScreenView();
          // PageCount is read before AddPage, so the first page is titled 1 and each following
          // page one higher.
          var screenModel = new ModuleTeachScreenModel(this, module) { RobotArmModel = robotArmModel, ParkstationModel = parkStationModel, Title = string.Format(culture, TerminalResources.Title_WorkflowPage, PageCount + 1, totalPageCount), SelectedTeachPoint = teachPoint };

          AddPage(screenView, screenModel);
          teachPoints[uniqueId].Add(teachPoint, p);
          i++;
        }

      }

      // add instruction page - note that the workflow should also support cases where modulesWithOwnPosition is empty (never happens in practice)
      var lastModule = modulesWithOwnPosition.LastOrDefault();
      if (lastModule != null) {

        var finishScreenView = new InstructionScreenViewBase();
        var finishScreenModel = new ModuleTeachInstructionScreenModel(this, TerminalResources.StatusText_TeachModules, TerminalResources.TitleDescription_TeachWorkflowFinish, lastModule, lastModule.GetTeachPoints(robotArmModel.IsLeftArm ? Base.RobotResources.LeftHead : Base.RobotResources.RightHead).Count() - 1) { Title = string.Format(culture, TerminalResources.Title_WorkflowPage, PageCount + 1, totalPageCount), RobotArmModel = robotArmModel };
        AddPage(finishScreenView, finishScreenModel);
      } else {
        var finishScreenView = new InstructionScreenViewBase();
        var finishScreenModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_TeachWorkflowFinish, TerminalResources.StatusText_TeachModules) { Title = string.Format(culture, TerminalResources.Title_WorkflowPage, PageCount + 1, totalPageCount), RobotArmModel = robotArmModel };
        AddPage(finishScreenView, finishScreenModel);
      }
    }


    protected override bool StartWorkflowInternal() {
      var terminalController = Controller;
      
      if (terminalController == null) {
        return false;
      }
      var index = 0;

      //if a tool is mounted, get the ReferencePointId to which the tool belongs to.
      if (robotArmModel.IsToolMounted && !(robotArmModel is RobotArmLsiModel) && !(robotArmModel is RobotArmDsiModel)) {
        var parameterContainer = robotArmModel.MountedTool as IParameterContainer;
        var referencePointInMountedTool = parameterContainer.GetParameter(robotArmModel.IsLeftArm ? ReferencePointIdLeftHead : ReferencePointIdRightHead);
        
        if (referencePointInMountedTool != null) {
          // The parameter value is unboxed directly to int, so it must hold an int.
          index = (int)referencePointInMountedTool.Value;
        }
      }

      //if the currently mounted tool belongs to the same type of arm as the arm for which we want to start teach workflow for, select the currently mounted tool.
      if (index != 0 && robotArmModel.ReferencePointId == index) {
        tool = robotArmModel.MountedTool;
      }
      if (robotArmModel.IsToolMounted) {
        if (robotArmModel is RobotArmLsiModel || robotArmModel is RobotArmDsiModel) {
          tool = robotArmModel.MountedTool;
        }
      }
      // if the mounted tool is not calibrated
      // or no tool is mounted
      // in both cases: get an appropriate tool from the parkstation.
      if (!robotArmModel.IsToolMounted || !robotArmModel.IsMountedToolCalibrated) {
        tool = parkStationModel.GetCalibratedTool(robotArmModel.ReferencePointId);
      }

      // something went wrong: no valid tool found
      if (tool == null) {
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(Resources.MessagesKeys.MessageNoCalibratedTools));
        return false;
      }

      if (!terminalController.StartMaintenanceMode()) {
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(Resources.MessagesKeys.MessageRobotBusy));
        return false;
      }

      // If locking fails, maintenance mode is ended again so the controller is not left in it.
      if (!terminalController.LockRoboterResources(new[] { robotArmModel })) {
        terminalController.EndMaintenanceMode();
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(Resources.MessagesKeys.MessageRobotBusy));
        return false;
      }

      terminalController.GetAppropriateExecutor(robotArmModel).StartSession(Name);
      return true;
    }


    /// <summary>
    /// Releases what StartWorkflowInternal acquired, in reverse order: session, then lock, then
    /// maintenance mode.
    /// </summary>
    protected override void CloseWorkflowInternal() {
      Controller.GetAppropriateExecutor(robotArmModel).EndSession();
      Controller.UnlockRoboterResources();
      Controller.EndMaintenanceMode();
    }

  }

}
