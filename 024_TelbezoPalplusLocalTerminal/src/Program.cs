using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Scheduler.JobExecution;
using Telbezo.Palplus.Scheduler.Remote;

namespace Telbezo.Palplus.LocalTerminal
{
    /// <summary>
    /// Starts the terminal: without argument on the simulated machine loaded with the shipped
    /// configuration, with one argument (the remote host, as VirtualTerminalArguments writes it)
    /// on that instrument.
    /// </summary>
    public static class Program
    {
        private const string ShippedConfiguration = "Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml";

        private static readonly Logger logger = LogManager.GetLogger(typeof(Program).FullName);

        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            var form = new KeyPreviewForm { Text = "PAL Terminal", ClientSize = new Size(320, 400) };
            var host = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(host);

            var shell = new TerminalShell(form, host);
            var splashScreen = new SplashScreen();
            var startOnSimulatedMachine = args.Length == 1 ? null : SimulatedMachine();
            var application = args.Length == 1
                ? new TerminalApplication(CreateRemoteServices(args[0]), shell, splashScreen)
                : startOnSimulatedMachine(shell, splashScreen);
            application.UnhandledException += (sender, e) => logger.Error(e.Exception, "Unhandled terminal exception.");

            // The simulated machine's reboot (e.g. after a restored backup) starts the terminal
            // again on the same machine, as the instrument's host does.
            Action reboot = () =>
            {
                AppEnvironment.Services.UnregisterService(application);
                application.Dispose();
                splashScreen.Hide();
                AppEnvironment.RequestedTermination = TerminateState.None;
                host = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                application = startOnSimulatedMachine(new TerminalShell(form, host), splashScreen);
                application.UnhandledException += (sender, e) => logger.Error(e.Exception, "Unhandled terminal exception.");
                AppEnvironment.Services.RegisterService(application);
                application.Start();
                application.Show();
                application.Activate();
            };
            AppEnvironment.Services.RegisterService(new MessageLoop(form, startOnSimulatedMachine != null ? reboot : null));
            AppEnvironment.Services.RegisterService(application);

            application.Start();
            form.Shown += (sender, e) =>
            {
                application.Show();
                application.Activate();
            };
            System.Windows.Forms.Application.Run(form);
            application.Stop();
            application.Dispose();
        }

        /// <summary>
        /// The terminal on the simulated machine as a local machine: its configuration, the offline
        /// scheduler for samples and scheduler administration, and the machine's script storage
        /// in the ScriptStorage folder beside the program (scripts are imported from its UsbDisk folder).
        /// </summary>
        public static TerminalApplication CreateSimulatedTerminal(ITerminalShell shell, ISplashScreen splashScreen)
        {
            return SimulatedMachine()(shell, splashScreen);
        }

        /// <summary>
        /// The simulated machine (see CreateSimulatedTerminal); returns how a terminal is started on
        /// it, also again after the machine's reboot.
        /// </summary>
        private static Func<ITerminalShell, ISplashScreen, TerminalApplication> SimulatedMachine()
        {
            var factory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream(ShippedConfiguration))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                factory.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }

            // The terminal is the machine's in-process client: its session (the control service's
            // ClientId) is what locks and maintenance access are checked against.
            factory.GetService<IMachineLocalService>().OpenClientSession(factory.GetService<IMachineControlService>().ClientId,
                Base.Session.ClientLocation.InProcess, null, "Local Terminal");

            var scheduler = new OfflineSchedulerService(factory.GetService<IMachineDataService>(), factory.GetService<IMachineStatusService>(), factory.GetService<ISimulationService>());
            var storageDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScriptStorage");
            factory.GetService<ISimulationService>().UsbDiskPath = Path.Combine(storageDirectory, "UsbDisk");
            TerminalHelper.HardwareAccess = factory.GetService<IHardwareAccessService>();
            var scriptStorage = new ScriptStorageService(storageDirectory, Path.Combine(storageDirectory, "UsbDisk"));
            return (shell, splashScreen) => new TerminalApplication(factory.GetService<IMachineControlService>(), factory.GetService<IMachineDataService>(),
                factory.GetService<IMachineExecutionService>(), factory.GetService<IMachineLocalService>(), factory.GetService<IMachineMaintenanceService>(),
                factory.GetService<IMachineStatusService>(), scriptStorage, scheduler, scheduler, shell, splashScreen,
                factory.GetService<ILogbookDataService>(), factory.GetService<IServiceLockService>());
        }

        /// <summary>
        /// The services of the instrument on the host (on the transport's own port), with its
        /// scheduler and script storage. The connection does not reconnect by itself: a remote
        /// terminal ends when it loses its instrument (TerminalController.HandleConnectionFailed).
        /// </summary>
        private static IServiceFactory CreateRemoteServices(string remoteHost)
        {
            var machineFactory = PalPlusMachineServiceFactory.CreateRemote(TransportProtocol.NetTcp);
            var factory = new RemoteSchedulerServiceFactory(machineFactory);
            machineFactory.GetService<IMachineRemoteService>().AutoReconnect = false;
            machineFactory.GetService<IMachineRemoteService>().Connect(remoteHost, -1, TerminalAppInfoRole, TerminalAppInfoRole);
            return factory;
        }

        /// <summary>
        /// Stopped after the terminal (services stop in reverse order): ends the program when the
        /// terminal was stopped to exit or for the downgrade, starts it again after a reboot.
        /// </summary>
        private sealed class MessageLoop : IApplicationService
        {
            private readonly Form form;
            private readonly Action reboot;

            public MessageLoop(Form form, Action reboot)
            {
                this.form = form;
                this.reboot = reboot;
            }

            public string Name
            {
                get { return "MessageLoop"; }
            }

            public ServiceState State { get; private set; }

            public void Start()
            {
                State = ServiceState.Running;
            }

            public void Stop()
            {
                State = ServiceState.Stopped;
                if (AppEnvironment.RequestedTermination == TerminateState.Terminate || AppEnvironment.RequestedTermination == TerminateState.PrepareForDowngradeToSeries1)
                {
                    form.BeginInvoke(new Action(form.Close));
                }
                else if (AppEnvironment.RequestedTermination == TerminateState.Reboot && reboot != null)
                {
                    form.BeginInvoke(reboot);
                }
            }
        }

        private static string TerminalAppInfoRole
        {
            get { return Telbezo.Palplus.Integration.Driver.Apps.TerminalAppInfo.Name; }
        }
    }
}
