using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using PluginLight = Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using Xunit;
using Xunit.Abstractions;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// System set-up, configuration files, logbook, messages, PlugIn-Light,
    /// about, keys, shutdown and the other main-menu jobs, each reached from the main menu
    /// of the terminal on the simulated machine.
    /// </summary>
    public class SystemJobsTests
    {
        private readonly ITestOutputHelper output;

        public SystemJobsTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        // ---- System set-up ----

        [Fact]
        public void CollisionAvoidanceScreenShowsTheModuleAndTheOverrideIsKept()
        {
            using (var terminal = new Terminal())
            {
                terminal.OpenModule("CollisionAvoidance", "CollisionAvoidanceSystem1");
                var screen = Assert.IsType<CollisionAvoidanceSystemScreenModel>(terminal.Screen);
                Assert.Contains(screen.Parameters, parameter => parameter.Name == "Timeout");

                terminal.Controller.CollisionAvoidanceOverruled = true;
                Assert.True(terminal.Controller.CollisionAvoidanceOverruled);
            }
        }

        [Fact]
        public void InstallationWizardOpensItsTasks()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_Installation, TerminalResources.MenuItem_Service);
                Assert.IsAssignableFrom<InstallationScreenModelBase>(terminal.Screen);

                terminal.Pick(TerminalResources.Task_SetDateTime);
                Assert.IsType<SetDateTimeScreenModel>(terminal.Screen);
            }
        }

        [Fact]
        public void SerialNumberIsWrittenToTheMachine()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_EnterSerialNumber, TerminalResources.MenuItem_Service);
                var enter = Assert.IsType<EnterTextScreenModel>(terminal.Screen);
                enter.Text = "SN-4711";
                terminal.Act(TerminalResources.MenuItem_Save);

                Assert.Equal("SN-4711", terminal.Controller.MachineServices.DataService.GetSystemInformation().SerialNumber);
                Assert.IsType<MainScreenModel>(terminal.Screen);
            }
        }

        [Fact]
        public void ModuleSetupHomesTheAgitator()
        {
            using (var terminal = new Terminal())
            {
                terminal.OpenModule("Agitator", "Agitator1");
                terminal.Act(TerminalResources.MenuItem_Setup);
                terminal.Act(TerminalResources.MenuItem_StartCalibrating);
                terminal.Pump(() => !(terminal.Screen is ActivityStepScreenModel));

                var agitator = terminal.Controller.MachineServices.DataService.GetMachineObjectByName("Agitator1").Single();
                Assert.Equal(true, agitator.GetValue("IsHomed"));
                Assert.Empty(terminal.Shell.Messages);
            }
        }

        [Fact]
        public void DateAndTimeSetsTheMachineClock()
        {
            using (var terminal = new Terminal())
            {
                var maintenance = terminal.Controller.MachineServices.MaintenanceService;
                maintenance.SetDateTime(DateTime.Now.AddHours(-5));
                terminal.Choose(TerminalResources.MenuItem_SetDateTime, TerminalResources.MenuItem_Setup);
                terminal.Act(TerminalResources.MenuItem_Save);

                Assert.InRange(maintenance.GetDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }
        }

        [Fact]
        public void MachineNameIsStoredInTheSystemSettingsAndShownInAbout()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_SetMachineName, TerminalResources.MenuItem_Setup);
                terminal.Act(string.Format(TerminalResources.MenuItem_Edit, string.Empty));
                ((EnterTextScreenModel)terminal.Screen).Text = "PAL-Lab-1";
                terminal.Act(TerminalResources.MenuItem_Save);

                Assert.Equal("PAL-Lab-1", terminal.Controller.MachineServices.MaintenanceService.GetSystemSettings().DeviceName);
                Assert.Contains("PAL-Lab-1", ((SetMachineNameScreenModel)terminal.Screen).ItemTexts);

                terminal.ActivateHome();
                terminal.Choose(TerminalResources.MenuItem_About);
                Assert.Contains(((AboutScreenModel)terminal.Screen).VersionInformations, info => info.VersionDescription == TerminalResources.FieldName_DeviceName && info.VersionInfo == "PAL-Lab-1");
            }
        }

        [Fact]
        public void NetworkSetupIsOnlyOfferedOnTheInstrument()
        {
            using (var terminal = new Terminal())
            {
                var action = terminal.Home.UserActions.Single(item => item != null && item.Name == "Setup_Network");
                Assert.False(terminal.Shell.UserActionManager.IsExecutable(action));

                action.Execute();
                Assert.Contains("IP: 127.0.0.1", ((SetupNetworkScreenModel)terminal.Screen).ItemTexts);
            }
        }

        [Fact]
        public void RegionalSettingsAndLocaleAreStoredOnTheMachine()
        {
            using (var terminal = new Terminal())
            {
                terminal.Home.ChangeLocaleAction.Execute();
                Assert.IsType<SetRegionalSettingsScreenModel>(terminal.Screen);
                terminal.ActivateHome();

                terminal.Choose(TerminalResources.MenuItem_Installation, TerminalResources.MenuItem_Service);
                terminal.Pick(TerminalResources.Task_SetRegionalSettings);
                terminal.Pick(System.Globalization.CultureInfo.GetCultureInfo("en-US").NativeName);

                Assert.Equal("en-US", terminal.Controller.MachineServices.MaintenanceService.GetSystemSettings().UICulture);
                Assert.Equal("en-US", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            }
        }

        [Fact]
        public void BothFunctionButtonsChangeTheUserRole()
        {
            using (var terminal = new Terminal())
            {
                Assert.Equal(AccessLevels.ServiceTechnician, terminal.Controller.UserRole);
                terminal.UseRole(AccessLevels.LaboratoryAssistant);
                Assert.Equal(AccessLevels.LaboratoryAssistant, terminal.Controller.UserRole);
                Assert.False(terminal.Home.ServiceInstallationMenuAction.IsAvailable);
            }
        }

        [Fact]
        public void DowngradePreparationLeavesTheConfigurationOnTheUsbDisk()
        {
            using (var terminal = new Terminal())
            {
                var file = Path.Combine(terminal.UsbDisk, "Series1", "moduleConfig.xml");
                File.Delete(file);
                terminal.Choose(TerminalResources.MenuItem_PrepareForDowngradeToSeries1, TerminalResources.MenuItem_Service);
                var screen = Assert.IsType<PrepareForDowngradeToSeries1ScreenModel>(terminal.Screen);
                List<IUserAction> actionsWhenRunEnds = null;
                screen.ActionsChanged += (sender, e) => actionsWhenRunEnds = actionsWhenRunEnds ?? (screen.IsDowngradeRunning ? null : screen.UserActions.ToList());
                screen.Downgrade();
                terminal.Pump(() => File.Exists(file) && AppEnvironment.RequestedTermination == TerminateState.Terminate);

                Assert.True(File.Exists(file));
                Assert.Equal(TerminateState.Terminate, AppEnvironment.RequestedTermination);
                AppEnvironment.RequestedTermination = TerminateState.None;
                Assert.Equal(new[] { screen.DowngradeAction }, actionsWhenRunEnds);
            }
        }

        // ---- Configuration files ----

        [Fact]
        public void DeviceConfigIsExportedImportedAndPersisted()
        {
            using (var terminal = new Terminal())
            {
                var data = terminal.Controller.MachineServices.DataService;
                terminal.UseRole(AccessLevels.LaboratoryAssistant);
                terminal.OpenModule("IOExtension", "IOExtension1");
                terminal.Act(TerminalResources.MenuItem_ExportDeviceConfig);
                Assert.True(File.Exists(Path.Combine(terminal.UsbDisk, "DeviceConfig", "IOExtension1.xml")));

                var device = new MachineObjectData(data.GetMachineObjectByName("IOExtension1").Single());
                device.SetValue("TTL1Direction", 1);
                data.SaveMachineObject(device);
                terminal.Act(TerminalResources.MenuItem_ImportDeviceConfig);
                Assert.Equal(0, data.GetMachineObjectByName("IOExtension1").Single().GetValue("TTL1Direction"));

                terminal.Act(TerminalResources.MenuItem_PersistDeviceConfig);
                Assert.Equal(3, terminal.Shell.Messages.Count(message => message.StartsWith("Dialog Title", StringComparison.Ordinal) && message.Contains("Completed")));
            }
        }

        [Fact]
        public void DeviceConfigImportWithoutExportFails()
        {
            using (var terminal = new Terminal())
            {
                File.Delete(Path.Combine(terminal.UsbDisk, "DeviceConfig", "IOExtension1.xml"));
                terminal.UseRole(AccessLevels.LaboratoryAssistant);
                terminal.OpenModule("IOExtension", "IOExtension1");
                terminal.Act(TerminalResources.MenuItem_ImportDeviceConfig);

                Assert.Contains(terminal.Shell.Messages, message => message.Contains("Failed") || message.Contains("No device configuration"));
            }
        }

        [Fact]
        public void TemplatesAreExportedOneAndAllAndImportedAgain()
        {
            using (var terminal = new Terminal())
            {
                var templates = Path.Combine(terminal.UsbDisk, "Templates");
                if (Directory.Exists(templates))
                {
                    Directory.Delete(templates, true);
                }

                terminal.UseRole(AccessLevels.LaboratoryAssistant);
                terminal.Choose(TerminalResources.MenuItem_Modules, TerminalResources.MenuItem_Setup);
                terminal.Pick("TrayType");
                terminal.Select("Rack54Type");
                terminal.Act(string.Format(TerminalResources.MenuItem_ExportModuleType, "Rack54Type"));
                Assert.True(File.Exists(Path.Combine(templates, "RackTypeRectangle.Rack54Type.xml")));
                terminal.Act(TerminalResources.MenuItem_ExportAllModuleTypes);
                Assert.Equal(1, Directory.GetFiles(templates).Length);

                terminal.UseRole(AccessLevels.ServiceTechnician);
                terminal.Choose(TerminalResources.MenuItem_ImportModuleTypes, TerminalResources.MenuItem_Maintenance);
                terminal.Act(TerminalResources.MenuItem_ImportModuleTypes);
                Assert.Equal(new[] { "Rack54Type" }, ((ImportTemplatesScreenModel)terminal.Screen).ItemTexts);
            }
        }

        [Fact]
        public void RestoreBackupBringsTheBackedUpConfigurationBack()
        {
            using (var terminal = new Terminal())
            {
                var data = terminal.Controller.MachineServices.DataService;
                terminal.Choose(TerminalResources.MenuItem_BackupConfig, TerminalResources.MenuItem_Maintenance);
                terminal.Act(TerminalResources.MenuItem_BackupConfig);
                terminal.Pump(() => terminal.Controller.MachineServices.MaintenanceService.GetBackupArchives().Any());
                var dilutor = new MachineObjectData(data.GetMachineObjectByName("Dilutor1").Single());
                dilutor.SetValue("SyringeVolume", 2.5);
                data.SaveMachineObject(dilutor);

                terminal.ActivateHome();
                terminal.Choose(TerminalResources.MenuItem_RestoreBackup, TerminalResources.MenuItem_Maintenance);
                var restore = Assert.IsType<RestoreBackupScreenModel>(terminal.Screen);
                restore.SelectedArchive = restore.BackupArchives.Single();
                terminal.Shell.Answers.Enqueue(MessageAction.No);
                restore.RestoreBackupAsync();
                terminal.Pump(() => !restore.IsRestoreRunning);

                Assert.Equal(5.0, data.GetMachineObjectByName("Dilutor1").Single().GetValue("SyringeVolume"));
            }
        }

        [Fact]
        public void ResetConfigurationSetsTheDefaults()
        {
            using (var terminal = new Terminal())
            {
                var data = terminal.Controller.MachineServices.DataService;
                var agitator = new MachineObjectData(data.GetMachineObjectByName("Agitator1").Single());
                agitator.SetValue("TemperatureSetpoint", 80.0);
                data.SaveMachineObject(agitator);
                terminal.Choose(TerminalResources.MenuItem_ResetConfiguration, TerminalResources.MenuItem_Maintenance);
                terminal.Shell.Answers.Enqueue(MessageAction.Yes);
                terminal.Pick("Default");

                Assert.IsType<MainScreenModel>(terminal.Screen);
                terminal.OpenModule("Agitator", "Agitator1");
                Assert.Contains(((ModuleScreenModel)terminal.Screen).Parameters, parameter => parameter.Name == "TemperatureSetpoint" && Equals(parameter.Value, 40.0));
            }
        }

        [Fact]
        public void StatusSnapshotIsWrittenToTheUsbDisk()
        {
            using (var terminal = new Terminal())
            {
                var action = terminal.Home.MaintenanceCreateStatusSnapshotMenuAction;
                Assert.False(terminal.Shell.UserActionManager.IsExecutable(action));

                var folder = Path.Combine(terminal.UsbDisk, "Diagnostics");
                var before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
                action.Execute();
                terminal.Act(TerminalResources.MenuItem_Start);
                Assert.Equal(before + 1, Directory.GetFiles(folder).Length);
            }
        }

        // ---- Logbook, messages ----

        [Fact]
        public void LogbookShowsTheEntriesOfTheDay()
        {
            using (var terminal = new Terminal())
            {
                terminal.OpenModule("Agitator", "Agitator1");
                terminal.Act(TerminalResources.MenuItem_Setup);
                terminal.Act(TerminalResources.MenuItem_StartCalibrating);
                terminal.Pump(() => !(terminal.Screen is ActivityStepScreenModel));

                terminal.ActivateHome();
                terminal.Choose(TerminalResources.MenuItem_Logbook);
                var menu = Assert.IsType<LogbookMenuScreenModel>(terminal.Screen);
                menu.SelectedAction = menu.ActionList.First();
                terminal.Act(TerminalResources.MenuItem_Select);
                var days = Assert.IsType<LogbookViewerModel>(terminal.Screen);
                days.ShowDetails(days.Entries.First());
                terminal.Pump();

                var detail = Assert.IsAssignableFrom<LogbookViewerDetailModel>(terminal.Screen);
                Assert.Contains(detail.GetDetails(), entry => entry.Message == "HomeModule executed");
            }
        }

        [Fact]
        public void PendingMessagesAndServiceIssuesAreListed()
        {
            using (var terminal = new Terminal())
            {
                var maintenance = terminal.Controller.MachineServices.MaintenanceService;
                maintenance.EmitSystemMessage(new SystemMessageData("WasteFull", "MessageWasteFull", SystemMessageSeverity.Warning, new object[0],
                    new[] { MessageAction.Ok }, DateTime.Now, "Waste bottle full"));
                terminal.Controller.MachineServices.DataService.CreateMachineObject(MachineObjectReference.FromObject("StandardWashStationDescription", "WashStation9"));
                terminal.Choose(TerminalResources.MenuItem_CheckConfiguration, TerminalResources.MenuItem_Maintenance);

                terminal.Choose(TerminalResources.MenuItem_ServiceIssues);
                var issues = (ServiceIssuesScreenModel)terminal.Screen;
                Assert.Contains(issues.ItemTexts, text => text.EndsWith("WashStation9", StringComparison.Ordinal));
                Assert.Equal(string.Format(TerminalResources.MenuItem_ServiceIssues, issues.ItemTexts.Count), terminal.Shell.StatusText);
                terminal.ActivateHome();
                terminal.Choose(TerminalResources.MenuItem_PendingMessages);
                Assert.Contains(((PendingMessagesScreenModel)terminal.Screen).SystemMessages, message => message.Id == "WasteFull");
            }
        }

        // ---- PlugIn-Light ----

        [Fact]
        public void PlugInLightAdaptersAreListedUsedShownAndRemoved()
        {
            using (var terminal = new Terminal())
            {
                var data = terminal.Controller.MachineServices.DataService;
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_SetupNetworkAdapter);
                var adapters = Assert.IsType<PluginLight.AvailableLantronixAdaptersScreenModel>(terminal.Screen);
                terminal.Pump(() => adapters.LantronixAdaptersInfos.Count() == 2);
                Assert.Equal(new[] { "XPort-1", "XPort-2" }, adapters.LantronixAdaptersInfos.Select(adapter => adapter.Name));

                // The adapter at 127.0.0.1:10001, picked in the list, shows its line and is taken into use on the machine.
                ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single().SelectedIndex = 0;
                var adapterGrid = ((Control)terminal.Shell.ContentControl).Controls.OfType<DataGrid>().Single();
                Assert.Equal(new[] { "TCP", "127.0.0.1 : 10001", "RS232", "Baud9600" }, new[] { adapterGrid[0, 0], adapterGrid[0, 1], adapterGrid[1, 0], adapterGrid[1, 1] }.Select(cell => cell.ToString()));
                terminal.Act(TerminalResources.MenuItem_PLL_UseAdapter);
                Assert.Equal("127.0.0.1", data.GetMachineObjectByName("PlugInLight1").Single().GetValue("AdapterAddressWritable"));

                // Opened again, the list shows the connected adapter as the current one.
                terminal.ActivateHome();
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_SetupNetworkAdapter);
                var list = ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single();
                terminal.Pump(() => list.Items.Any());
                Assert.Equal("XPort-1", list.Items.ElementAt(list.SelectedIndex).Caption);

                terminal.ActivateHome();
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_ShowSerialCommunication);
                Assert.Equal("RS232;Baud9600;Data8Bit;Stop1Bit;None;None", ((PluginLight.ShowSerialInformationScreenModel)terminal.Screen).PluginLightObject.AdapterSerialInformation.Value);
                var grid = ((Control)terminal.Shell.ContentControl).Controls.OfType<DataGrid>().Single();
                Assert.Equal(new[] { "IP Address", "127.0.0.1", "Speed", "9600", "Flow", "None" },
                    new[] { 0, 3, 7 }.SelectMany(row => new[] { grid[row, 0], grid[row, 1] }).Select(cell => cell.ToString()));

                terminal.ActivateHome();
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_RemoveNetworkAdapter);
                Assert.Equal(string.Empty, data.GetMachineObjectByName("PlugInLight1").Single().GetValue("AdapterAddressWritable"));
            }
        }

        [Fact]
        public void PlugInLightListShowsTheAdapterInUseOnceAndAllOnRequest()
        {
            using (var terminal = new Terminal())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_SetupNetworkAdapter);
                var adapters = Assert.IsType<PluginLight.AvailableLantronixAdaptersScreenModel>(terminal.Screen);
                terminal.Pump(() => adapters.LantronixAdaptersInfos.Count() == 2);
                ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single().SelectedIndex = 0;
                terminal.Act(TerminalResources.MenuItem_PLL_UseAdapter);

                // Opened again, only the adapter in use is listed; Show all lists both, the one in use marked.
                terminal.ActivateHome();
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_SetupNetworkAdapter);
                var list = ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single();
                terminal.Pump(() => list.Items.Any());
                Assert.Equal(new[] { "XPort-1" }, list.Items.Select(item => item.Caption));
                terminal.Act(TerminalResources.MenuItem_PLL_ShowAllAdapters);
                terminal.Pump(() => list.Items.Count() == 2);
                Assert.Equal(new[] { "XPort-1 (Current)", "XPort-2" }, list.Items.Select(item => item.Caption));

                terminal.ActivateHome();
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_RemoveNetworkAdapter);
            }
        }

        [Fact]
        public void PlugInLightNetworkIsEnteredOnItsScreenAndSaved()
        {
            using (var terminal = new Terminal())
            {
                terminal.OpenModule("PlugInLight", "PlugInLight1");
                terminal.Act(TerminalResources.MenuItem_PLL_ConfigureNetworkManual);
                var fields = ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single();
                Assert.Equal(new[] { "192.168.99.241", "10001" }, fields.Items.Cast<TextListViewItem>().Select(field => field.Value));

                // A click on the address row enters the address; Esc leaves the entry, a second click enters it.
                fields.SelectedIndex = 0;
                var onMouseDown = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                onMouseDown.Invoke(fields, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                terminal.Form.Press(Keys.Escape);
                terminal.Pump();
                Assert.True(terminal.Shell.UserActionManager.IsExecutable(((PluginLight.SetupPluginLightNetworkScreenModel)terminal.Screen).SavdAndConnectUserAction));
                onMouseDown.Invoke(fields, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                ((EnterTextScreenModel)terminal.Screen).Text = "127.0.0.1";
                terminal.Act(TerminalResources.MenuItem_Ok);
                Assert.Equal("127.0.0.1", fields.Items.Cast<TextListViewItem>().First().Value);
                terminal.Act(TerminalResources.MenuItem_PLL_Connect);

                Assert.Equal("127.0.0.1", terminal.Controller.MachineServices.DataService.GetMachineObjectByName("PlugInLight1").Single().GetValue("AdapterAddressWritable"));
            }
        }

        // ---- About, keys, shutdown, exit, reset, firmware, service lock, idle drift, screenshot ----

        [Fact]
        public void AboutListsTheMachineVersionsAndHelpTheKeys()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_About);
                var about = Assert.IsType<AboutScreenModel>(terminal.Screen);
                Assert.Contains(about.VersionInformations, info => info.VersionDescription == TerminalResources.FieldName_SerialNumber && info.VersionInfo == "SIM-0001");

                terminal.ActivateHome();
                terminal.Choose(TerminalResources.MenuItem_TerminalKeys);
                Assert.Contains("F11 / Print: screenshot", ((HelpScreenModel)terminal.Screen).ItemTexts);
            }
        }

        [Fact]
        public void ShutdownSwitchesTheMachineOffAndExitEndsTheTerminal()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_Shutdown);
                Assert.Equal(MachineOperationState.ActivityExecution, terminal.Controller.MachineState.OperationState);

                terminal.Shell.Answers.Enqueue(MessageAction.Yes);
                terminal.Choose(TerminalResources.MenuItem_Shutdown);
                Assert.Equal(MachineOperationState.Off, terminal.Controller.MachineState.OperationState);
                Assert.Equal(TerminateState.Shutdown, AppEnvironment.RequestedTermination);

                terminal.Shell.Answers.Enqueue(MessageAction.Yes);
                terminal.Home.ExitAction.Execute();
                Assert.Equal(TerminateState.Terminate, AppEnvironment.RequestedTermination);
                AppEnvironment.RequestedTermination = TerminateState.None;
            }
        }

        [Fact]
        public void ResetFirmwareDownloadServiceLockAndIdleDriftRunOnTheMachine()
        {
            using (var terminal = new Terminal())
            {
                terminal.Choose(TerminalResources.MenuItem_ResetPAL, TerminalResources.MenuItem_Maintenance);
                terminal.Choose(TerminalResources.StopIdleDrift, TerminalResources.MenuItem_Maintenance);

                terminal.Choose(TerminalResources.MenuItem_AllowFwDownload, TerminalResources.MenuItem_Service);
                terminal.Pump(() => terminal.Shell.Messages.Any());
                Assert.Equal(TerminalResources.DialogTitle_AllowFwDownload + ": " + string.Format(TerminalResources.DialogText_ReadyToDownloadFW, 10, "http://127.0.0.1"), terminal.Shell.Messages.Single());

                terminal.Shell.Answers.Enqueue(MessageAction.Yes);
                terminal.Choose(TerminalResources.ActivateServiceLock);
                terminal.Pump(() => terminal.Controller.IsInServiceLockMode);
                Assert.True(terminal.Controller.IsInServiceLockMode);
                Assert.Equal(TerminalResources.DialogTitle_ServiceLock, terminal.Home.StatusText);
            }
        }

        [Fact]
        public void F11SavesAScreenshotOnTheUsbDisk()
        {
            using (var terminal = new Terminal())
            {
                var folder = Path.Combine(terminal.UsbDisk, "PALPlusScreenshots");
                var before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
                terminal.Form.Press(Keys.F11);

                Assert.Equal(before + 1, Directory.GetFiles(folder).Length);
            }
        }

        /// <summary>
        /// A started timer measures from its start: its first tick (due at once) must not find
        /// the user inactive, or an elevated role falls back right after it was granted.
        /// </summary>
        [Fact]
        public void UserActivityTimerDoesNotFireOnStart()
        {
            int fired = 0;
            var timers = Enumerable.Range(0, 50).Select(i => new UserActivityTimer(TimeSpan.FromMinutes(10), (sender, e) => Interlocked.Increment(ref fired))).ToList();
            timers.ForEach(timer => timer.Start());
            Thread.Sleep(300);
            timers.ForEach(timer => timer.Dispose());

            Assert.Equal(0, fired);
        }

        /// <summary>
        /// Keys typed into the terminal's window count as user activity: a raised role's inactivity
        /// timer fires only once the keys stop. The keys are posted to the window's message queue
        /// (Mono's XplatUI), so they pass the application's message filters as typed keys do
        /// (SendKeys finds no active window on a display without a window manager).
        /// </summary>
        [Fact]
        public void KeysInTheTerminalWindowKeepTheRaisedRole()
        {
            using (var terminal = new Terminal())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                int fired = 0;
                var timer = (UserActivityTimer)Activator.CreateInstance(typeof(UserActivityTimer), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { TimeSpan.FromSeconds(1.5), (EventHandler)((sender, e) => Interlocked.Increment(ref fired)), TimeSpan.FromMilliseconds(100) }, null);
                terminal.Shell.ActivityTimer = timer;
                timer.Start();
                var postMessage = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(method => method.Name == "PostMessage" && method.GetParameters().Length == 4);
                var keyDown = Enum.ToObject(postMessage.GetParameters()[1].ParameterType, 0x100);
                for (int i = 0; i < 15; i++)
                {
                    postMessage.Invoke(null, new object[] { terminal.Form.Handle, keyDown, (IntPtr)Keys.Down, IntPtr.Zero });
                    Thread.Sleep(200);
                    terminal.Pump();
                }

                Assert.Equal(0, fired);
                terminal.Pump(() => fired > 0);
                Assert.Equal(1, fired);
            }
        }

        /// <summary>
        /// The terminal as Program starts it on the simulated machine, with a shell that answers
        /// message dialogs as the user would (the queued answers, else the dialog's default) and
        /// records what they said.
        /// </summary>
        internal sealed class Terminal : IDisposable
        {
            public readonly PressableForm Form = new PressableForm();
            private readonly TerminalApplication application;

            public Terminal()
            {
                var host = new Panel { Dock = DockStyle.Fill };
                Form.Controls.Add(host);
                Shell = new AnsweringShell(new TerminalShell(Form, host));
                application = Program.CreateSimulatedTerminal(Shell, new SplashScreen());
                application.Start();
                application.Show();
                Pump();
            }

            public AnsweringShell Shell { get; private set; }

            public MainScreenModel Home
            {
                get { return (MainScreenModel)Controller.CurrentScreen; }
            }

            public TerminalController Controller
            {
                get { return (TerminalController)((AbstractScreenModel)Shell.ContentControl.ScreenModel).Controller; }
            }

            public IScreenModel Screen
            {
                get { return Shell.ContentControl.ScreenModel; }
            }

            /// <summary>
            /// Gets the folder that stands for the machine's USB disk.
            /// </summary>
            public string UsbDisk
            {
                get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScriptStorage", "UsbDisk"); }
            }

            /// <summary>
            /// Picks the menu entry by its text (or name) and its menu path, as the user does.
            /// </summary>
            public void Choose(string text, params string[] path)
            {
                var action = Screen.UserActions.Single(item => item != null && (item.Text == text || item.Name == text) && (item.MenuPath ?? new string[0]).SequenceEqual(path));
                Assert.True(action.IsAvailable && Shell.UserActionManager.IsExecutable(action), text + " is not offered to " + Controller.UserRole);
                Controller.ExecuteUserAction(action);
                Pump();
            }

            /// <summary>
            /// Runs the shown screen's action (menu entry or default button) of that text.
            /// </summary>
            public void Act(string text)
            {
                var action = Screen.UserActions.Concat(new[] { Screen.DefaultUserAction }).First(item => item != null && item.Text == text);
                Assert.True(action.IsAvailable && Shell.UserActionManager.IsExecutable(action), text + " is not offered");
                Controller.ExecuteUserAction(action);
                Pump();
            }

            /// <summary>
            /// Selects the list entry of that text.
            /// </summary>
            public void Select(string text)
            {
                var list = (IListScreenModel)Screen;
                list.SelectedIndex = list.ItemTexts.IndexOf(text);
                Assert.True(list.SelectedIndex >= 0, text + " is not listed");
            }

            /// <summary>
            /// Selects the list entry of that text and presses Enter (the default action).
            /// </summary>
            public void Pick(string text)
            {
                Select(text);
                Controller.ExecuteUserAction(Screen.DefaultUserAction);
                Pump();
            }

            /// <summary>
            /// Setup, Modules, the category, the module.
            /// </summary>
            public void OpenModule(string category, string name)
            {
                Choose(TerminalResources.MenuItem_Modules, TerminalResources.MenuItem_Setup);
                Pick(category);
                Pick(name);
                Assert.IsAssignableFrom<ModuleScreenModel>(Screen);
            }

            /// <summary>
            /// Both function buttons (F5) open the user role screen; picks the role there.
            /// </summary>
            public void UseRole(AccessLevels role)
            {
                Screen.HandleBothFunctionButtonsPressed();
                Pump();
                Assert.IsType<ChangeUserRoleScreenModel>(Screen);
                Pick(role.ToString());
                Assert.IsType<MainScreenModel>(Screen);
            }

            public void ActivateHome()
            {
                Controller.ActivateHomeScreen();
                Pump();
            }

            /// <summary>
            /// Lets posted UI work run until the condition holds (or 10 s pass).
            /// </summary>
            public void Pump(Func<bool> until = null)
            {
                var end = DateTime.Now.AddSeconds(10);
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(20);
                }
                while (until != null && !until() && DateTime.Now < end);
                System.Windows.Forms.Application.DoEvents();
            }

            public void Dispose()
            {
                application.Stop();
                application.Dispose();
                Form.Dispose();
            }
        }

        /// <summary>
        /// The terminal's window; keys pressed on it reach the shell as on the instrument.
        /// </summary>
        internal sealed class PressableForm : KeyPreviewForm
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        internal sealed class AnsweringShell : ITerminalShell
        {
            private readonly ITerminalShell shell;

            public AnsweringShell(ITerminalShell shell)
            {
                this.shell = shell;
            }

            public readonly Queue<MessageAction> Answers = new Queue<MessageAction>();

            public readonly List<string> Messages = new List<string>();

            public event KeyEventHandler KeyDown { add { shell.KeyDown += value; } remove { shell.KeyDown -= value; } }

            public event KeyEventHandler KeyUp { add { shell.KeyUp += value; } remove { shell.KeyUp -= value; } }

            public IUserActionManager UserActionManager { get { return shell.UserActionManager; } set { shell.UserActionManager = value; } }

            public AccessLevels UserRole { get { return shell.UserRole; } set { shell.UserRole = value; } }

            public bool IsShowingMessage { get { return shell.IsShowingMessage; } }

            public bool IsUIThread { get { return shell.IsUIThread; } }

            public string StatusText { get { return shell.StatusText; } set { shell.StatusText = value; } }

            public Image StatusIcon { get { return shell.StatusIcon; } set { shell.StatusIcon = value; } }

            public bool UsbIcon { get { return shell.UsbIcon; } set { shell.UsbIcon = value; } }

            public bool MessageIcon { get { return shell.MessageIcon; } set { shell.MessageIcon = value; } }

            public int StatusIconOnTime { get { return shell.StatusIconOnTime; } set { shell.StatusIconOnTime = value; } }

            public UserActivityTimer ActivityTimer { set { shell.ActivityTimer = value; } }

            public bool IsBusy { get { return shell.IsBusy; } set { shell.IsBusy = value; } }

            public IScreenView ContentControl { get { return shell.ContentControl; } set { shell.ContentControl = value; } }

            public SynchronizationContext SynchronizationContext { get { return shell.SynchronizationContext; } }

            public MessageAction ShowMessageDialog(string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
            {
                Messages.Add(caption + ": " + text);
                return Answers.Count > 0 ? Answers.Dequeue() : messagingActions.ElementAt(defaultAction);
            }

            public MessageAction ShowMessageDialog(object id, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
            {
                return ShowMessageDialog(text, caption, messagingActions, icon, defaultAction);
            }

            public void ShowMessage(string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
            {
                Messages.Add(caption + ": " + text);
            }

            public void ShowMessage(object id, string text, string caption, IEnumerable<MessageAction> messagingActions, MessageBoxIcon icon, int defaultAction)
            {
                Messages.Add(caption + ": " + text);
            }

            public void Show() { shell.Show(); }

            public void Activate() { shell.Activate(); }

            public void Deactivate() { shell.Deactivate(); }

            public void RunInUIThread(Action action) { shell.RunInUIThread(action); }

            public void CloseDialog(object id) { shell.CloseDialog(id); }

            public void ShowActions() { shell.ShowActions(); }

            public void CloseActions() { shell.CloseActions(); }

            public void ExecuteDefaultAction() { shell.ExecuteDefaultAction(); }

            public void ClearMenu() { shell.ClearMenu(); }

            public void UpdateMenuState() { shell.UpdateMenuState(); }

            public void AddMenuSeparator() { shell.AddMenuSeparator(); }

            public void AddToMenu(IEnumerable<string> path, bool addSeparator, IUserAction action) { shell.AddToMenu(path, addSeparator, action); }

            public void SetDefaultAction(IUserAction action) { shell.SetDefaultAction(action); }

            public void CaptureScreen(string name, string path) { shell.CaptureScreen(name, path); }

            public void Optimize() { shell.Optimize(); }

            public void Dispose() { shell.Dispose(); }
        }
    }
}
