using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// <para>The <b>ScriptingFactory</b> class represents a set of factory methods for creating pre-configured <see cref="IPalPlusDriver" /> objects.</para>
    /// <para>
    /// The factory create three types of <see cref="IPalPlusDriver" />
    /// <list type="number">
    /// <item>
    /// <description>
    /// A physical direct <see cref="IPalPlusDriver"/> that communicates with a real system as if there is no scheduler or host computer.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// A remote scheduler <see cref="IPalPlusDriver"/> operating as a server that allows multiple clients to connect and execute activities.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// A simulation <see cref="IPalPlusDriver"/> that does not communicate with actual hardware but simulates time delay of activities.
    /// </description>
    /// </item>
    /// </list>
    /// </para>
    /// <para>The factory methods create all objects available in the driver, objects like the <see cref="IPalPlusDriver.Commander" />,
    /// <see cref="IPalPlusConfigurationService" /> and <see cref="IPalPlusSchedulerService" />
    /// </para>
    /// <para>Requests to instantiate resources via the combination of these instances are done by the
    /// directly as described by C sharp code in the example section.</para>
    /// </summary>
    /// <example>
    /// <b>C</b> sharp code to create a Palplus driver with a 96 sample rack and a Vario robot.
    /// <code language="c#">
    /// IPalPlusDriver driver = ScriptingFactory.CreateDriver();
    /// driver.Configuration = "96 Sample Rack and Vario Robot";
    /// driver.ConfigurationEditor.SetSampleRack(DeckReference.DeckRight.SampleRack, "CN-96Standard");
    /// driver.ConfigurationEditor.SetRobot(new Uri("res://ROBOT:Integrated/PALXY-TSA100-367"));
    /// driver.ConfigurationEditor.StageModule("ROBOT:Integrated", "XArm.MoveEnabled", true);
    /// </code>
    /// </example>
    /// <remarks>
    /// <para>The factory creates only scripting configured instances of the <see cref="IPalPlusDriver" />.</para>
    /// </remarks>
    /// <seealso cref="DirectFactory" />
    /// <seealso cref="IPalPlusDriver"/>
    /// <seealso cref="IPalPlusConfigurationService" />
    /// <seealso cref="IPalPlusSchedulerService" />
    /// <seealso cref="ServiceLocatorExtension" />
    /// <seealso cref="PalPlusConfigurationServiceLocatorExtension" />
    /// <seealso cref="PalPlusConfigurationServiceILogbookInformationExtension" />
    /// <seealso cref="PalPlusConfigurationServiceIRobotInformationExtension" />
    /// <seealso cref="PalPlusConfigurationServiceISystemInformationExtension" />
    public static class ScriptingFactory
    {
        #region -- create default drivers --
        /// <summary>Creates an instance of the default <see cref="IPalPlusDriver"/>.</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateDriver()
        {
            // The cast to the enumerable type picks the overload that takes script providers; a
            // null value means the driver is created with no script extensions.
            return CreateDriver("ScriptApi Driver", (IEnumerable<IScriptExtensionProvider>)null);
        }

        /// <summary>Creates an instance of the default <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateDriver(string loggingIdentifier)
        {
            return CreateDriver(loggingIdentifier, (IEnumerable<IScriptExtensionProvider>)null);
        }

        /// <summary>Creates an instance of the default <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <param name="scriptProvider">The script provider.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateDriver(string loggingIdentifier, IEnumerable<IScriptExtensionProvider> scriptProvider)
        {
            var factory = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi, loggingIdentifier);

            if (scriptProvider != null)
            {
                // The providers are copied into an array once, so a lazy sequence is enumerated
                // only at this point, and later changes to the source do not reach the driver.
                factory.ScriptExtensions = scriptProvider.ToArray();
            }

            return factory.Create();
        }

        /// <summary>Creates an instance of the factory generated server <see cref="IPalPlusDriver"/>.</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateServerDriver()
        {
            return CreateServerDriver("ScriptApi Server Driver", (IEnumerable<IScriptExtensionProvider>)null);
        }

        /// <summary>Creates an instance of the factory  generated server <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateServerDriver(string loggingIdentifier)
        {
            return CreateServerDriver(loggingIdentifier, (IEnumerable<IScriptExtensionProvider>)null);
        }

        /// <summary>Creates an instance of the factory  generated server <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <param name="scriptProvider">The script provider.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateServerDriver(string loggingIdentifier, IEnumerable<IScriptExtensionProvider> scriptProvider)
        {
            // As in the direct server, the apps launcher service is off;
            // ShowRobotInformationCenter is turned off after Create.
            var factory = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.ServerModeOfMultiTier, loggingIdentifier) { HasAppsLauncherService = false };

            if (scriptProvider != null)
            {
                factory.ScriptExtensions = scriptProvider.ToArray();
            }

            var driver = factory.Create();
            driver.Settings.ShowRobotInformationCenter = false;

            return driver;
        }
        #endregion

        #region -- create client drivers --
        /// <summary>Creates an instance of the client factory generated <see cref="IPalPlusDriver"/> (without a configuration).</summary>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateClientDriver()
        {
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.ClientModeOfMultiTier, "ScriptApi Client Driver")
            {
                ShowDesktopInformationCenter = RobotInformationCenterIconMode.ShownOnIssueOnly,
                HasAppsLauncherService = true,
                Configuration = "0.NO.CONFIGURATION.0",
            }.Create();

            driver.Settings.ShowRobotInformationCenter = false;
            driver.Remote.PreConnect("0.DEFAULT.CONFIGURATION.0");

            return driver;
        }

        /// <summary>Creates an instance of a factory generated client <see cref="IPalPlusDriver"/> from the configuration data provided.</summary>
        /// <param name="serverConfigurationPacket">The client or server configuration packet.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateClientDriver(ExchangeDataPackage serverConfigurationPacket)
        {
            return CreateClientDriver(serverConfigurationPacket, "ScriptApi Client Driver");
        }

        /// <summary>Creates an instance of a configured client <see cref="IPalPlusDriver"/> with logging identifier.</summary>
        /// <param name="serverConfigurationPacket">The client server configuration packet.</param>
        /// <param name="loggingIdentifier">The logging information identifier.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        /// <remarks>The identifier is used in the log file(s).</remarks>
        public static IPalPlusDriver CreateClientDriver(ExchangeDataPackage serverConfigurationPacket, string loggingIdentifier)
        {
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.ClientModeOfMultiTier, loggingIdentifier)
            {
                ShowDesktopInformationCenter = RobotInformationCenterIconMode.ShownOnIssueOnly,
                HasAppsLauncherService = true,
                Configuration = "0.NO.CONFIGURATION.0",
            }.Create();

            // Connect runs on the built driver and takes the configuration from the server packet;
            // any exception it throws reaches the caller.
            driver.Remote.Connect(serverConfigurationPacket);

            return driver;
        }
        #endregion

        #region -- create simulation drivers --
        /// <summary>Creates an instance of multi-threaded simulation <see cref="IPalPlusDriver"/> for a remote client connection.</summary>
        /// <param name="configurationFileNameOrRecentlyUsedIpAddress">Name of the configuration file or recently used IP address.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(string configurationFileNameOrRecentlyUsedIpAddress)
        {
            return CreateSimpleSimulationDriver(configurationFileNameOrRecentlyUsedIpAddress, true);
        }

        /// <summary>Creates an instance of pre-configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationFileNameOrRecentlyUsedIpAddress">Name of the configuration file or recently used IP address.</param>
        /// <param name="showRobotInformationCenter">If set to <see langword="true" />, shows the robot information center.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(string configurationFileNameOrRecentlyUsedIpAddress, bool showRobotInformationCenter)
        {
            // A single string serves as either a configuration file name or a recently used IP
            // address; the factory decides which one it is.
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.Simulation | DriverApiType.ServerModeOfMultiTier, "ScriptApi Simulation Driver")
            {
                Configuration = configurationFileNameOrRecentlyUsedIpAddress,
                EnableSimulatedNotificationUpdates = true,
            }.Create();

            driver.Settings.ShowRobotInformationCenter = showRobotInformationCenter;
            ConnectSimulation(driver);

            return driver;
        }

        /// <summary>Creates an instance of pre-configured simulation <see cref="IPalPlusDriver"/>.</summary>
        /// <param name="configurationStream">The configuration <see cref="Stream" />.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(Stream configurationStream)
        {
            return CreateSimpleSimulationDriver(configurationStream, true);
        }

        /// <summary>Creates an instance of pre-configured multi-threaded simulation <see cref="IPalPlusDriver"/> for a remote client connection.</summary>
        /// <param name="configurationStream">The configuration <see cref="Stream" />.</param>
        /// <param name="showRobotInformationCenter">If set to <see langword="true" />, shows the robot information center.</param>
        /// <returns>A <see cref="IPalPlusDriver" /> object.</returns>
        public static IPalPlusDriver CreateSimpleSimulationDriver(Stream configurationStream, bool showRobotInformationCenter)
        {
            // This stream overload logs as "Simulation Driver", while the name-based overload logs
            // as "ScriptApi Simulation Driver".
            var driver = new DriverFactory(DriverApiType.DirectApi | DriverApiType.ScriptApi | DriverApiType.Simulation | DriverApiType.ServerModeOfMultiTier, "Simulation Driver")
            {
                Configuration = configurationStream,
                EnableSimulatedNotificationUpdates = true,
            }.Create();

            driver.Settings.ShowRobotInformationCenter = showRobotInformationCenter;
            ConnectSimulation(driver);

            return driver;
        }

        private static void ConnectSimulation(IPalPlusDriver driver)
        {
            driver.Services.GetService<IRemoteService>().Connect(IPAddress.None.ToString(), ClientRole.Client);
        }
        #endregion

        #region -- search for externally located scripting libraries --
        /// <summary>
        /// Searches in assemblies for <see cref="IScriptExtensionProvider" /> instances. Optionally tries to load assemblies from the specified starting directory.
        /// </summary>
        /// <param name="startingDirectory">The starting directory.</param>
        /// <returns>Enumeration of <see cref="IScriptExtensionProvider" />.</returns>
        public static IEnumerable<IScriptExtensionProvider> SearchScriptExtensionInAssemblies(string startingDirectory)
        {
            var scriptExtentions = new List<IScriptExtensionProvider>();

            // Libraries from the starting directory are loaded into the process first, so the next
            // call can find providers among them; the empty array passes no extra names.
            ExtensionLibraryLoader.LoadLibraries(startingDirectory, new string[0]);
            // The found providers are added to the list passed in, which is filled in place; if
            // none are found, an empty list is returned, not null.
            ExtensionLibraryLoader.LoadExtensionLibraries<IScriptExtensionProvider>(scriptExtentions);

            return scriptExtentions;
        }
        #endregion
    }
}
