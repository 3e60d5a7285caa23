/*
 * Builds the ordered task list for the RSI installation screen and decides, each time it is asked,
 * whether each task may run. Each task built inline pairs an action with two predicates. The
 * action either opens a settings screen through the controller or starts a robot workflow. The
 * second predicate usually defers to one of the private CanExecute or IsOperational checks. Those
 * checks find their task in the inherited TaskList by name and test conditions in a fixed order.
 * On the first failure they store a message factory in the task's GatherNotExecutableInfo and
 * return false. Robot tasks need increasing robot state, from only a left arm for drive
 * calibration up to calibrated, homed drives, a tool and a non-zero reference point for tool
 * calibration and module teaching.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Adds no state of its own beyond the base class; its behaviour is the task list built in
    /// CreateTasks and the checks those tasks call.
    /// </summary>
    public class InstallationScreenModelRsi : InstallationScreenModelBase
    {
        public InstallationScreenModelRsi()
        {
        }

        /// <summary>
        /// The order in which items are added here is the order of the returned list. Without a
        /// controller it returns an empty list, because every action below needs the controller to
        /// open a screen or start a workflow.
        /// </summary>
        protected override IEnumerable<TaskListScreenModel.TaskItem> CreateTasks()
        {
            // The controller is copied into a local, so the lambdas capture this instance instead
            // of re-reading the Controller property when they run.
            var controller = Controller;
            if (null == controller)
                return new List<TaskListScreenModel.TaskItem>();

            // Read once and captured by the homing strategy task's availability predicate below.
            var settings = TerminalSettings.Instance;

            var result = new List<TaskListScreenModel.TaskItem>();
            //Info-Miscellaneous and echange Robot
            var setRegionalSettings = new TaskListScreenModel.TaskItem(
                                                                       InstallationScreenModelBase.SetRegionalSettings,
                Telbezo.Palplus.Resources.TerminalResources.Task_SetRegionalSettings,
                () =>
                {
                    // A new view and a new model are constructed every time the task runs.
                    controller.ActivateNextScreen(new SetRegionalSettingsScreenView(), new SetRegionalSettingsScreenModel());
                },
                null,//Due to my model makes no sence to create new Data just to see lve we can edit the field.
                () => { return true; },
                () => { return CanBeEdited && IsAcceessLevelAboveUser; }
                );
            result.Add(setRegionalSettings);
            // Uses the same edit-permission and access-level rule as the other settings tasks.
            var setDatetime = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.SetDateTime,
                Resources.TerminalResources.Task_SetDateTime,
                () =>
                {
                    controller.ActivateNextScreen(new SetDateTimeScreenView(), new SetDateTimeScreenModel());
                },
                null,//Due to my model makes no sence to create new Data just to see lve we can edit the field.
                () => { return true; },
                () => { return CanBeEdited && IsAcceessLevelAboveUser; }
                );
            result.Add(setDatetime);

            var setMachineName = new TaskListScreenModel.TaskItem(
             InstallationScreenModelBase.SetMachineName,
                Resources.TerminalResources.Task_SetMachineName,
                () =>
                {
                    controller.ActivateNextScreen(new SetMachineNameScreenView(), new SetMachineNameScreenModel());
                },
                null,//Due to my model makes no sence to create new Data just to see lve we can edit the field.
                () => { return true; },
                () => { return CanBeEdited && IsAcceessLevelAboveUser; }
                );
            result.Add(setMachineName);

            // Network setup is executable only when the terminal runs on Windows CE, in addition
            // to the edit and access-level checks.
            var setupNetwork = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.Setup_Network,
                TerminalResources.Task_SetupNetwork,
                () =>
                {
                    controller.ActivateNextScreen(new SetupNetworkScreenView(), new SetupNetworkScreenModel());
                },
                null,
                () => { return true; },
                () => { return CanBeEdited && Telbezo.Palplus.Base.AppEnvironment.IsWindowsCE && IsAcceessLevelAboveUser; }
            );
            result.Add(setupNetwork);

            // ConditionalTaskItem takes an extra predicate that receives the task name and asks
            // the terminal settings whether that task is available. Executability also requires at
            // least one entry in RobotArmModels.
            var setHomingStrategy = new TaskListScreenModel.ConditionalTaskItem(
                InstallationScreenModelBase.SetHomingStrategy,
                TerminalResources.Task_SetHomingStrategy,
                () =>
                {
                    controller.ActivateNextScreen(new SetHomingStrategyScreenView(), new SetHomingStrategyScreenModel());
                },
                null,
                () => { return true; },
                () => { return CanBeEdited && IsAcceessLevelAboveUser && RobotArmModels.Any(); },
                taskName => settings.IsTaskAvailable(taskName)
            );
            result.Add(setHomingStrategy);

            #region passive module
            // The passive module task comes from a helper and sits after the settings tasks and
            // before the robot installation tasks.
            var setupPassiveModule = CreateSetupPassiveModuleTaskItem();
            result.Add(setupPassiveModule);
            #endregion

           
            //ROBOT INSTALLATION
            var calibrateDrives = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.CalibrateDrives,
                Resources.TerminalResources.Task_CalibrateDrives,
                () =>
                {
                    // Robot workflows act on the first entry of RobotArmModels. Drive calibration
                    // also receives the park station model.
                    var workflow = new CalibrateDrivesWorkflow(controller, RobotArmModels.First(), ParkStationModel);
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return CanExecuteCalibrateDrives(); }
            );
            result.Add(calibrateDrives);
            
            // Executability goes through CanExecuteTask, so it needs rights, a left arm and
            // calibrated drives, but not homing.
            var teachExchangePosition = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.TeachExchangePosition,
                TerminalResources.Task_TeachExchangePosition,
                () =>
                {
                    var workflow = new TeachEjectPositionWorkflow(controller) { RobotArmModel = RobotArmModels.First() };
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return CanExecuteTask(InstallationScreenModelBase.TeachExchangePosition); }
            );
            result.Add(teachExchangePosition);

            // This task's first predicate also admits the service technician level. Its
            // executability still goes through CanExecuteTask, which requires the above-user
            // level, so a service technician below that level passes the first predicate but
            // cannot execute.
            var changeToolManually = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.ChangeToolManually,
                TerminalResources.Task_ChangeTool,
                () =>
                {
                    var workflow = new ChangeToolManuallyWorkflow(controller) { RobotArmModel = RobotArmModels.First() };
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return IsAcceessLevelAboveUser || IsAcceessLevelServiceTechnician; },
                () => { return CanExecuteTask(InstallationScreenModelBase.ChangeToolManually); }
            );
            result.Add(changeToolManually);

            var setReferencePosition = new TaskListScreenModel.TaskItem(
                                                                        InstallationScreenModelBase.SetReferencePosition,
                Resources.TerminalResources.Task_ReferenceTool,
                () =>
                {
                    // FirstOrDefault passes null to the workflow when GetToolsToBeCalibrated
                    // yields no tool.
                    var workflow = new ReferenceToolWorkflow(controller, RobotArmModels.First(), ParkStationModel, GetToolsToBeCalibrated().FirstOrDefault());
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return CanExecuteSetReferencePoint(); }
            );
            result.Add(setReferencePosition);

            // Gated by CanExecuteCalibratePalTools, the only check here that also requires the
            // first arm model's ReferencePointId to be non-zero.
            var calibrateTools = new TaskListScreenModel.TaskItem(
                                                                  InstallationScreenModelBase.CalibrateTools,
                Resources.TerminalResources.Task_CalibrateTools,
                () =>
                {
                    var workflow = new CalibrateToolsRsiWorkflow(controller, RobotArmModels.First());
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return CanExecuteCalibratePalTools(); }
            );
            result.Add(calibrateTools);
            
            //SETUP & TEACH MODULES
            var setupModules = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.SetupModules,
                TerminalResources.Task_SetupModules,
                () =>
                {
                    // GetModules runs inside the action, so the modules are selected when the task
                    // is started, not when the list was built.
                    var workflow = new SetupModulesWorkflow(
                        controller,
                        GetModules(ModulesToBeConfiguredPredicate));
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return GetModules(ModulesToBeConfiguredPredicate).Any(); },
                () => { return CanExecuteSetupPalModules(); }
            );
            result.Add(setupModules);

            var teachModules = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.TeachModules,
                TerminalResources.Task_TeachModules,
                () =>
                {
                    // Module teaching and the teaching check hand this screen model to the
                    // workflow together with the controller.
                    var workflow = new TeachModulesWorkflow(controller, this) { RobotArmModel = RobotArmModels.First() };
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return IsOperational(InstallationScreenModelBase.TeachModules); }
            );
            result.Add(teachModules);

            var checkTeaching = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.CheckTeaching,
                TerminalResources.Task_CheckTeachingModules,
                () =>
                {
                    var workflow = new CheckModulesWorkflow(controller, this) { RobotArmModel = RobotArmModels.First() };
                    controller.StartWorkflow(workflow);
                },
                null,
                () => { return true; },
                () => { return IsOperational(InstallationScreenModelBase.CheckTeaching); }
            );
            result.Add(checkTeaching);

            #region calibrate decapper
            // The decapper task is added only if decapper modules exist when the list is built, so
            // modules added later appear only after the list is rebuilt. The workflow queries the
            // modules again when it starts.
            if (GetModules(DeCapperModulesPredicate).Any())
            {
                var calibrateDecappers = new TaskListScreenModel.TaskItem(
                    InstallationScreenModelBase.CalibrateDecappers,
                    TerminalResources.Task_CalibrateDeCappers,
                    () =>
                    {
                        var workflow = new CalibrateDeCapperWorkflow(controller, 
                            GetModules(DeCapperModulesPredicate)) {RobotArmModel = RobotArmModels.First()};
                        controller.StartWorkflow(workflow);
                    },
                    null,
                    () => { return true; },
                    () => { return IsOperational(InstallationScreenModelBase.CalibrateDecappers); }
                );
                result.Add(calibrateDecappers);
            }
            #endregion

            var createBackupFile = new TaskListScreenModel.TaskItem(
                InstallationScreenModelBase.CreateBackupFile,
                TerminalResources.Task_CreateConfigBackup,
                () =>
                {
                    // Opens the backup screen with a resource text passed to the model as the
                    // backup comment.
                    controller.ActivateNextScreen(new MakeUserBackupScreenView(), new MakeUserBackupScreenModel(TerminalResources.MakeUserBackupCommentAfterInstallation));
                },
                null,
                () => { return true; },
                () => { return CanBeEdited && IsAcceessLevelAboveUser; }
            );
            result.Add(createBackupFile);
            return result;
        }

        /// <summary>
        /// Finds its own task entry by name and returns false without setting a message when the
        /// controller or the entry is missing. Rights are checked before arm presence. For example,
        /// a user without rights on a terminal with no left arm gets the NotImplemented message,
        /// not NoRobotArmForInstallation.
        /// </summary>
        private bool CanExecuteCalibrateDrives()
        {
            // ToList snapshots TaskList. FirstOrDefault takes the first entry with the matching
            // name, so only that entry receives a message.
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == CalibrateDrives);
            var controller = Controller;
            if (null == controller || null == task)
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                // The message is wrapped in a lambda, so the text is formatted only when the task
                // asks why it cannot run.
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            if (!controller.RobotResources.HasLeftRobotArm)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArmForInstallation); };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared check for the exchange-position teaching and manual tool-change tasks: rights, a
        /// left arm, then calibrated drives. Homing is not required. With calibrated but unhomed
        /// drives these tasks are executable, while set reference position reports DrivesNotHomed.
        /// A null name throws ArgumentNullException.
        /// </summary>
        private bool CanExecuteTask(string taskName)
        {
            if (null == taskName)
                throw new ArgumentNullException("taskName");
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == taskName);
            var controller = Controller;
            if (null == controller || null == task)
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            if (!controller.RobotResources.HasLeftRobotArm)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArmForInstallation); };
                return false;
            }
            if (!IsRobotArmCalibrated)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotCalibrated); };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds IsRobotArmHomed and HasTool to the CanExecuteTask chain. The first failing
        /// condition decides the message. For example, uncalibrated drives and no tool report
        /// DrivesNotCalibrated, not NoToolForInstallation.
        /// </summary>
        private bool CanExecuteSetReferencePoint()
        {
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == SetReferencePosition);
            var controller = Controller;
            if (null == controller || null == task)
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            if (!controller.RobotResources.HasLeftRobotArm)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArmForInstallation); };
                return false;
            }
            if (!IsRobotArmCalibrated)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotCalibrated); };
                return false;
            }
            if (!IsRobotArmHomed)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotHomed); };
                return false;
            }
            if (!HasTool)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoToolForInstallation); };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same chain as CanExecuteSetReferencePoint, then requires a non-zero
        /// ReferencePointId on the first arm model. Until that id is set, the task reports
        /// ReferencePointNotDefined even when every other condition holds.
        /// </summary>
        private bool CanExecuteCalibratePalTools()
        {
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == CalibrateTools);
            var controller = Controller;
            if (null == controller || null == task)
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            if (!controller.RobotResources.HasLeftRobotArm)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArmForInstallation); };
                return false;
            }
            if (!IsRobotArmCalibrated)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotCalibrated); };
                return false;
            }
            if (!IsRobotArmHomed)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotHomed); };
                return false;
            }
            if (!HasTool)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoToolForInstallation); };
                return false;
            }
            // CanExecute=true if RobotArmModels.First().ReferencePointId is != 0
            if (RobotArmModels.First().ReferencePointId == 0)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageReferencePointNotDefined); };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only the controller, the task entry, edit permission and access level. Unlike the
        /// other checks, it reads the Controller property directly and requires no robot state.
        /// </summary>
        private bool CanExecuteSetupPalModules()
        {
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == SetupModules);
            if ((null == Controller) || (null == task))
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same condition chain as CanExecuteCalibratePalTools, but for a task named by the caller.
        /// Module teaching, the teaching check and decapper calibration use it. A null name throws
        /// ArgumentNullException.
        /// </summary>
        private bool IsOperational(string taskName)
        {
            if (null == taskName)
                throw new ArgumentNullException("taskName");
            var task = TaskList.ToList().FirstOrDefault(p => p.Name == taskName);
            var controller = Controller;
            if (null == controller || null == task)
                return false;
            if (!CanBeEdited || !IsAcceessLevelAboveUser)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNotImplemented); };
                return false;
            }
            if (!controller.RobotResources.HasLeftRobotArm)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArmForInstallation); };
                return false;
            }
            if (!IsRobotArmCalibrated)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotCalibrated); };
                return false;
            }
            if (!IsRobotArmHomed)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageDrivesNotHomed); };
                return false;
            }
            if (!HasTool)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoToolForInstallation); };
                return false;
            }
            // CanExecute=true if RobotArmModels.First().ReferencePointId is != 0
            if (RobotArmModels.First().ReferencePointId == 0)
            {
                task.GatherNotExecutableInfo = () => { return Telbezo.Palplus.Base.ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageReferencePointNotDefined); };
                return false;
            }
            return true;
        }
    }
}
