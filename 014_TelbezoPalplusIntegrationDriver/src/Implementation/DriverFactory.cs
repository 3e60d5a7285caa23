/*
 * Builds a configured driver in two stages. CreateServiceFactory turns the Type flags into a
 * service factory: a remote machine factory when neither Simulation nor ClientModeOfMultiTier is
 * set, otherwise a simulated offline factory filled from Configuration. CreateDriver then builds a
 * PalPlusDriver on that factory, attaches the Script and Direct API layers the flags ask for, and
 * registers every driver service in the driver's service locator. CreateInternal logs the
 * component and applies the information center icon mode. The settable properties are only read
 * inside these calls, so they must be set before Create is called.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Objects;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using NLog;

using RoutingTransportProtocol = Telbezo.Palplus.PalPlusApi.Remote.TransportProtocol;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Scheduler.Remote;
using Telbezo.Palplus.SchedulerIntegration.Offline;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.ClientServer;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.Logging;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Compare;
using Telbezo.Palplus.Integration.Driver.Implementation.LogBook;
using Telbezo.Palplus.Integration.Driver.Implementation.Signals;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation.Apps;
using Telbezo.Palplus.Integration.Driver.Apps;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// Factory to create a driver.
    /// </summary>
    internal class DriverFactory
    {
        /// <summary>
        /// One logger is shared by all factories. The static LoadMachineData also uses it.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Create a driver factory for the given mode.
        /// </summary>
        /// <param name="type">is the driver type</param>
        /// <param name="description">a description text used to show the correct communication scenario</param>
        internal DriverFactory(DriverApiType type, String description)
        {
            // Defaults: the information center icon is shown only on issues, and the apps launcher
            // service is registered unless a caller turns it off before Create.
            this.Type = type;
            this.Description = description;
            this.ShowDesktopInformationCenter = RobotInformationCenterIconMode.ShownOnIssueOnly;
            this.HasAppsLauncherService = true;
        }

        /// <summary>
        /// When true, for an orchestration script that has been started, 
        /// SimulatedNotificationUpdates are generated for its activities.
        /// If a started orchestration script has any breakpoints, SimulatedNotificationUpdates are also generated.
        /// </summary>
        public Boolean EnableSimulatedNotificationUpdates { get; set; }
        /// <summary>
        /// Only handed to ScriptApiLayer, and only when the ScriptApi flag is set.
        /// </summary>
        public IEnumerable<IScriptExtensionProvider> ScriptExtensions { get; set; }

        public DriverApiType Type { get; private set; }

        /// <summary>
        /// Passed to both simulated offline factories: the one CreateServiceFactory builds for
        /// Simulation or client mode, and the one CreateDriver always builds for the offline
        /// configuration service.
        /// </summary>
        public TimeSpan? ActivityExecutionSimulationDelayTime { get; set; }


        public RobotInformationCenterIconMode ShowDesktopInformationCenter { get; set; }

        public Boolean HasAppsLauncherService { get; set; }

        public String Description { get; private set; }

        /// <summary>
        /// Read by LoadMachineData (sentinel string, UserControlDataPacket, Stream, file name or
        /// recent host key) and by ClientConfiguration.TryGet in CreateDriver. It must be non-null
        /// whenever Simulation or ClientModeOfMultiTier is set.
        /// </summary>
        public Object Configuration { get; set; }

        /// <summary>
        /// Create a service factory depending on the type and configuration
        /// </summary>
        private IServiceFactory CreateServiceFactory()
        {
            var simulation = this.Type.HasFlag(DriverApiType.Simulation);
            var clientModeOfMultiTier = this.Type.HasFlag(DriverApiType.ClientModeOfMultiTier);
            var serverModeOfMultiTier = this.Type.HasFlag(DriverApiType.ServerModeOfMultiTier);

            // Mode flags are checked first so a bad combination fails before any service is
            // created. Simulation with ServerModeOfMultiTier is still allowed.
            if (clientModeOfMultiTier && simulation)
            {
                throw new ArgumentException("Use either Simulation or ClientModeOfMultiTier, not both!");
            }
            if (clientModeOfMultiTier && serverModeOfMultiTier)
            {
                throw new ArgumentException("Use either ClientModeOfMultiTier or ServerModeOfMultiTier, not both!");
            }

            var directApi = this.Type.HasFlag(DriverApiType.DirectApi);
            var scriptApi = this.Type.HasFlag(DriverApiType.ScriptApi);

            // A driver with neither API layer would expose nothing, so Type must carry at least
            // one of the two flags.
            if (!directApi && !scriptApi)
            {
                throw new ArgumentException("At least one API (DirectApi or ScriptApi)  must be defined.", "Type");
            }

            IServiceFactory factory;

            // create the factory according to the mode
            if (!simulation && !clientModeOfMultiTier)
            {
                IServiceFactory factory1 = null;
                // Without ScriptApi, CreateRemote gets a fresh Guid on each call. With ScriptApi,
                // the remote factory is wrapped by RemoteSchedulerServiceFactory instead.
                if (!scriptApi)
                {
                    factory1 = PalPlusMachineServiceFactory.CreateRemote(RoutingTransportProtocol.ServiceProperty, Guid.NewGuid());
                }
                else
                {
                    factory1 = PalPlusMachineServiceFactory.CreateRemote(RoutingTransportProtocol.ServiceProperty);
                    factory1 = new RemoteSchedulerServiceFactory(factory1);
                }
                return factory1;
            }

            // Only the simulated and client paths reach here, and both need machine data to load.
            if (this.Configuration == null)
            {
                throw new ArgumentNullException("Configuration", "The Configuration is missing!");
            }

            // Simulated notifications are forced off in client mode. Example:
            // ClientModeOfMultiTier with EnableSimulatedNotificationUpdates true passes false
            // here.
            var impl = PalPlusMachineServiceFactory.CreateSimulatedRemoteOffline(
                this.ActivityExecutionSimulationDelayTime,
                !clientModeOfMultiTier && this.EnableSimulatedNotificationUpdates);

            // The wrapper is what gets returned. The services below are fetched from impl
            // directly, so they are configured on the same underlying factory.
            factory = new MutableServiceFactory(impl);

            IMachineOfflineService offlineDataMachineService =
                impl.GetService<IMachineOfflineService>();
            // The synchronized fragment is set to All before LoadMachineData reads the
            // configuration into the offline service.
            offlineDataMachineService.SynchronizedParameterFragment = ParameterFragment.All;
            
            LoadMachineData(offlineDataMachineService, this.Configuration);
            // The info is logged only when GetSystemInformation returns non-null. With the
            // no-configuration sentinel, nothing may have been loaded.
            var info = impl.GetService<IMachineDataService>().GetSystemInformation();
            if (info != null)
            {
                logger.Info(String.Format("Loaded Configuration [{0}] Product Version:{1} Software Version:{2}",
                    info.Name, info.ProductVersion, info.SoftwareVersion));
            }
            if (scriptApi)
            {
                // For ScriptApi the scheduler factory wraps the mutable factory, mirroring the
                // RemoteSchedulerServiceFactory wrapping on the remote path.
                factory = new OfflineSchedulerServiceFactory(factory);
            }
            return factory;
        }

        /// <summary>
        /// Create a driver depending on mode and configuration
        /// </summary>
        private IPalPlusDriver CreateDriver(IServiceFactory factory)
        {
            // The layers are assigned right after construction because the scheduler and direct
            // registrations below dereference driver.ScriptApi and driver.DirectApi under the same
            // flags.
            PalPlusDriver driver = new PalPlusDriver(this.Description, factory, this.Type);
            if (this.Type.HasFlag(DriverApiType.ScriptApi))
            {
                driver.ScriptApi = new ScriptApiLayer(driver, ScriptExtensions);
            }
            if (this.Type.HasFlag(DriverApiType.DirectApi))
            {
                driver.DirectApi = new DirectApiLayer(driver);
            }

            // get service locator and register services
            ServiceLocator serviceLocator = driver.ServiceLocator;

            // Default logging is set up again each time a driver is built.
            PalPlusDriverLoggingFactory.CreateDefaultLogging(new Telbezo.Palplus.Integration.Driver.Logging.DriverLoggingSettings());

            // configService is reused below for its UserControls registration and its
            // DefinitionsManager, which the direct service needs.
            PalPlusConfigurationService configService = new PalPlusConfigurationService(driver);
            configService.PrefetchParametersDefault = true;

            
            serviceLocator.RegisterService(typeof(IRemoteService), new PalPlusRemoteService(driver));
            serviceLocator.RegisterService(typeof(IPalPlusConfigurationService), configService);
            serviceLocator.RegisterService(typeof(IPalPlusUserControlsService), configService.UserControls);

            serviceLocator.RegisterService(typeof(IPalPlusCompareConfigurationService), new PalPlusCompareConfigurationService(driver));
            serviceLocator.RegisterService(typeof(Telbezo.Palplus.Integration.Driver.LogBook.IPalPlusLogbookDataService), new PalPlusLogbookDataService(driver));
			
            // One signals instance is registered under its own interface, and its signal processor
            // under ISignalProcessor.
            var signalService = new PalPlusSignalsService(driver);
            serviceLocator.RegisterService(typeof(Telbezo.Palplus.Integration.Driver.Signals.IPalPlusSignalsService), signalService);
            serviceLocator.RegisterService(typeof(ISignalProcessor), signalService.GetSignalProcessor());
            
            // add client or server implementation if configured
            if (this.Type.HasFlag(DriverApiType.ClientModeOfMultiTier) ||
                this.Type.HasFlag(DriverApiType.ServerModeOfMultiTier))
            {
                // A single exchange instance is registered under whichever of the client and
                // server interfaces the flags select. CreateServiceFactory rejects both together,
                // but Create(IServiceFactory) skips that check.
                var exchangeService = new ClientServerDataExchangeService(driver);
                if (this.Type.HasFlag(DriverApiType.ClientModeOfMultiTier))
                {
                    serviceLocator.RegisterService(typeof(IPalPlusClientExchangeService), exchangeService);
                }
                if (this.Type.HasFlag(DriverApiType.ServerModeOfMultiTier))
                {
                    serviceLocator.RegisterService(typeof(IPalPlusServerExchangeService), exchangeService);
                }
            }
            // scheduler service is registered only for the script api
            if (this.Type.HasFlag(DriverApiType.ScriptApi))
            {
                // The scheduler is stored on the ScriptApi layer as well as in the locator, so
                // both reach the same instance.
                var schedulerService = new PalPlusDriverScheduledService(driver);
                driver.ScriptApi.SchedulerService = schedulerService;
                serviceLocator.RegisterService(
                    typeof(Telbezo.Palplus.Integration.Driver.Scheduled.IPalPlusSchedulerService), schedulerService);
            }
            if (this.Type.HasFlag(DriverApiType.DirectApi))
            {
                // DirectService must be assigned before Attach, which runs on the layer that now
                // holds it.
                var directService = new PalPlusDriverDirectService(driver, configService.DefinitionsManager, driver.PalPlusServices);
                driver.DirectApi.DirectService = directService;
                driver.DirectApi.Attach();
                
                serviceLocator.RegisterService(typeof(IPalPlusDirectService), directService);
            }

            serviceLocator.RegisterService(typeof(IPalPlusDataTransferService), new PalPlusDataTransferService(driver));
            serviceLocator.RegisterService(typeof(Telbezo.Palplus.Integration.Driver.Gantry.IPalPlusGantryConfigurationService), new Telbezo.Palplus.Integration.Driver.Implementation.Gantry.PalPlusGantryConfigurationService(driver));

            // Kept in a local so the client host address below can be copied into it after
            // registration.
            var routingService = new PalPlusRoutingService(driver);
            serviceLocator.RegisterService(typeof(IPalPlusRoutingService), routingService);

            if (this.HasAppsLauncherService)
            {
                serviceLocator.RegisterService(typeof(IPalPlusAppsLauncherService), new PalPlusAppsService(driver, new PalAppsInstallationProvider()));
            }

            // Host, port and protocol are copied only when Configuration yields a
            // ClientConfiguration with a non-null HostAddress. Otherwise the routing address keeps
            // its defaults.
            ClientConfiguration c;
            if (ClientConfiguration.TryGet(this.Configuration, out c))
            {
                if (c.HostAddress != null)
                {
                    routingService.RoutingHostAddress.Host = c.HostAddress.Host;
                    routingService.RoutingHostAddress.Port = c.HostAddress.Port;
                    routingService.RoutingHostAddress.TransportProtocol = c.HostAddress.TransportProtocol;
                }
            }

            // register the offline service
            IServiceFactory impl = PalPlusMachineServiceFactory.CreateSimulatedRemoteOffline(ActivityExecutionSimulationDelayTime, EnableSimulatedNotificationUpdates);

            impl.GetService<IMachineOfflineService>().SynchronizedParameterFragment =
                           ParameterFragment.All;
            
            // The offline service's own DefinitionsManager and impl back the offline direct
            // service. This keeps offline definitions apart from the online configService ones.
            var offlineService = new PalPlusOfflineConfigurationService(driver, impl);
            serviceLocator.RegisterService(typeof(IPalPlusOfflineConfigurationService), offlineService);

            //Create offline direct service only if direct service is set 
            if (this.Type.HasFlag(DriverApiType.DirectApi))
            {
                var directServiceOffline = new PalPlusOfflineDriverDirectService(driver, offlineService.DefinitionsManager, impl);
                serviceLocator.RegisterService(typeof(IPalPlusOfflineDirectService), directServiceOffline);
            }

            // prepare driver for work
            driver.ServicesInitialized();

            return driver;
        }

        /// <summary>
        /// Builds the service factory from Type and Configuration, so all flag validation and
        /// configuration loading happen here.
        /// </summary>
        internal IPalPlusDriver Create()
        {
            return this.CreateInternal(this.CreateServiceFactory());
        }

        /// <summary>
        /// Uses the caller's factory as is. The mode checks and the configuration loading in
        /// CreateServiceFactory are skipped.
        /// </summary>
        internal IPalPlusDriver Create(IServiceFactory factory)
        {
            return this.CreateInternal(factory);
        }

        private IPalPlusDriver CreateInternal(IServiceFactory factory)
        {

            ServiceLogging.LogComponentInformation(logger, 
                "PALplus Integration Driver", 
                GetType().Assembly);

            logger.Info("Created Driver [{0}] InformationCenter:{1} ({2})", this.Type,
                this.ShowDesktopInformationCenter,
                this.Description);
            
            // The cast holds because CreateDriver always constructs a PalPlusDriver.
            PalPlusDriver driver = (PalPlusDriver)CreateDriver(factory);

            // The icon mode is applied only if the driver has already created a
            // RobotInformationCenter.
            if (driver != null && driver.RobotInformationCenter != null)
            {
                driver.RobotInformationCenter.ShowDesktopInformationCenterIcon = this.ShowDesktopInformationCenter;
            }
            return driver;
        }

        /// <summary>
        /// load the offline machine database. This may be done from a stream, a filename or by using a
        /// default configuration.
        /// </summary>
        /// <param name="offlineDataMachineService"></param>
        /// <param name="data"></param>
        static void LoadMachineData(IMachineOfflineService offlineDataMachineService, object data)
        {
            // The two sentinel strings are matched before the general string case. Otherwise they
            // would be treated as a file name or a recent host key.
            if ("0.NO.CONFIGURATION.0".Equals(data))
            {
                // don't read offline data
                logger.Debug("No Configuration Loaded");

                return;
            }

            if ("0.DEFAULT.CONFIGURATION.0".Equals(data))
            {
                logger.Debug("Loading DefaultConfiguration");

                // The default data provider is disposed right after it is read into the offline
                // service.
                using (var dataProvider = PalPlusConfigurationBaseService.GetDefaultConfigurationDataProvider())
                {
                    offlineDataMachineService.ReadConfiguration(dataProvider);
                }
                return;
            }
            // The order of type tests matters: a UserControlDataPacket first, then a Stream, then
            // a String. Any other type ends in the ArgumentException below.
            var controlDataPacket = data as UserControlDataPacket;
            if (controlDataPacket != null)
            {
                logger.Debug("Loading UserControlDataPacket");

                controlDataPacket.Configuration.LoadMachineData(offlineDataMachineService);
                return;
            }
            var stream = data as System.IO.Stream;
            // A caller-supplied stream is not disposed here, so the caller keeps ownership of it.
            if (stream != null)
            {
                logger.Debug("Loading Configuration from Stream");
                OfflineControlConfiguration.LoadMachineDataFromStream(offlineDataMachineService, stream);
                return;
            }
            var configFileName = data as String;
            // An existing file path is opened and read. Any other string is passed to
            // RecentConnectionsHelper as a recently connected host key. Both streams opened here
            // are disposed after reading.
            if (configFileName != null)
            {
                if (System.IO.File.Exists(configFileName))
                {
                    logger.Debug("Loading Configuration " + configFileName);
                    using (var fileStream = System.IO.File.OpenRead(configFileName))
                    {
                        OfflineControlConfiguration.LoadMachineDataFromStream(offlineDataMachineService, fileStream);
                    }
                }
                else
                {
                    logger.Debug("Loading Recently Connected Host Configuration " + configFileName);
                    using (var recentStream = Telbezo.Palplus.PalPlusApi.Remote.RecentConnectionsHelper.GetRecentlyConnectedHostConfiguration(configFileName))
                    {
                        OfflineControlConfiguration.LoadMachineDataFromStream(offlineDataMachineService, recentStream);
                    }
                }
                return;
            }
            throw new ArgumentException(
                String.Format("Must be a {0} or a FileName or a Stream of an offline configuration!", 
                typeof(UserControlDataPacket).Name), "data");
        }
    }
}
