/*
 * Hosts the local terminal as an application service. Constructors gather the machine, scheduler,
 * logbook and service-lock services either as arguments or from a service factory. Start then
 * builds a TerminalController, bundles the services into PalMachineServices, sets the main screen
 * as home, and loads extension libraries from the executing assembly's folder to register their
 * providers. Show, Activate and Deactivate forward to that controller, so they depend on Start
 * having created it. Stop shows a shutdown message on the splash screen chosen by the requested
 * termination, marks the service Stopped and deactivates the controller.
 */
using System;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using System.IO;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using System.Reflection;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Main class of the local terminal.
    /// </summary>
    public sealed class TerminalApplication : IDisposable, IApplicationService
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(TerminalApplication).FullName);

        /// <summary>
        /// Only Start sets Running, and only Stop sets this back to Stopped.
        /// </summary>
        private ServiceState state = ServiceState.Stopped;
        /// <summary>
        /// Set once by Dispose; Start refuses to build a new controller once this is true.
        /// </summary>
        private bool disposed;

        private readonly ITerminalShell terminalShell;
        private readonly ISplashScreen splashScreen;

        private readonly IMachineControlService controlService;
        private readonly IMachineDataService dataService;
        private readonly IMachineExecutionService executionService;
        private readonly IMachineMaintenanceService maintenanceService;
        /// <summary>
        /// Assigned only by the public constructor taking IMachineLocalService; the overload taking
        /// the remote service and the factory constructor leave it null, and it is passed on to
        /// PalMachineServices as is.
        /// </summary>
        private readonly IMachineLocalService localService;
        private readonly IMachineStatusService statusService;

        private readonly IScriptStorageService scriptStorageService;
        private readonly ISampleExecutionService sampleExecutionService;
        private readonly ISchedulerAdministrationService schedulerAdministrationService;
        /// <summary>
        /// Null until Start runs; Start creates a new controller each time it starts from Stopped.
        /// </summary>
        private TerminalController controller;

        private readonly ILogbookDataService _logbookDataService;
        private readonly IServiceLockService _serviceLockService;

        /// <summary>
        /// <see cref="UnhandledTerminalExceptionArgs"/>
        /// </summary>
        public event EventHandler<UnhandledTerminalExceptionArgs> UnhandledException;

        /// <summary>
        /// Creates a new instance of the PAL local terminal.
        /// </summary>
        /// <param name="controlService">PAL Control Service</param>
        /// <param name="dataService">PAL Data Service</param>
        /// <param name="executionService">PAL Execution Service</param>
        /// <param name="localService">PAL Local Service</param>
        /// <param name="maintenanceService">PAL Maintenance Service</param>
        /// <param name="statusService">PAL Status Service</param>
        /// <param name="scriptStorageService">PAL Scheduler Scrip Storage Service</param>
        /// <param name="sampleExecutionService">PAL Scheduler Sample Execution Service</param>
        /// <param name="schedulerAdministrationService">PAL Scheduler Administration Service</param>
        /// <param name="shell">Wpf terminal shell</param>
        /// <param name="splashScreen">Splash screen</param>
        /// <param name="logbookDataService">PAL Logbook service</param>
        /// <param name="serviceLockService">PAL Service Lock service</param>
        public TerminalApplication(
			IMachineControlService controlService,
			IMachineDataService dataService,
			IMachineExecutionService executionService,
			PalPlusApi.Remote.IMachineRemoteService localService,
            IMachineMaintenanceService maintenanceService,
			IMachineStatusService statusService,
			IScriptStorageService scriptStorageService,
            ISampleExecutionService sampleExecutionService,
            ISchedulerAdministrationService schedulerAdministrationService,
			ITerminalShell shell,
			ISplashScreen splashScreen, ILogbookDataService logbookDataService, IServiceLockService serviceLockService)
            : this(controlService, dataService, executionService, maintenanceService, statusService, scriptStorageService, sampleExecutionService, schedulerAdministrationService, shell, splashScreen, logbookDataService, serviceLockService)
        {
        }

        /// <summary>
        /// Creates a new instance of the PAL local terminal.
        /// </summary>
        /// <param name="controlService">PAL Control Service</param>
        /// <param name="dataService">PAL Data Service</param>
        /// <param name="executionService">PAL Execution Service</param>
        /// <param name="localService">PAL Local Service</param>
        /// <param name="maintenanceService">PAL Maintenance Service</param>
        /// <param name="statusService">PAL Status Service</param>
        /// <param name="scriptStorageService">PAL Scheduler Scrip Storage Service</param>
        /// <param name="sampleExecutionService">PAL Scheduler Sample Execution Service</param>
        /// <param name="schedulerAdministrationService">PAL Scheduler Administration Service</param>
        /// <param name="shell">Wpf terminal shell</param>
        /// <param name="splashScreen">Splash screen</param>
        /// <param name="logbookDataService">PAL Logbook service</param>
        /// <param name="serviceLockService">PAL Service Lock service</param>
        public TerminalApplication(
			IMachineControlService controlService,
			IMachineDataService dataService,
			IMachineExecutionService executionService,
			IMachineLocalService localService,
            IMachineMaintenanceService maintenanceService,
			IMachineStatusService statusService,
			IScriptStorageService scriptStorageService,
            ISampleExecutionService sampleExecutionService,
            ISchedulerAdministrationService schedulerAdministrationService,
			ITerminalShell shell,
			ISplashScreen splashScreen,
            ILogbookDataService logbookDataService,
            IServiceLockService serviceLockService)
            : this(controlService, dataService, executionService, maintenanceService, statusService, scriptStorageService, sampleExecutionService, schedulerAdministrationService, shell, splashScreen, logbookDataService, serviceLockService)
        {
            // The chained private constructor has already stored every other service by this
            // point, so only the local service is added here.
            this.localService = localService;
        }

        /// <summary>
        /// Shared by both public service-taking constructors.
        /// </summary>
        private TerminalApplication(IMachineControlService controlService,
			IMachineDataService dataService,
			IMachineExecutionService executionService,
			IMachineMaintenanceService maintenanceService,
			IMachineStatusService statusService,
			IScriptStorageService scriptStorageService,
            ISampleExecutionService sampleExecutionService,
            ISchedulerAdministrationService schedulerAdministrationService,
			ITerminalShell shell,
			ISplashScreen splashScreen, ILogbookDataService logbookDataService,
            IServiceLockService serviceLockService)
        {
            // Each service except scriptStorageService and serviceLockService must be non-null.
            // The first null argument found raises ArgumentNullException naming that parameter,
            // before any field is assigned.
            if (controlService == null)
            {
                throw new ArgumentNullException("controlService");
            }
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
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
            if (sampleExecutionService == null)
            {
                throw new ArgumentNullException("sampleExecutionService");
            }
            if (schedulerAdministrationService == null)
            {
                throw new ArgumentNullException("schedulerAdministrationService");
            }
            if (shell == null)
            {
                throw new ArgumentNullException("shell");
            }
            if (splashScreen == null)
            {
                throw new ArgumentNullException("splashScreen");
            }
            if (logbookDataService == null)
            {
                throw new ArgumentNullException("logbookDataService");
            }

            this.executionService = executionService;
            this.dataService = dataService;
            this.controlService = controlService;
            this.maintenanceService = maintenanceService;
            this.statusService = statusService;
            this.terminalShell = shell;
            this.splashScreen = splashScreen;
            this._logbookDataService = logbookDataService;
            this._serviceLockService = serviceLockService;
            this.scriptStorageService = scriptStorageService;
            this.sampleExecutionService = sampleExecutionService;
            this.schedulerAdministrationService = schedulerAdministrationService;
        }

        /// <summary>
        /// Creates a new instance of the PAL local terminal.
        /// </summary>
        /// <param name="serviceFactory">Service factory to resolve services</param>
        /// <param name="shell">Wpf terminal shell</param>
        /// <param name="splashScreen">Splash screen</param>
        public TerminalApplication(
            IServiceFactory serviceFactory,
            ITerminalShell shell, 
			ISplashScreen splashScreen)
        {
            // Only the shell and splash screen are checked here. A null serviceFactory fails at
            // the first GetService call.
            if (shell == null)
            {
                throw new ArgumentNullException("shell");
            }
            if (splashScreen == null)
            {
                throw new ArgumentNullException("splashScreen");
            }

            // Each result is cast with as, so a service the factory lacks, or returns as another
            // type, is stored as null instead of failing now. The local service is never resolved
            // here and stays null.
            this.executionService = serviceFactory.GetService(typeof(IMachineExecutionService)) as IMachineExecutionService;
            this.dataService = serviceFactory.GetService(typeof(IMachineDataService)) as IMachineDataService;
            this.controlService = serviceFactory.GetService(typeof(IMachineControlService)) as IMachineControlService;
            this.maintenanceService = serviceFactory.GetService(typeof(IMachineMaintenanceService)) as IMachineMaintenanceService;
            this.statusService = serviceFactory.GetService(typeof(IMachineStatusService)) as IMachineStatusService;
            this.scriptStorageService = serviceFactory.GetService(typeof(IScriptStorageService)) as IScriptStorageService;
            this.sampleExecutionService = serviceFactory.GetService(typeof(ISampleExecutionService)) as ISampleExecutionService;
            this.schedulerAdministrationService = serviceFactory.GetService(typeof(ISchedulerAdministrationService)) as ISchedulerAdministrationService;
            // These two use the generic GetService overload rather than a typeof lookup with a
            // cast.
            this._serviceLockService = serviceFactory.GetService<IServiceLockService>();
            this._logbookDataService = serviceFactory.GetService<ILogbookDataService>();
            
            this.terminalShell = shell;
            this.splashScreen = splashScreen;
        }

        /// <see cref="IDisposable.Dispose()"/>
        public void Dispose()
        {
            // Only the disposing path is taken, so the controller and shell are always released
            // here.
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (controller != null)
                    {
                        // Unsubscribing before disposal stops the controller's later exceptions
                        // from reaching this class's event.
                        controller.UnhandledException -= HandleUnhandledException;
                        controller.Dispose();
                    }
                    if (terminalShell != null)
                    {
                        terminalShell.Dispose();
                    }
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// controller is null until Start, so calling this, Activate or Deactivate first throws
        /// NullReferenceException.
        /// </summary>
        public void Show()
        {
            terminalShell.Show();
            controller.Show();
        }

        public void Activate()
        {
            controller.Activate();
        }

        public void Deactivate()
        {
            controller.Deactivate();
        }

        /// <summary>
        /// See <see cref="IApplication.Name"/>
        /// </summary>
        public string Name
        {
            get
            {
                return "TerminalApplication";
            }
        }

        /// <summary>
        /// See <see cref="Application.TerminalShell"/>
        /// </summary>
        public ITerminalShell TerminalShell
        {
            get { return terminalShell; }
        }

        /// <summary>
        /// See <see cref="Application.State"/>
        /// </summary>
        public ServiceState State
        {
            get { return state; }
        }

        /// <summary>
        /// See <see cref="Application.Start()"/>
        /// </summary>
        public void Start()
		{
            // A call while Running does nothing; disposal is only checked when a start would
            // actually happen.
            if (State == ServiceState.Stopped)
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("TerminalApplication");
                }

                logger.Info("Starting local terminal");
                controller = new TerminalController(terminalShell, splashScreen);

                // The user role is reset to the controller's default on every start.
                controller.UserRole = controller.DefaultUserRole;

                // Bundles every service held by this instance, including any that are null because
                // of how it was constructed.
                var machineServices = new PalMachineServices(dataService, controlService, executionService, localService,
                    maintenanceService, statusService, scriptStorageService, sampleExecutionService, schedulerAdministrationService, _logbookDataService, _serviceLockService);

                controller.MachineServices = machineServices;
                controller.SetHomeScreen(new MainScreenView(), new MainScreenModel());

                // Collect extension libraries
				// extract executing assembly path
				var locationAsString = Assembly.GetExecutingAssembly().GetName().CodeBase;
				// CodeBase is a URI rather than a file path; Uri.LocalPath converts it, and
				// FileInfo then splits it into the containing directory and the assembly's file
				// name.
				var localFileInfo = new FileInfo(new Uri(locationAsString).LocalPath);
				var executingDirectory = localFileInfo.Directory;
				var executingAssemblyName = localFileInfo.Name;

                // Passes the folder (null if FileInfo has no directory), this assembly's own file
                // name and a *.dll pattern to the loader.
                ExtensionLibraryLoader.LoadLibraries(executingDirectory != null ? executingDirectory.FullName : null, executingAssemblyName, "*.dll");

				// The empty list goes to the loader to be filled, then is handed to the extension
				// registry.
				var extensionProviders = new List<ITerminalExtensionProvider>();
                ExtensionLibraryLoader.LoadExtensionLibraries(extensionProviders);
				
                controller.ExtensionRegistry.Initialize(extensionProviders);
                // Subscribed only after setup, so controller exceptions raised before this point
                // are not forwarded through UnhandledException.
                controller.UnhandledException += HandleUnhandledException;

                // Set last, so an exception earlier in Start leaves the state Stopped, and the
                // next Start builds a fresh controller.
                state = ServiceState.Running;
            }
		}

        /// <summary>
        /// See <see cref="Application.Stop()"/>
        /// </summary>
        public void Stop()
        {
            // All the work, including the state change, runs inside the callback handed to the
            // shell for its UI thread.
            terminalShell.RunInUIThread(()=>
            {
                switch (AppEnvironment.RequestedTermination)
                {
                    case TerminateState.Reboot:
                        // Reboot and the default case differ only in which translated message is
                        // written.
                        splashScreen.Show();
                        splashScreen.Clear();
                        splashScreen.Write(3, ModelTranslations.FormatMessage(MessagesKeys.MessageShutdownCompletedSystemReboot));
                        break;

                    case TerminateState.PrepareForDowngradeToSeries1:
                        // On Windows CE no message is shown for a downgrade; the state is still
                        // set to Stopped below.
                        if (!AppEnvironment.IsWindowsCE)
                        {
                            splashScreen.Show();
                            splashScreen.Clear();
                            splashScreen.Write(3, ModelTranslations.FormatMessage(MessagesKeys.MessageSystemPreparingForDowngradeToSeries1));
                        }
                        break;

                    default:
                        splashScreen.Show();
                        splashScreen.Clear();
                        splashScreen.Write(3, ModelTranslations.FormatMessage(MessagesKeys.MessageShutdownCompleted));
                        break;
                }
                
                // Stop neither disposes the controller nor the shell; Dispose releases them.
                state = ServiceState.Stopped;
                Deactivate();
            });
        }

        /// <summary>
        /// Re-raises the controller's event with the original sender and arguments. With no
        /// subscribers the exception report is dropped.
        /// </summary>
        private void HandleUnhandledException(object sender, UnhandledTerminalExceptionArgs e)
        {
            // Pass up
            if (UnhandledException != null)
            {
                UnhandledException(sender, e);
            }
        }
    }
}
