/*
 * Finds installed PAL application directories through registry values and wraps launched app
 * processes for the driver. PalAppsInstallationProvider reads each value of a registry key as a
 * directory path, keeps only directories with an executable and a driver DLL, and uses the DLL's
 * file version to pick the SDK-generation installation type. PalPlusAppInfo starts one process,
 * reports its exit through the Finished event and a wait handle, and removes itself from its
 * PalPlusAppsService launcher when it ends. PalPlusAppInfoNamedPipe adds a named-pipe stream
 * server that listens before the process starts and closes when it finishes.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps
{
  using PalPlusApi;
  using Base;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Threading;
  using NLog;
  using DataTransfer;
  using DataTransfer.NamedPipe;
  using DriverApps = Driver.Apps;
  using DriverAppsVersioning = Driver.Apps.Versioning;
  using DriverDataTransfer = Driver.DataTransfer;


  internal class PalAppsInstallationProvider : DriverApps.IPalAppsInstallationsProvider
  {
    /// <summary>
    /// The registry key is fetched as soon as this method is called. ReadInstallations is an
    /// iterator, so its values are read and the directories probed only while the result is
    /// enumerated.
    /// </summary>
    public IEnumerable<DriverAppsVersioning.IDesktopApplicationInstallation> GetInstalledDesktopApps()
    {
      return ReadInstallations( DriverRegistry.GetInstalledAppsRegistryKey() );
    }

    /// <summary>
    /// The installations registered under the version unspecific key (InstalledApps\VersionUnspecific),
    /// in the same form as the installed apps.
    /// </summary>
    public IEnumerable<DriverAppsVersioning.IDesktopApplicationInstallation> GetVersionUnspecificApps()
    {
      return ReadInstallations( DriverRegistry.GetVersionUnspecificAppsRegistryKey() );
    }

    private static IEnumerable<DriverAppsVersioning.IDesktopApplicationInstallation> ReadInstallations( Microsoft.Win32.RegistryKey baseKey )
    {
      // A missing key yields an empty sequence instead of throwing.
      if ( baseKey == null )
        yield break;

      // Each value's data is taken as an installation directory; the value names themselves are
      // not used.
      foreach ( var name in baseKey.GetValueNames() )
      {
        var value = ( string ) baseKey.GetValue( name );
        if ( string.IsNullOrEmpty( value ) || !Directory.Exists( value ) )
          continue;

        var installation = new DirectoryInfo( value );
        // A directory counts only if it holds at least one .exe directly in it, since GetFiles
        // with only a pattern does not search subdirectories.
        if ( !installation.Exists || !installation.GetFiles( "*.exe" ).Any() )
          continue;

        // we require PalPlusDriver.dll or PalPlusDriverBase.dll
        string driverFilePath = new[] {
				  Path.Combine(installation.FullName, "PalPlusDriver.dll"),
				  Path.Combine(installation.FullName, "PalPlusDriverBase.dll")
			  }.FirstOrDefault( File.Exists );
        // PalPlusDriver.dll is checked first, so when both files exist its version decides the SDK
        // generation.
        if ( driverFilePath == null )
          continue;

        var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo( driverFilePath );
        Version assemblyVersion;
        // A directory whose driver file has a file version that does not parse is skipped, not
        // guessed.
        if ( !versionInfo.FileVersion.TryParse(out assemblyVersion ) )
          continue;

        if ( assemblyVersion.Major < 4 )
        {
          // PAL 3.x or older
          yield return new Versioning.Sdk3AndOlderDesktopApplicationInstallation
          {
            InstallationPath = installation.FullName,
            ProductVersion = PalVersion.Parse( versionInfo.ProductVersion ),
          };
        }
        else
        {
          // PAL 4.x or newer
          yield return new Versioning.Sdk4AndNewerDesktopApplicationInstallation
          {
            InstallationPath = installation.FullName,
            AssemblyVersion = assemblyVersion,
          };
        }
      }
    }
  }

  /// <summary>
  /// Wraps one launched app process. _process is assigned only in Start, so HasFinished, Close,
  /// Kill, MainWindowTitle and WaitForInputIdle() assume Start has run. Remove is called from the
  /// Exited handler, Close, Kill and WaitForFinish, so it can run more than once for one app.
  /// </summary>
  internal class PalPlusAppInfo : DriverApps.IPalApp
  {
    private PalPlusAppsService _launcher;
    private Process _process;
    protected PalPlusAppsService Launcher;
    protected DriverApps.PalAppArguments Arguments;
    public event EventHandler Finished;
    /// <summary>
    /// Set by the Exited handler or by Close, and never reset, so once it is set every later
    /// WaitForFinish returns at once.
    /// </summary>
    private readonly ManualResetEvent _waitHandler = new ManualResetEvent(false);
    internal string FileName { get { return _launcher.GetFilePath(Name); } }
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();


    /// <summary>
    /// The executable path comes from the launcher for the app name, so a missing file fails here,
    /// before any process exists.
    /// </summary>
    internal PalPlusAppInfo(PalPlusAppsService launcher, DriverApps.PalAppArguments arguments)
    {
      _launcher = launcher;
      Arguments = arguments;
      Name = arguments.AppName;
      if (!File.Exists(FileName))
        throw new FileNotFoundException(Name + " does not exist!");
    }

    /// <summary>
    /// Waits with no time limit for the process to become input-idle before reading the title.
    /// </summary>
    public string MainWindowTitle
    {
      get
      {
        _process.WaitForInputIdle();
        return _process.MainWindowTitle;
      }
    }

    public string Name { get; private set; }

    /// <summary>
    /// Asks the main window to close and waits at most 10 seconds for the exit. The finally
    /// releases WaitForFinish callers even if closing throws. An app that has already exited is
    /// only removed from the launcher.
    /// </summary>
    public void Close()
    {
      if (!HasFinished)
      {
        try
        {
          _process.CloseMainWindow();
          _process.WaitForExit(10000);
          _process.Close();
        }
        finally
        {
          _waitHandler.Set();
        }
      }
      _launcher.Remove(this);
    }

    public bool HasFinished { get { return _process.HasExited; } }

    public void WaitForInputIdle()
    {
      _process.WaitForInputIdle();
    }

    /// <summary>
    /// Returns at once for an exited process and swallows any exception, such as the one Process
    /// throws for an app without a message loop, so this wait is best effort.
    /// </summary>
    public void WaitForInputIdle(int miliseconds)
    {
      try
      {
        if (_process.HasExited) return;
        _process.WaitForInputIdle(miliseconds);
      }
      catch (Exception)
      {
        // ignored
      }
    }

    /// <summary>
    /// Blocks until the process exits or Close runs, then removes the app from the launcher even if
    /// the wait throws.
    /// </summary>
    public void WaitForFinish()
    {
      try
      {
        _waitHandler.WaitOne();
      }
      finally
      {

        _launcher.Remove(this);
      }
    }

    public override string ToString()
    {
      return string.Format("PalPlusApp: {0}", Name);
    }

    /// <summary>
    /// Kill does not set the wait handle itself. WaitForFinish is released through the Exited
    /// handler once the process terminates.
    /// </summary>
    internal void Kill()
    {
      try
      {
        _process.Kill();
      }
      finally
      {
        _launcher.Remove(this);
      }
    }

    protected virtual void BeforeStart() { }

    internal void Start()
    {
      _process = new Process
      {
        StartInfo =
        {
          FileName = FileName,
          CreateNoWindow = true,
          WindowStyle = ProcessWindowStyle.Normal,
          Arguments = Arguments.ToString(),
        },
        EnableRaisingEvents = true, // required to get Finished event
      };

      // Subscribers run first. The finally then releases waiters and removes the app, so a
      // throwing Finished handler cannot leave WaitForFinish blocked.
      _process.Exited += (sender, args) =>
      {
        try
        {
          if (Finished != null)
            Finished(sender, args);
        }
        finally
        {
          _waitHandler.Set();
          _launcher.Remove(this);
        }
      };

      _process.ErrorDataReceived += (sender, args) =>
      {
        Logger.Error("Error data " + args.Data);
      };

      // The hook runs after the process object and its handlers exist but before the process
      // starts, so a subclass can prepare what the child needs at launch.
      BeforeStart();

      _process.Start();
    }
  }

  internal class PalPlusAppInfoNamedPipe : PalPlusAppInfo, DriverApps.IPalApp<Stream>
  {
    private readonly string _pipeName;
    public DriverDataTransfer.IPalDataTransferServer<Stream> DataTransfer { get; }

    internal PalPlusAppInfoNamedPipe(PalPlusAppsService launcher, DriverApps.PalAppNamedPipeStreamTransferArguments arguments)
      : base(launcher, arguments)
    {
      _pipeName = arguments.PipeName;
      // The pipe server is built here from the pipe name in the arguments, but it starts listening
      // only in BeforeStart.
      DataTransfer = new PalStreamTransferServer(new PalNamedPipeStreamTransferServer(_pipeName));
    }

    protected override void BeforeStart()
    {
      // Listening starts before the process launches so that the child can connect once it runs.
      // The connection is closed when Finished fires on process exit.
      DataTransfer.StartListening();
      Finished += (o, e) => DataTransfer.CloseConnection();
      base.BeforeStart();
    }
  }

}
