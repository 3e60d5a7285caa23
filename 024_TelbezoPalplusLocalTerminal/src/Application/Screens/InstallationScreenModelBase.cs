using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base of the installation wizards: the names of the installation tasks and the state of the
    /// machine the tasks depend on (robot arms calibrated and homed, tools, modules).
    /// </summary>
    public abstract class InstallationScreenModelBase : TaskListScreenModel, ITeachableModulesProvider
    {
        public const string SetRegionalSettings = "SetRegionalSettings";
        public const string SetDateTime = "SetDateTime";
        public const string SetMachineName = "SetMachineName";
        public const string Setup_Network = "SetupNetwork";
        public const string SetHomingStrategy = "SetHomingStrategy";
        public const string SetupPassiveModule = "SetupPassiveModule";
        public const string CalibrateDrives = "CalibrateDrives";
        public const string TeachExchangePosition = "TeachExchangePosition";
        public const string ChangeToolManually = "ChangeToolManually";
        public const string SetReferencePosition = "SetReferencePosition";
        public const string CalibrateTools = "CalibrateTools";
        public const string SetupModules = "SetupModules";
        public const string TeachModules = "TeachModules";
        public const string CheckTeaching = "CheckTeaching";
        public const string CalibrateDecappers = "CalibrateDecappers";
        public const string CreateBackupFile = "CreateBackupFile";

        private static readonly Logger logger = LogManager.GetLogger(typeof(InstallationScreenModelBase).FullName);

        /// <summary>
        /// The modules the set-up task configures (those with a set-up menu option).
        /// </summary>
        private static readonly string[] ModulesToBeConfiguredDescriptions =
        {
            "AgitatorDescription", "GSTStirredAgitatorDescription", "GSTCooledAgitatorDescription", "GSTAgitator4x40mLDescription",
            "DilutorDescription", "PreTaughtObstacleDescription"
        };

        private readonly TeachableModulesProvider teachableModulesProvider = new TeachableModulesProvider();

        /// <summary>
        /// Gets a value indicating whether the user's role is above the ordinary user's.
        /// </summary>
        protected bool IsAcceessLevelAboveUser
        {
            get { return Controller != null && (Controller.UserRole & (AccessLevels.ServiceTechnician | AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician)) > 0; }
        }

        protected bool IsAcceessLevelServiceTechnician
        {
            get { return Controller != null && (Controller.UserRole & AccessLevels.ServiceTechnician) > 0; }
        }

        /// <summary>
        /// Gets the models of the machine's robot arms.
        /// </summary>
        protected IEnumerable<IRobotArmModel> RobotArmModels
        {
            get { return Controller != null && Controller.RobotArmModels != null ? Controller.RobotArmModels.Where(model => model != null).ToList() : new List<IRobotArmModel>(); }
        }

        protected ParkStationModel ParkStationModel
        {
            get { return Controller != null ? Controller.ParkStationModel : null; }
        }

        protected bool IsRobotArmCalibrated
        {
            get { return RobotArmModels.Any() && RobotArmModels.All(model => model.IsRobotArmCalibrated); }
        }

        protected bool IsRobotArmHomed
        {
            get { return RobotArmModels.Any() && RobotArmModels.All(model => model.IsRobotArmHomed); }
        }

        /// <summary>
        /// Gets a value indicating whether a tool is mounted or waits in a park station.
        /// </summary>
        protected bool HasTool
        {
            get { return RobotArmModels.Any(model => model.IsToolMounted) || (ParkStationModel != null && ParkStationModel.GetTools().Any()); }
        }

        protected static bool ModulesToBeConfiguredPredicate(IMachineObjectData module)
        {
            return ModulesToBeConfiguredDescriptions.Contains(module.MachineObjectDescription.Name);
        }

        protected static bool DeCapperModulesPredicate(IMachineObjectData module)
        {
            return module.MachineObjectDescription.Name == "DeCapperDescription";
        }

        /// <summary>
        /// Gets the machine's modules the predicate accepts.
        /// </summary>
        protected IEnumerable<IMachineObjectData> GetModules(Predicate<IMachineObjectData> predicate)
        {
            var controller = Controller;
            if (controller == null)
            {
                return new List<IMachineObjectData>();
            }

            try
            {
                return controller.MachineServices.DataService.GetMachineObjects(MachineObjectReference.FromCapability("IModule"))
                    .Where(module => predicate(module)).ToList();
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't read the modules.");
                return new List<IMachineObjectData>();
            }
        }

        /// <summary>
        /// Gets the tools that are to be calibrated for the first robot arm.
        /// </summary>
        protected IEnumerable<IMachineObjectData> GetToolsToBeCalibrated()
        {
            var arm = RobotArmModels.FirstOrDefault();
            if (arm == null || ParkStationModel == null)
            {
                return new List<IMachineObjectData>();
            }

            return ParkStationModel.GetToolsToBeCalibrated(arm.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead);
        }

        /// <summary>
        /// Creates the task that sets up the passive modules (those without drives) in the module
        /// list.
        /// </summary>
        protected TaskItem CreateSetupPassiveModuleTaskItem()
        {
            var controller = Controller;
            return new TaskItem(
                SetupPassiveModule,
                TerminalResources.Task_SetupModules,
                () => controller.ActivateNextScreen(new ModuleCategoryListScreenView(), new ModuleCategoryListScreenModel()),
                null,
                () => true,
                () => CanBeEdited && IsAcceessLevelAboveUser);
        }

        public IEnumerable<IMachineObjectData> GetTeachablePalModules(IMachineDataService dataService, Predicate<IMachineObjectData> predicate)
        {
            return teachableModulesProvider.GetTeachablePalModules(dataService, predicate);
        }
    }

    /// <summary>
    /// Installation wizard of a machine with two robot arms.
    /// </summary>
    public class InstallationScreenModelDualHead : InstallationScreenModelRsi
    {
    }

    /// <summary>
    /// Installation wizard of a machine with an RTC robot arm.
    /// </summary>
    public class InstallationScreenModelRtc : InstallationScreenModelRsi
    {
    }

    /// <summary>
    /// Installation wizard of a machine with an LSI robot arm.
    /// </summary>
    public class InstallationScreenModelLsi : InstallationScreenModelRsi
    {
    }

    /// <summary>
    /// Installation wizard of a machine with a DSI robot arm.
    /// </summary>
    public class InstallationScreenModelDsi : InstallationScreenModelRsi
    {
    }
}
