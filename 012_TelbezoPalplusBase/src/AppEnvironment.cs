namespace Telbezo.Palplus.Base
{
    #region Using Directives

    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using NLog;
    using Telbezo.Palplus.Base.Threading;

    #endregion

    /// <summary>
    /// Serves as storage location for application global information
    /// </summary>
    public static class AppEnvironment
    {
        #region Fields

        /// <summary>
        /// Used as system-wide identification to enable branches of the application to communicate with
        /// each other.
        /// </summary>
        private static string systemId;

        /// <summary>
        /// The base path of the application.
        /// </summary>
        /// <remarks>
        /// The default base path points to the folder in which the executing assembly
        /// is located in.
        /// </remarks>
        private static string basePath;

        /// <summary>
        /// The root path of the application.
        /// </summary>
        /// <remarks>
        /// The default root path for Windows points to the user's application data folder. For Windows CE the
        /// root path points by default to the parent of the currently executing assembly's folder.
        /// </remarks>
        private static string rootPath;

        /// <summary>
        /// The path that points to the first connected USB memory stick.
        /// </summary>
        private static string usbDiskPath;

        /// <summary>
        /// The flash disk path of the device.
        /// </summary>
        /// <remarks>
        /// This path points to the flash drive of the device.
        /// The flash drive at TELBEZO-Hardware has the folder "Data" in which usage statistics are stored.
        /// E.g.: "\FlashDisk"
        /// </remarks>
        private static string flashDiskPath;

        /// <summary>
        /// Reference of the presets path
        /// </summary>
        private static string presetsPath;

        /// <summary>
        /// Reference of the script path
        /// </summary>
        private static string scriptPath;

        /// <summary>
        /// The object data store path of the application.
        /// </summary>
        /// <remarks>
        /// This path points to the location where the object data store resides.
        /// The data store is by default in the root path.
        /// </remarks>
        private static string objectStorePath;

        /// <summary>
        /// The temporary path of the application.
        /// </summary>
        /// <remarks>
        /// This path points to the root path of the application plus "Temp".
        /// </remarks>
        private static string tempPath;

        /// <summary>
        /// The firmware path of the application.
        /// </summary>
        /// <remarks>
        /// This path points to the location where the firmware batches are stored.
        /// </remarks>
        private static string firmwarePath;

        /// <summary>
        /// The plug-in path of the application.
        /// </summary>
        /// <remarks>
        /// This path points to the location where additional extension libraries of the system are stored.
        /// </remarks>
        private static string extensionsPath;

        /// <summary>
        /// The path where the machine object store resides.
        /// </summary>
        private static string machineObjectStorePath;

        /// <summary>
        /// Template directory of the system.
        /// </summary>
        private static string systemTemplateFolder;

        /// <summary>
        /// A folder to be used to import templates to.
        /// </summary>
        private static string temporaryImportTemplateFolder;

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(AppEnvironment).FullName);

        /// <summary>
        /// The central service infrastructure of the application.
        /// </summary>
        /// <remarks>
        /// This is essentially the backbone of the whole system. All system services are registered to this
        /// infrastructure.
        /// </remarks>
        private static readonly ServiceInfrastructure serviceInfrastructure = new ServiceInfrastructure();

        /// <summary>
        /// The current, current culture.
        /// </summary>
        private static CultureInfo _currentUiCulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// The file path for the file indicating that a downgrade has happened.
        /// </summary>
        public static readonly string DowngradeDoneFilePath = "\\FlashDisk\\Data\\DowngradeDone.txt";

        public static event EventHandler Optimize;

        /// <summary>
        /// The last time code pitching was called. Used to not always run code pitching but to leave at least
        /// one minute between two subsequent executions.
        /// </summary>
        private static DateTime utcLastCodePitching = DateTime.MinValue;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the <see cref="AppEnvironment"/> class.
        /// </summary>
        static AppEnvironment()
        {
            // CodeBase is a file URI, and LocalPath turns it into a plain file system path before
            // the folder name is taken.
            basePath = Path.GetDirectoryName(
                new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

            if (IsWindowsCE)
            {
                var baseDirectory = new DirectoryInfo(BasePath);
                if (baseDirectory.Parent == null)
                {
                    throw new DirectoryNotFoundException("Illegal directory structure");
                }
                // On Windows CE the root is the parent of the folder holding the assembly. This
                // fails when that folder is a drive root.
                rootPath = baseDirectory.Parent.FullName;
                flashDiskPath = @"\FlashDisk";
                usbDiskPath = @"\USBDisk";
            }
            else
            {
                // On the desktop the root lives under the roaming application data folder. The
                // flash disk path is aliased to it, so no separate flash folder exists.
                rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELBEZO");
                flashDiskPath = rootPath;
                usbDiskPath = @"C:\USBDisk";
            }
            // This must run last, because every derived path is built from the root chosen above.
            UpdatePathsAndCreateDirectories();
        }

        /// <summary>
        /// Updates the different paths and creates the folders.
        /// </summary>
        private static void UpdatePathsAndCreateDirectories()
        {
            // The root is replaced by the full path of the created folder, so every path derived
            // from it is absolute.
            rootPath = CreateDirectory(rootPath).FullName;

            objectStorePath = CreateDirectory(Path.Combine(rootPath, "Data")).FullName;

            // The path is only computed and the folder is not created here. Consumers must cope
            // with it being absent.
            extensionsPath = Path.Combine(rootPath, "Extension");

            tempPath = CreateDirectory(Path.Combine(rootPath, "Temp")).FullName;

            // This needs objectStorePath to be set first, because it is read through
            // ObjectDataStorePath. The templates folder below depends on it too.
            machineObjectStorePath = CreateDirectory(Path.Combine(ObjectDataStorePath, "MachineObjectStore")).FullName;

            systemTemplateFolder = CreateDirectory(Path.Combine(ObjectDataStorePath, "Templates")).FullName;

            temporaryImportTemplateFolder = CreateDirectory(Path.Combine(rootPath, "ImportedTemplates")).FullName;

            firmwarePath = CreateDirectory(Path.Combine(rootPath, "Firmware")).FullName;

            presetsPath = CreateDirectory(Path.Combine(rootPath, "Presets")).FullName;

            scriptPath = CreateDirectory(Path.Combine(rootPath, "PALscripts")).FullName;
        }

        /// <summary>
        /// Creates the directory.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>A <see cref="DirectoryInfo" />.</returns>
        private static DirectoryInfo CreateDirectory(string path)
        {
            // CreateDirectory returns the existing folder when it is already there, so repeated
            // calls are harmless.
            try
            {
                return Directory.CreateDirectory(path);
            }
            catch (Exception exception)
            {
                logger.Fatal("Unable to create required application directory.", exception);
                // The error is rethrown after logging. During type initialisation this surfaces as
                // TypeInitializationException and leaves the class unusable.
                throw;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the base path of the application.
        /// </summary>
        /// <remarks>
        /// The base path is the path of the application's main assembly. Thus it is usually pointing
        /// to the execution folder of the application.
        /// </remarks>
        public static string BasePath
        {
            get { return basePath; }
        }

        /// <summary>
        /// Gets the root path of the application.
        /// </summary>
        /// <remarks>
        /// The root path points to a folder that primarily includes the data store. It also
        /// includes the Temp folder that is used by the application to save data between sessions. Moreover,
        /// the root folder might include the logging configuration and the desktop hardware configuration.
        /// </remarks>
        public static string RootPath
        {
            get { return rootPath; }
        }

        public static string FlashDiskPath
        {
            get { return flashDiskPath; }
        }

        public static string USBDiskPath
        {
            get { return usbDiskPath; }
        }

        /// <summary>
        /// Gets the root path of the object data store.
        /// </summary>
        /// <remarks>
        /// The data store path points to the root of the object data store.
        /// </remarks>
        public static string ObjectDataStorePath
        {
            get { return objectStorePath; }
        }

        /// <summary>
        /// Gets the temp path of the application.
        /// </summary>
        /// <remarks>
        /// The temp path points to a location from which the application is allowed to remove all files
        /// before the next execution. Typically temporary/throw away stuff goes in there.
        /// </remarks>
        public static string TempPath
        {
            get { return tempPath; }
        }

        /// <summary>
        /// Gets the machine object store path.
        /// </summary>
        /// <remarks>
        /// The path is located within the object data store path.
        /// </remarks>
        public static string MachineObjectStorePath
        {
            get { return machineObjectStorePath; }
        }

        public static string SystemTemplateFolder
        {
            get { return systemTemplateFolder; }
        }

        public static string TemporaryImportTemplateFolder
        {
            get { return temporaryImportTemplateFolder; }
        }

        /// <summary>
        /// Gets the firmware path of the application.
        /// </summary>
        /// <remarks>
        /// The firmware path contains firmware images to be used with the FlashFirmwareBatch command.
        /// </remarks>
        public static string FirmwareStorePath
        {
            get { return firmwarePath; }
        }

        /// <summary>
        /// Gets the path of the presets.
        /// </summary>
        /// <remarks>
        /// Preset path will point to the "Presets" folder within the root path.
        /// </remarks>
        public static string PresetPath
        {
            get { return presetsPath; }
        }

        public static string ScriptPath
        {
            get { return scriptPath; }
        }

        /// <summary>
        /// Gets the path to the plugin libraries.
        /// </summary>
        public static string ExtensionLibrariesRootPath
        {
            get { return extensionsPath; }
        }

        /// <summary>
        /// Gets the central service infrastructure.
        /// </summary>
        public static ServiceInfrastructure Services
        {
            get { return serviceInfrastructure; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is executed on a Windows CE operating system.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is running on a Windows CE operating system; otherwise, <c>false</c>.
        /// </value>
        public static bool IsWindowsCE
        {
            get { return Environment.OSVersion.Platform == PlatformID.WinCE; }
        }

        /// <summary>
        /// Gets the current system time.
        /// </summary>
        public static DateTime CurrentTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Gets the current Universal Time Coordinator (UTC) system time.
        /// </summary>
        public static DateTime CurrentTimeUtc
        {
            get { return DateTime.UtcNow; }
        }

        /// <summary>
        /// Gets or sets the offset of the system time.
        /// </summary>
        public static TimeSpan TimeOffset { get; set; }

        /// <summary>
        /// Gets the current culture.
        /// </summary>
        /// <value>
        /// The current culture.
        /// </value>
        public static CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentCulture; }
        }

        /// <summary>
        /// Gets the current culture used for resource lookup.
        /// </summary>
        /// <value>
        /// The current ui culture.
        /// </value>
        public static CultureInfo CurrentUICulture
        {
            // This is captured once on the thread that first touched the class. Later changes to a
            // thread's UI culture are not reflected, unlike CurrentCulture, which reads the
            // calling thread each time.
            get { return _currentUiCulture; }
        }

        /// <summary>
        /// Gets or sets the system id.
        /// </summary>
        /// <value>
        /// The system id.
        /// </value>
        /// <remarks>
        /// At the moment a wrong ID also indicates wrong hardware. If that should not be the case anymore
        /// the UsageLogger needs to be fixed.
        /// </remarks>
        public static string SystemId
        {
            get { return systemId ?? "Unknown"; }

            internal set
            {
                systemId = value;

                // A null or empty id is stored but leaves every path unchanged. The getter reports
                // "Unknown" only for null, so an empty id reads back as empty.
                if (!IsWindowsCE && !string.IsNullOrEmpty(systemId))
                {
                    // On the desktop each system id gets its own root. For example, id "42" gives
                    // "<ApplicationData>\TELBEZO_42". Windows CE keeps its fixed root.
                    var desiredRootPath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        "TELBEZO_" + SystemId);

                    // Only when the new folder does not exist yet is the current root moved there,
                    // carrying its contents along. If the folder already exists, it is reused as
                    // it stands and the old root is left where it was.
                    if (!Directory.Exists(desiredRootPath))
                        Directory.Move(rootPath, desiredRootPath);

                    rootPath = desiredRootPath;
                    // On the desktop the flash disk path is always kept equal to the root.
                    flashDiskPath = rootPath;

                    // All derived paths are rebuilt from the new root and their folders created.
                    // Otherwise they would still point into the old root.
                    UpdatePathsAndCreateDirectories();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether usage of TELBEZO device is restricted to TELBEZO devices exclusively and
        /// prohibited from using non-TELBEZO devices.
        /// </summary>
        public static bool EnforceSmartSyringe
        {
            get
            {
                try
                {
                    // A missing key means true. Any text other than "true" or "false" (case
                    // ignored) also falls back to true.
                    return bool.Parse(ConfigurationManager.AppSettings["EnforceSmartSyringe"] ?? "true");
                }
                catch (FormatException)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets the maximum size of the script.
        /// </summary>
        public static long MaximumScriptSize
        {
            get
            {
                try
                {
                    var maxScriptSizeValue = ConfigurationManager.AppSettings["SchedulerMaximumScriptSize"];

                    // A missing or empty setting throws InvalidOperationException to the caller.
                    // Only format and overflow errors fall back to 0.
                    if (string.IsNullOrEmpty(maxScriptSizeValue))
                    {
                        throw new InvalidOperationException("SchedulerMaximumScriptSize is null or empty!");
                    }

                    // This is parsed with the current thread culture, not the invariant one.
                    return long.Parse(maxScriptSizeValue);
                }
                catch (FormatException exception)
                {
                    logger.ErrorException("MaximumScriptSize invalid", exception);
                }
                catch (OverflowException exception)
                {
                    logger.ErrorException("MaximumScriptSize is too large", exception);
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the duration of a status message to be displayed in seconds.
        /// </summary>
        /// <value>
        /// Since this varies heavily with the displaying device it can be configured where the base value is 30s.
        /// </value>
        public static int StatusMessageDisplayTimeInSeconds
        {
            get
            {
                try
                {
                    // Only FormatException falls back to the default here and in the int settings
                    // below. A number beyond the int range throws OverflowException to the caller.
                    return int.Parse(
                        ConfigurationManager.AppSettings["StatusMessageDisplayTimeInSeconds"] ?? "30",
                        CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 30;
                }
            }
        }

        /// <summary>
        /// Gets the length of an infomessage longevity compared to the original time given for an error message.
        /// </summary>
        /// <value>The information to error longevity ratio.</value>
        /// <remarks>
        /// The desktop logging system writes certain log entries to the UI. Those are not only errors but also
        /// notifications and information. Those information messages should eventually time out faster, because
        /// the information is either outdated or the message itself is less important. Hence, this can be configured
        /// in the App.Config file - default value is 0.25.
        /// </remarks>
        public static double InfoToErrorLongevityRatio
        {
            get
            {
                try
                {
                    // The invariant culture is used, so "0.25" is read the same way regardless of
                    // the user's decimal separator.
                    return double.Parse(
                        ConfigurationManager.AppSettings["InfoToErrorLongevityRatio"] ?? "0.25",
                        CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 0.25;
                }
            }
        }

        /// <summary>
        /// Gets the maximal entry longevity in months.
        /// </summary>
        /// <value>
        /// The maximal entry longevity in months.
        /// </value>
        public static double MaximalEntryLongevityInMonths
        {
            get
            {
                try
                {
                    return double.Parse(
                        ConfigurationManager.AppSettings["MaximalEntryLongevityInMonths"] ?? "3",
                        CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 3.0;
                }
            }
        }

        /// <summary>
        /// Gets the a value indicating whether consumable history logging is active.
        /// </summary>
        /// <value>
        /// The is consumable history logging active.
        /// </value>
        public static bool IsConsumableHistoryLoggingActive
        {
            get
            {
                try
                {
                    // A missing key means true, but an unparsable value gives false.
                    return bool.Parse(
                        ConfigurationManager.AppSettings["ConsumableHistoryLoggingActive"] ?? "true");
                }
                catch (FormatException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the consumable history saving interval.
        /// </summary>
        /// <value>
        /// The consumable history saving interval.
        /// </value>
        public static TimeSpan ConsumableHistorySavingInterval
        {
            get
            {
                try
                {
                    // The value is in hours and may be fractional. For example, "0.5" gives 30
                    // minutes and "12.0" gives 12 hours.
                    return
                        TimeSpan.FromHours(double.Parse(
                            ConfigurationManager.AppSettings["ConsumableHistorySavingIntervalInHours"] ?? "12.0",
                            CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                    return TimeSpan.FromHours(12.0);
                }
            }
        }

        /// <summary>
        /// Gets the light strip brightness scaling factor in percent. Default is 100%.
        /// Note: Changes of the factor will only affect the next call of a color/animation command.
        /// (To visually see the change a color/animation command would need to be re-run).
        /// </summary>
        /// <value>
        /// The light strip brightness scaling factor in percent.
        /// </value>
        public static Units.Quantity LightStripBrightnessScalingFactor
        {
            get
            {
                try
                {
                    // This is parsed with the current thread culture, unlike the other numeric
                    // settings. Under a culture using a decimal comma, "99.5" does not parse as
                    // 99.5.
                    return new Units.Quantity(double.Parse(ConfigurationManager.AppSettings["LightStripBrightnessScalingFactorInPercent"] ?? "100"), "%");
                }
                catch (FormatException)
                {
                    return new Units.Quantity(100, "%");
                }
            }
        }

        /// <summary>
        /// Gets the minimal strokes per sample to consider.
        /// </summary>
        /// <value>
        /// The minimal number of strokes per sample to include in a calculation of a consumable's lifetime. Samples
        /// with a number of strokes smaller than this value will be ignored.
        /// </value>
        public static int MinimalStrokesPerSampleToConsider
        {
            get
            {
                try
                {
                    var minimalStrokesValue = ConfigurationManager.AppSettings["MinimalStrokesPerSampleToConsider"] ?? "5";
                    // Settings are re-read on every access. Callers in loops should cache the
                    // value.
                    return int.Parse(minimalStrokesValue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 5;
                }
            }
        }

        /// <summary>
        /// Gets the batch history length.
        /// </summary>
        /// <value>
        /// The batch history length.
        /// </value>
        public static int BatchHistoryLength
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["BatchHistoryLength"] ?? "3",
                        CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// Gets or sets the requested termination of the application.
        /// </summary>
        public static TerminateState RequestedTermination { get; set; }

        /// <summary>
        /// Gets or sets the default thread exception handler.
        /// </summary>
        /// <value>
        /// The default thread exception handler.
        /// </value>
        /// <remarks>
        /// By default this is an instance of <see cref="RethrowExceptionHandler"/>.
        /// </remarks>
        public static IThreadWorkItemExceptionHandler DefaultThreadExceptionHandler { get; set; } = new RethrowExceptionHandler();

        #endregion

        #region Public methods

        /// <summary>
        /// Runs the code pitching.
        /// </summary>
        /// <param name="force">if set to <c>true</c> code pitching will be executed in any case.</param>
        /// <remarks>
        /// Code pitching should be used to reduce the memory pressure of the system. Executions that are done with
        /// this method should be kept to a minimum due to reentrance of Garbage Collector code.
        /// The preferred execution interval is at least in the scope of minutes.
        /// </remarks>
        public static void RunOptimization(bool force)
        {
            // Without subscribers nothing runs and the timestamp is not updated, so the first call
            // after subscribing is not throttled.
            if (Optimize == null)
            {
                return;
            }

            // The timestamp starts at DateTime.MinValue, so the first call always runs. Runs must
            // be strictly more than 60 seconds apart. For example, after a run at 10:00:00, a call
            // at 10:00:45 is skipped and one at 10:01:01 runs.
            if (force || utcLastCodePitching.AddSeconds(60) < DateTime.UtcNow)
            {
                Optimize(typeof(AppEnvironment), EventArgs.Empty);
                // The timestamp is recorded only after the handlers return. If a handler throws,
                // the next call is not throttled.
                utcLastCodePitching = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Logs the performance.
        /// </summary>
        public static void LogPerformance()
        {
            var sb = new StringBuilder();

            foreach (var reading in
                Performance.PerformanceDataCollector.Instance.ReadPerformanceData(Performance.PerformanceCounterCategory.All).Readings)
            {
                // Each reading adds "Name: value | ", so the line ends with a trailing separator.
                sb.Append(string.Format("{0}: {1} | ", reading.PerformanceCounter.Name, reading.ValueAsString));
            }

            // The StringBuilder is passed as the message object and is rendered through its
            // ToString when logged.
            logger.Info(sb);
        }

        #endregion
    }
}
