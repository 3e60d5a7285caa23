namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    using PalPlusApi;
    using SchedulerInterface;
    using SchedulerInterface.Interface;


    /// <summary>
    /// bundles the machine service objects  
    /// </summary>
    public interface IPalMachineServices
    {
        /// <summary>
        /// Each property returns one service of the machine this terminal is connected to.
        /// </summary>
        IMachineControlService ControlService { get; }

        /// <summary>
        /// Reads machine object data; ITeachableModulesProvider also takes this service.
        /// </summary>
        IMachineDataService DataService { get;  }

        IMachineLocalService LocalService { get; }

        IMachineExecutionService ExecutionService { get; }

        IMachineMaintenanceService MaintenanceService { get; }

        IMachineStatusService StatusService { get; }

        IScriptStorageService ScriptStorageService { get; }

        ISampleExecutionService SampleExecutionService { get; }

        ISchedulerAdministrationService SchedulerAdministrationService { get; }

        ILogbookDataService LogbookDataService { get; }
           
        IIdleDriftService IdleDriftService { get; }

        /// <summary>
        /// Service lock handling for the machine.
        /// </summary>
        IServiceLockService ServiceLockService { get; }

        /// <summary>
        /// true, if services are the local machines ones
        /// false, if there are remote services (local front end application)
        /// </summary>
        bool IsLocal { get; }
    }
}
