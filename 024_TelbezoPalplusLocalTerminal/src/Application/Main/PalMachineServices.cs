 using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using System;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Connection to services of the ViewModelPlatform.
    /// </summary>
    public class PalMachineServices : IPalMachineServices
    {
        /// <summary>
        /// Connector to the driver
        /// </summary>
        private readonly IMachineExecutionService executionService;

        private readonly IMachineDataService dataService;

        private readonly IMachineControlService controlService;

        private readonly IMachineMaintenanceService maintenanceService;

        /// <summary>
        /// May be null when the remote variant of the services is used; see IsLocal.
        /// </summary>
        private readonly IMachineLocalService localService;

        private readonly IMachineStatusService statusService;

        private readonly IScriptStorageService scriptStorageService;

        private readonly ISampleExecutionService sampleExecutionService;

        private readonly ISchedulerAdministrationService schedulerAdministrationService;

        /// <param name="logbookDataService">Service for local business logic related to logbook activities</param>
        /// <param name="serviceLockService">Service for handling a service lock signaling local service handling in UI</param>
        public PalMachineServices(
            IMachineDataService dataService,
            IMachineControlService controlService,
            IMachineExecutionService executionService,
            IMachineLocalService localService,
            IMachineMaintenanceService maintenanceService,
            IMachineStatusService statusService,
            IScriptStorageService scriptStorageService,
            ISampleExecutionService sampleExecutionService,
            ISchedulerAdministrationService schedulerAdministrationService,
            ILogbookDataService logbookDataService,
            IServiceLockService serviceLockService)

        {
            // Every service except localService is required; localService is left unchecked
            // because null selects the remote variant.
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            if (controlService == null)
            {
                throw new ArgumentNullException("controlService");
            }

            if (executionService == null)
            {
                throw new ArgumentNullException("executionService");
            }

            if (maintenanceService == null)
            {
                throw new ArgumentNullException("maintenanceService");
            }

            if (statusService == null)
            {
                throw new ArgumentNullException("statusService");
            }

            if (scriptStorageService == null)
            {
                throw new ArgumentNullException("scriptStorageService");
            }

            if (sampleExecutionService == null)
            {
                throw new ArgumentNullException("sampleExecutionService");
            }

            if (schedulerAdministrationService == null)
            {
                throw new ArgumentNullException("schedulerAdministrationService");
            }

            if (logbookDataService == null)
            {
                throw new ArgumentNullException("logbookDataService");
            }

            if (serviceLockService == null)
            {
                throw new ArgumentNullException("serviceLockService");
            }
            // All checks run before any field is assigned, so a null argument leaves no partly
            // built instance behind.
            LogbookDataService = logbookDataService;
            ServiceLockService = serviceLockService;
            this.dataService = dataService;
            this.controlService = controlService;
            this.executionService = executionService;
            this.localService = localService;
            this.statusService = statusService;
            this.maintenanceService = maintenanceService;
            this.scriptStorageService = scriptStorageService;
            this.sampleExecutionService = sampleExecutionService;
            this.schedulerAdministrationService = schedulerAdministrationService;
        }

        /// <summary>
        /// Gets the control service.
        /// </summary>
        /// <value>
        /// The control service.
        /// </value>
        public IMachineControlService ControlService
        {
            get
            {
                return controlService;
            }
        }

        /// <summary>
        /// Gets the data service.
        /// </summary>
        /// <value>
        /// The data service.
        /// </value>
        public IMachineDataService DataService 
        { 
            get 
            {
                return dataService; 
            } 
        }

        /// <summary>
        /// Gets the local service.
        /// </summary>
        /// <value>
        /// The local service.
        /// </value>
        public IMachineLocalService LocalService 
        {
            get 
            {
                return localService; 
            } 
        }

        /// <summary>
        /// Gets the execution service.
        /// </summary>
        /// <value>
        /// The execution service.
        /// </value>
        public IMachineExecutionService ExecutionService
        {
            get
            {
                return executionService;
            }
        }

        /// <summary>
        /// Gets the maintenance service.
        /// </summary>
        /// <value>
        /// The maintenance service.
        /// </value>
        public IMachineMaintenanceService MaintenanceService
        {
            get
            {
                return maintenanceService;
            }
        }

        /// <summary>
        /// Gets the status service.
        /// </summary>
        /// <value>
        /// The status service.
        /// </value>
        public IMachineStatusService StatusService
        {
            get
            {
                return statusService;
            }
        }

        /// <summary>
        /// Gets the script storage service.
        /// </summary>
        /// <value>
        /// The script storage service.
        /// </value>
        public IScriptStorageService ScriptStorageService
        {
            get
            {
                return scriptStorageService;
            }
        }

        /// <summary>
        /// Gets the sample execution service
        /// </summary>
        public ISampleExecutionService SampleExecutionService
        {
            get
            {
                return sampleExecutionService;
            }
        }

        /// <summary>
        /// Gets the scheduler admin service
        /// </summary>
        public ISchedulerAdministrationService SchedulerAdministrationService
        {
            get
            {
                return schedulerAdministrationService;
            }
        }

        /// <summary>
        /// Gets local service about logbook activities
        /// </summary>
        public ILogbookDataService LogbookDataService { get; private set; }

        /// <summary>
        /// Gets the service about idle drift.
        /// </summary>
        public IIdleDriftService IdleDriftService
        {
            get
            {
                // The execution service doubles as the idle drift service, so this returns the
                // same instance as ExecutionService.
                return executionService;
            }
        }

        /// <summary>
        /// Gets service for handling a service lock signaling local service handling
        /// </summary>
        public IServiceLockService ServiceLockService { get; private set; }

        /// <summary>
        /// Gets if the local or remote version of the service is used.
        /// </summary>
        public bool IsLocal
        {
            // localService is the only constructor argument not checked for null; a null value
            // here is what marks the remote variant, so IsLocal and IsRemote depend on it being
            // allowed.
            get { return localService != null; }
        }

        /// <summary>
        /// Gets if the local or remote version of the service is used.
        /// </summary>
        public bool IsRemote
        {
            // Always the inverse of IsLocal, so exactly one of the two is true.
            get { return !IsLocal; }
        }
    }
}
