using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusCompareConfigurationService" />.
    /// </summary>
    public static class PalPlusCompareConfigurationServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusCompareConfigurationService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusCompareConfigurationService" />.</returns>
        public static IPalPlusCompareConfigurationService GetCompareConfigurationService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusCompareConfigurationService>();
        }
    }

    /// <summary>
    /// <para>The <b>DirectFactory</b> class represents a set of factory methods for creating a direct configured <see cref="IPalPlusDriver" /> object.</para>
    /// </summary>
    /// <example>
    /// <b>C</b> sharp code to create a Palplus driver with a 96 sample rack and a Vario robot.
    /// <code language="c#">
    /// IPalPlusDriver driver = DirectFactory.CreateDriver();
    /// driver.Configuration = "96 Sample Rack and Vario Robot";
    /// </code>
    /// </example>
    /// <seealso cref="ScriptingFactory" />
    /// <seealso cref="IPalPlusDriver"/>
    /// <seealso cref="PalPlusDirectServiceExtension" />
    /// <seealso cref="PalPlusOfflineDirectServiceExtension" />
    /// <seealso cref="PalPlusCompareConfigurationServiceLocatorExtension" />
    /// <seealso cref="PalPlusConfigurationServiceILogbookInformationExtension" />
    /// <seealso cref="PalPlusConfigurationServiceIRobotInformationExtension" />
    /// <seealso cref="PalPlusConfigurationServiceISystemInformationExtension" />
    /// <seealso cref="PalPlusConfigurationServiceINetworkInformationExtension" />
    /// <seealso cref="ServiceLocatorExtension" />
    /// <seealso cref="PalPlusConfigurationServiceLocatorExtension" />
    /// <seealso cref="PalPlusOfflineConfigurationServiceLocatorExtension" />
    /// <seealso cref="PalPlusSchedulerServiceLocatorExtension" />
    public static class DirectFactory
    {
        #region -- create default drivers --
        /// <summary>Creates an instance of the default <see cref="IPalPlusDriver"/>.</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateDriver()
        {
            // The default driver is only the direct API; it has no script support, client or
            // server mode and no simulation flag.
            return CreateDriver("DirectApi Driver");
        }

        /// <summary>Creates an instance of the default <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateDriver(string loggingIdentifier)
        {
            // Every direct driver is built through DriverFactory; the API type flags passed here
            // decide which services the created driver exposes.
            return new DriverFactory(DriverApiType.DirectApi, loggingIdentifier).Create();
        }

        /// <summary>Creates an instance of the default server <see cref="IPalPlusDriver"/>.</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateServerDriver()
        {
            return CreateServerDriver("DirectApi Server Driver");
        }

        /// <summary>Creates an instance of the default server <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateServerDriver(string loggingIdentifier)
        {
            // A server driver is created with the apps launcher service turned off, unlike the
            // client drivers below, which turn it on.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ServerModeOfMultiTier, loggingIdentifier) { HasAppsLauncherService = false }.Create();
            // The information center is hidden after Create returns, so it is set on the driver's
            // settings rather than through the factory.
            driver.Settings.ShowRobotInformationCenter = false;

            return driver;
        }
        #endregion

        #region -- create client drivers --
        /// <summary>Creates an instance of the default client <see cref="IPalPlusDriver"/>.</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateClientDriver()
        {
            // This parameterless client also sets the ScriptApi flag, while the packet-based
            // direct client below does not; the logging identifier also says ScriptApi although
            // this is the direct factory.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.ClientModeOfMultiTier, "ScriptApi Client Driver")
            {
                ShowDesktopInformationCenter = RobotInformationCenterIconMode.ShownOnIssueOnly,
                HasAppsLauncherService = true,
                Configuration = "0.DEFAULT.CONFIGURATION.0",
            }.Create();

            // PreConnect is called with the same configuration name the factory was given, so the
            // client starts against the default configuration before any real connection is made.
            driver.Remote.PreConnect("0.DEFAULT.CONFIGURATION.0");

            return driver;
        }

        /// <summary>Creates an instance of a configured client <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="serverConfigurationPacket">The client or server configuration packet.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateClientDriver(DataExchange.ExchangeDataPackage serverConfigurationPacket)
        {
            return CreateClientDriver(serverConfigurationPacket, "DirectApi Client Driver");
        }

        /// <summary>Creates an instance of a configured client <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="serverConfigurationPacket">The client server configuration packet.</param>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateClientDriver(DataExchange.ExchangeDataPackage serverConfigurationPacket, string loggingIdentifier)
        {
            // The client is created with the no-configuration name; its configuration comes from
            // the server packet passed to Connect on the next step.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ClientModeOfMultiTier, loggingIdentifier)
            {
                ShowDesktopInformationCenter = RobotInformationCenterIconMode.ShownOnIssueOnly,
                HasAppsLauncherService = true,
                Configuration = "0.NO.CONFIGURATION.0",
            }.Create();

            // Connect must follow Create because it works on the driver's Remote member, which
            // exists only once the driver is built. Any failure from Connect propagates to the
            // caller, and no driver is returned.
            driver.Remote.Connect(serverConfigurationPacket);

            return driver;
        }
        #endregion

        #region -- create simulation drivers --
        /// <summary>Creates an instance of a configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationName">Name of the configuration.</param>
        /// <param name="activityExecutionSimulationDelayTime">The time, in milliseconds that a simulated activity will spend executing its simulation routine.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(string configurationName, TimeSpan? activityExecutionSimulationDelayTime)
        {
            // Delegates with the information center shown, so the two-argument overloads always
            // display it.
            return CreateSimpleSimulationDriver(configurationName, activityExecutionSimulationDelayTime, true);
        }

        /// <summary>Creates an instance of a configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationStream">The configuration <see cref="System.IO.Stream" />.</param>
        /// <param name="activityExecutionSimulationDelayTime">The time, in milliseconds that a simulated activity will spend executing its simulation routine.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(System.IO.Stream configurationStream, TimeSpan? activityExecutionSimulationDelayTime)
        {
            return CreateSimpleSimulationDriver(configurationStream, activityExecutionSimulationDelayTime, true);
        }

        /// <summary>Creates an instance of configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationName">Name of the configuration.</param>
        /// <param name="activityExecutionSimulationDelayTime">The time, in milliseconds that a simulated activity will spend executing its simulation routine.</param>
        /// <param name="showRobotInformationCenter">If set to <see langword="true" />, shows the robot information center.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(string configurationName, TimeSpan? activityExecutionSimulationDelayTime, bool showRobotInformationCenter)
        {
            // The simulation driver is flagged as a server as well, so the remote connection made
            // in ConnectSimulation has a local server to attach to. A null delay is handed to the
            // factory unchanged.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.Simulation | DriverApiType.ServerModeOfMultiTier, "DirectApi Simulation Driver")
            {
                ActivityExecutionSimulationDelayTime = activityExecutionSimulationDelayTime,
                Configuration = configurationName,
                EnableSimulatedNotificationUpdates = true,
            }.Create();

            // The information center setting is applied before ConnectSimulation, so it is already
            // in place when the connection is made.
            driver.Settings.ShowRobotInformationCenter = showRobotInformationCenter;
            ConnectSimulation(driver);

            return driver;
        }

        /// <summary>Creates an instance of a configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationStream">The configuration <see cref="System.IO.Stream" />.</param>
        /// <param name="activityExecutionSimulationDelayTime">The time, in milliseconds that a simulated activity will spend executing its simulation routine.</param>
        /// <param name="showRobotInformationCenter">If set to <see langword="true" />, shows the robot information center.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(System.IO.Stream configurationStream, TimeSpan? activityExecutionSimulationDelayTime, bool showRobotInformationCenter)
        {
            // This matches the name-based overload above, except that the configuration is read
            // from a stream; the stream is handed to the factory as it is.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.Simulation | DriverApiType.ServerModeOfMultiTier, "DirectApi Simulation Driver")
            {
                ActivityExecutionSimulationDelayTime = activityExecutionSimulationDelayTime,
                Configuration = configurationStream,
                EnableSimulatedNotificationUpdates = true,
            }.Create();

            driver.Settings.ShowRobotInformationCenter = showRobotInformationCenter;
            ConnectSimulation(driver);

            return driver;
        }

        /// <summary>
        /// Both simulation paths share this connect step, so a change here affects every simulation
        /// driver this factory builds.
        /// </summary>
        private static void ConnectSimulation(IPalPlusDriver driver)
        {
            driver.Services.GetService<IRemoteService>().Connect(System.Net.IPAddress.None.ToString(), string.Empty);
        }
        #endregion
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusDirectService" />.
    /// </summary>
    public static class PalPlusDirectServiceExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusDirectService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusDirectService" />.</returns>
        public static Direct.IPalPlusDirectService GetDirectExecutionService(this IServiceLocator locator)
        {
            return locator.GetService<Direct.IPalPlusDirectService>();
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IPalPlusDriver" /> that obtains the robot helper of the driver.
    /// </summary>
    public static class RobotHelperExtension
    {
        /// <summary>
        /// Convenience extension to <see cref="IPalPlusDriver" /> that gets the robot of the driver.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <returns>The <see cref="IRobotHelper" /> robot.</returns>
        public static IRobotHelper GetRobot(this IPalPlusDriver driver)
        {
            // The cast requires the concrete PalPlusDriver; any other IPalPlusDriver
            // implementation throws InvalidCastException, and a null driver gives a
            // NullReferenceException.
            return ((PalPlusDriver)driver).Robot;
        }
    }

    /// <summary>
    /// The <see cref="ParameterCollectionExtension" /> class is a contains a set of <see cref="ParameterCollection" /> extension methods that simplify accessing
    /// commonly used parameters, like the sample location and the injection volume.
    /// </summary>
    public static class ParameterCollectionExtension
    {
        /// <summary>Parameter name for sample rack resources.</summary>
        public const string SampleParameterSampleTray = "sampleRack";

        /// <summary>Parameter name for vial or sample index.</summary>
        public const string SampleParameterSampleIndex = "sampleIndex";

        /// <summary>Parameter name for sample volume.</summary>
        public const string SampleParameterSampleVolume = "sampleVolume";

        /// <summary>
        /// <para>Sets the <see cref="ParameterCollection.SampleLocation"/> and the parameter values for the sample rack and index.</para>
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="position">The sample position.</param>
        public static void SetLocation(this ParameterCollection parameters, ISamplePosition position)
        {
            // The location object and the two named values are written together so that
            // GetLocation can rebuild the position from the values alone. A null position throws
            // on the next line, after SampleLocation has already been set to null.
            parameters.SampleLocation = position;
            parameters.SetValue(SampleParameterSampleTray, position.TrayAddress);
            parameters.SetValue(SampleParameterSampleIndex, position.Index);
        }

        /// <summary>
        /// Gets the sample location from the <see cref="ParameterCollection" />.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="configurationService">The gantry configuration service.</param>
        /// <returns>The sample position.</returns>
        public static ISamplePosition GetLocation(this ParameterCollection parameters, IPalPlusConfigurationService configurationService)
        {
            // A missing tray value is treated as no location at all, so the index is read only
            // when a tray is present.
            var tray = parameters.GetValue<Uri>(SampleParameterSampleTray);

            if (tray == null)
            {
                return null;
            }

            // The index is read only once a tray has been found; what GetValue returns for a
            // missing index is decided by ParameterCollection.
            var index = parameters.GetValue<int>(SampleParameterSampleIndex);

            // The service passed in must be a PalPlusConfigurationBaseService; any other
            // implementation of the interface fails this cast.
            return ((Implementation.Configuration.PalPlusConfigurationBaseService)configurationService).GetVial(tray, index);
        }

        /// <summary>
        /// <para>Sets the sample injection volume in the <see cref="ParameterCollection"/> parameter values.</para>
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="injectionVolume">The injection volume.</param>
        public static void SetInjectionVolume(this ParameterCollection parameters, double injectionVolume)
        {
            // The volume is stored as a double and has no unit attached; GetInjectionVolume reads
            // it back under the same name.
            parameters.SetValue(SampleParameterSampleVolume, injectionVolume);
        }

        /// <summary>
        /// Gets the sample injection volume from the <see cref="ParameterCollection" />.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>
        /// The injection volume.
        /// </returns>
        public static double GetInjectionVolume(this ParameterCollection parameters)
        {
            return parameters.GetValue<double>(SampleParameterSampleVolume);
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IPalPlusDriver" /> that obtains an instance of the <see cref="IPalPlusConfigurationService.NetworkInformation" />.
    /// </summary>
    public static class PalPlusConfigurationServiceINetworkInformationExtension
    {
        /// <summary>
        /// Convenience extension to <see cref="IPalPlusDriver" /> that gets the network information from the configuration service.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <returns>The <see cref="INetworkInformation" />; otherwise <see langword="null" />.</returns>
        public static INetworkInformation GetNetworkInformation(this IPalPlusDriver driver)
        {
            // Null-conditional access returns null when either the driver or its configuration
            // service is missing, instead of throwing.
            return driver?.Services.GetService<IPalPlusConfigurationService>()?.NetworkInformation;
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusOfflineConfigurationService" />.
    /// </summary>
    public static class PalPlusOfflineConfigurationServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusOfflineConfigurationService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusOfflineConfigurationService" />.</returns>
        public static IPalPlusOfflineConfigurationService GetOfflineConfigurationService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusOfflineConfigurationService>();
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusOfflineDirectService" />.
    /// </summary>
    public static class PalPlusOfflineDirectServiceExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusOfflineDirectService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusOfflineDirectService" />.</returns>
        public static Direct.IPalPlusOfflineDirectService GetOfflineDirectExecutionService(this IServiceLocator locator)
        {
            return locator.GetService<Direct.IPalPlusOfflineDirectService>();
        }
    }
}
