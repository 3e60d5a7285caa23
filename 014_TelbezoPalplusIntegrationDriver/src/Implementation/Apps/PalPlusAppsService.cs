/*
 * Lets callers start desktop apps from the installation that fits the connected instrument's
 * software version, and keeps a list of the apps started so far. AppsLocationFolder chooses the
 * folder in three steps: first an installation that passes the compatibility check, then the first
 * existing lookup search path, then the folder of this assembly. Start passes the arguments
 * through Init, which fills in defaults such as the instrument's host or a pipe name. It then
 * wraps the arguments in an app object, records that object in _startedApps and launches it. The
 * started list and the search paths are each guarded by a lock on the list itself, and the started
 * list is copied before it leaves the lock.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using NLog;
  using PalPlusApi;
  using PalPlusApi.Remote;
  using Versioning;
  using DriverApps = Driver.Apps;
  using DriverAppsVersioning = Driver.Apps.Versioning;
  using DriverDataTransfer = Driver.DataTransfer;

  /// <summary>
  /// Starts the PAL desktop apps (3D viewer, terminal, method composer, ...) that are installed in
  /// a version compatible with the connected instrument, and keeps track of the started ones.
  /// </summary>
  internal class PalPlusAppsService : ServiceBase, DriverApps.IPalPlusAppsLauncherService, DriverApps.IPalAppArgumentInitializer
  {
    private static readonly Logger logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Supplies both the installed, versioned desktop apps and the version-unspecific ones; the
    /// constructor rejects null.
    /// </summary>
    private readonly DriverApps.IPalAppsInstallationsProvider _installationsProvider;
    /// <summary>
    /// Extra folders in the order they were added, with no duplicates; they are used only when no
    /// compatible installation is found.
    /// </summary>
    private readonly List<string> _searchPaths = new List<string>();
    /// <summary>
    /// Apps started through Start; entries leave through Remove, and every access holds the lock on
    /// this list.
    /// </summary>
    private readonly List<PalPlusAppInfo> _startedApps = new List<PalPlusAppInfo>();

    internal PalPlusAppsService(PalPlusDriver driver, DriverApps.IPalAppsInstallationsProvider installationsProvider)
      : base(driver)
    {
      if (installationsProvider == null) throw new ArgumentNullException("installationsProvider");
      _installationsProvider = installationsProvider;
    }

    /// <summary>
    /// The address of the instrument the driver is connected to; null when not connected.
    /// </summary>
    public RemoteAddress RemoteAddress
    {
      get
      {
        // Null when offline, when disconnected or when no endpoint is known, so the Init overloads
        // then leave RemoteHost empty.
        if (Driver.IsOffline || !Driver.IsConnected || MachineRemoteService.ConnectedEndpoint == null)
          return null;
        return new RemoteAddress(new PalRemoteAddress(MachineRemoteService.ConnectedEndpoint));
      }
    }

    /// <summary>
    /// The folder of the first installation compatible with the instrument, else the first
    /// lookup search path, else the driver's own folder.
    /// </summary>
    public string AppsLocationFolder
    {
      get
      {
        // The checker is built again on every read, so each call to GetFilePath or IsAppAvailable
        // asks the machine for its system information again.
        var checker = CreateCompatibilityChecker();
        if (checker != null)
        {
          // Installed desktop apps come before version-unspecific ones, because GetInstallations
          // concatenates them in that order; the first compatible entry wins.
          var installation = GetInstallations().FirstOrDefault(candidate => candidate.CheckCompatibility(checker));
          if (installation != null)
            return installation.InstallationPath;
        }
        // Only a search path that exists as a directory counts, and the first one added wins.
        var searchPath = _searchPaths.FirstOrDefault(Directory.Exists);
        if (searchPath != null)
          return searchPath;
        return Path.GetDirectoryName(typeof(PalPlusAppsService).Assembly.Location);
      }
    }

    public void AddLookupSearchPath(string pathToApps)
    {
      // An empty string is also rejected with ArgumentNullException.
      if (string.IsNullOrEmpty(pathToApps)) throw new ArgumentNullException("pathToApps");
      lock (_searchPaths)
      {
        // Contains uses default string equality, so paths that differ only in letter case are both
        // kept.
        if (!_searchPaths.Contains(pathToApps))
          _searchPaths.Add(pathToApps);
      }
    }

    public bool CheckCompatibility(out string info)
    {
      // Without a checker the instrument's version is unknown, so no installation can be judged
      // and the result is false.
      var checker = CreateCompatibilityChecker();
      if (checker == null)
      {
        info = "The version of the instrument is unknown.";
        return false;
      }
      // ToList enumerates the provider once, so the search and the list of versions in the failure
      // message see the same installations.
      var installations = GetInstallations().ToList();
      var compatible = installations.FirstOrDefault(candidate => candidate.CheckCompatibility(checker));
      if (compatible != null)
      {
        info = string.Format("{0} {1} at {2} is compatible with the instrument version {3}.", compatible.Name, compatible.VersionString, compatible.InstallationPath, checker.VersionString);
        return true;
      }
      info = string.Format("No installation compatible with the instrument version {0} found (installed: {1}).", checker.VersionString,
        installations.Any() ? string.Join(", ", installations.Select(candidate => candidate.VersionString)) : "none");
      return false;
    }

    public DriverApps.IPalApp Start(string appName)
    {
      // Plain custom arguments that carry only the app's name.
      var arguments = new DriverApps.PalAppCustomArguments();
      arguments.SetAppName(appName);
      return Start(arguments);
    }

    public DriverApps.IPalApp Start(DriverApps.PalAppArguments arguments)
    {
      if (arguments == null) throw new ArgumentNullException("arguments");
      // Init receives this service, which implements IPalAppArgumentInitializer, before the app
      // object is built from the arguments.
      arguments.Init(this);
      PalPlusAppInfo app;
      // Arguments for named-pipe data transfer get the named-pipe app type; all other arguments
      // get the plain type.
      var pipeArguments = arguments as DriverApps.PalAppNamedPipeStreamTransferArguments;
      if (pipeArguments != null)
        app = new PalPlusAppInfoNamedPipe(this, pipeArguments);
      else
        app = new PalPlusAppInfo(this, arguments);
      // The app is listed before it is launched, so IsStarted and GetAppWithName report it from
      // this point on.
      lock (_startedApps)
        _startedApps.Add(app);
      logger.Info("Starting {0} {1}", app.FileName, arguments);
      app.Start();
      return app;
    }

    public T CreatePalAppArguments<T>() where T : DriverApps.PalAppArguments
    {
      // The true flag lets Activator use a non-public parameterless constructor; a type without
      // any parameterless constructor throws MissingMethodException.
      var arguments = (T)Activator.CreateInstance(typeof(T), true);
      arguments.Init(this);
      return arguments;
    }

    public DriverDataTransfer.IPalDataReceiver<T> GetDataReceiver<T>(string appName)
    {
      // Null when no started app has this name, or when the started app does not carry data of
      // type T.
      var app = GetAppWithName(appName) as DriverApps.IPalApp<T>;
      if (app == null)
        return null;
      return app.DataTransfer;
    }

    public bool IsAppAvailable(string appName)
    {
      // Only checks that the executable file exists; it resolves AppsLocationFolder again, which
      // queries the machine.
      return File.Exists(GetFilePath(appName));
    }

    public IEnumerable<string> GetStartedAppNames()
    {
      // A copy is returned, so the caller can enumerate it after the lock is released.
      lock (_startedApps)
        return _startedApps.Select(app => app.Name).ToList();
    }

    public bool IsStarted(string appName)
    {
      return GetAppWithName(appName) != null;
    }

    public DriverApps.IPalApp GetAppWithName(string appName)
    {
      lock (_startedApps)
        return _startedApps.FirstOrDefault(app => app.Name == appName);
    }

    public void CloseAllStartedApps()
    {
      List<PalPlusAppInfo> apps;
      // Apps are closed from a copy taken under the lock, so the list may change while apps close
      // without upsetting the loop.
      lock (_startedApps)
        apps = _startedApps.ToList();
      foreach (var app in apps)
      {
        try
        {
          app.Close();
        }
        catch (Exception e)
        {
          // An app that cannot be closed is logged as a warning and the loop moves on to the
          // remaining apps.
          logger.Warn("Cannot close {0}: {1}", app.Name, e.Message);
        }
      }
    }

    /// <summary>
    /// Path of the executable of an app: "&lt;AppsLocationFolder&gt;\&lt;appName&gt;.exe".
    /// </summary>
    internal string GetFilePath(string appName)
    {
      return Path.Combine(AppsLocationFolder, appName + ".exe");
    }

    internal void Remove(PalPlusAppInfo app)
    {
      lock (_startedApps)
        _startedApps.Remove(app);
    }

    private IEnumerable<DriverAppsVersioning.IDesktopApplicationInstallation> GetInstallations()
    {
      return _installationsProvider.GetInstalledDesktopApps().Concat(_installationsProvider.GetVersionUnspecificApps());
    }

    /// <summary>
    /// Firmware 4 and newer is checked by assembly version, older firmware by product version;
    /// null when the instrument's version is not known.
    /// </summary>
    private DriverAppsVersioning.ICompatibilityChecker CreateCompatibilityChecker()
    {
      ISystemInformation systemInformation;
      try
      {
        // Any failure to read the system information means no checker; the reason is logged only
        // at debug level.
        systemInformation = GetPalPlusService<IMachineDataService>().GetSystemInformation();
      }
      catch (Exception e)
      {
        logger.Debug("No system information: " + e.Message);
        return null;
      }
      if (systemInformation == null || systemInformation.SoftwareVersion == null)
        return null;
      if (systemInformation.SoftwareVersion.Major < 4)
        return new Fw3AndOlderCompatibilityChecker(PalVersion.Parse(systemInformation.ProductVersion));
      return new Fw4AndNewerCompatibilityChecker(systemInformation.SoftwareVersion);
    }

    #region IPalAppArgumentInitializer

    public void Init(DriverApps.PalAppCustomArguments arguments)
    {
    }

    public void Init(DriverApps.PalMethodComposerArguments arguments)
    {
      // A name set by the caller is kept; otherwise the name gets a fresh GUID in N format (32 hex
      // digits), so each start gets its own pipe.
      if (string.IsNullOrEmpty(arguments.PipeName))
        arguments.SetPipeName("PalMethodComposer_" + Guid.NewGuid().ToString("N"));
    }

    public void Init(DriverApps.Pal3DViewerArguments arguments)
    {
      var address = RemoteAddress;
      // A host set by the caller wins; the host is filled in only while the driver is connected.
      if (address != null && string.IsNullOrEmpty(arguments.RemoteHost))
        arguments.RemoteHost = address.Host;
    }

    public void Init(DriverApps.VirtualTerminalArguments arguments)
    {
      var address = RemoteAddress;
      if (address != null && string.IsNullOrEmpty(arguments.RemoteHost))
        arguments.RemoteHost = address.Host;
    }

    #endregion
  }
}
