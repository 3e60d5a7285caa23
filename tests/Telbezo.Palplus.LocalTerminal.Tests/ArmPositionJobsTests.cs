using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Xunit;
using AnsweringShell = Telbezo.Palplus.LocalTerminal.Tests.SystemJobsTests.AnsweringShell;
using PressableForm = Telbezo.Palplus.LocalTerminal.Tests.SystemJobsTests.PressableForm;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Park station, standby / eject / shutdown positions, teach adapter, reference tool,
    /// penetration depth and robot-arm chooser, reached as a user does: on the shipped
    /// machine, or on the dual-head DSI machine that the user restores from the USB disk.
    /// </summary>
    public class ArmPositionJobsTests
    {
        // ---- shipped machine (single-head RTC) ----

        /// <summary>
        /// The tool guided into the park slot is sensed there and the slot's docking position
        /// is stored; away from the slot the save is refused.
        /// </summary>
        [Fact]
        public void ParkStationTeachingStoresTheSlotWhereTheToolIsDocked()
        {
            using (var terminal = new ArmTerminal())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("ParkStation", "ParkStation1");
                terminal.Act(TerminalResources.MenuItem_TeachModule);
                Assert.IsType<ParkstationTeachScreenModel>(terminal.Screen);

                terminal.GuideArmTo(new Vector(300, 20, 60, "mm"));
                terminal.Act(TerminalResources.MenuItem_StopAndSaveTeaching);
                Assert.Contains(terminal.Shell.Messages, message => message.Contains(ModelTranslations.FormatMessage(MessagesKeys.MessageTeachingParkslotToolNotFound, new object[] { "ParkSlot1", "ParkStation1" })));

                terminal.GuideArmTo(new Vector(402, 19, 60, "mm"));
                terminal.Act(TerminalResources.MenuItem_StopAndSaveTeaching);
                Assert.Equal(new Vector(402, 19, 60, "mm"), terminal.Machine("ParkSlot1").GetValue("DockingPositionLeftHead"));
            }
        }

        /// <summary>
        /// After the slot is taught and its rows opened for editing (as a finished utility activity
        /// opens them), its X is stepped up on the list (Enter, Up, Enter); the edit ends and the
        /// edited docking position is stored.
        /// </summary>
        [Fact]
        public void ParkStationSlotEditedOnTheListIsStored()
        {
            using (var terminal = new ArmTerminal())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("ParkStation", "ParkStation1");
                terminal.Act(TerminalResources.MenuItem_TeachModule);
                terminal.GuideArmTo(new Vector(402, 19, 60, "mm"));
                terminal.Act(TerminalResources.MenuItem_StopAndSaveTeaching);

                ((ParkstationTeachScreenModel)terminal.Screen).CanBeEdited = true;
                var rows = ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single();
                foreach (var key in new[] { Keys.Return, Keys.Up, Keys.Return })
                {
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new KeyEventArgs(key) });
                    terminal.Pump();
                }

                var stored = (Vector)terminal.Machine("ParkSlot1").GetValue("DockingPositionLeftHead");
                Assert.Equal(0.4021, stored.QuantityX.ValueSI, 6);
            }
        }

        /// <summary>
        /// The installation wizard's reference tool task stores the position the arm was
        /// guided to as the arm's teaching reference.
        /// </summary>
        [Fact]
        public void ReferenceToolStoresTheTeachingReference()
        {
            using (var terminal = new ArmTerminal())
            {
                terminal.Choose(TerminalResources.MenuItem_Installation, TerminalResources.MenuItem_Service);
                terminal.Pick(TerminalResources.Task_ReferenceTool);
                terminal.WalkTo<ReferenceToolScreenModel>();

                terminal.GuideArmTo(new Vector(250, 150, 40, "mm"));
                terminal.Act(terminal.Screen.DefaultUserAction.Text);
                Assert.Equal(new Vector(250, 150, 40, "mm"), terminal.Machine("IOInterface1").GetValue("TeachingReference"));
            }
        }

        /// <summary>
        /// After the reference is taught with the liquid tool, its position is edited on the list
        /// and confirmed unchanged (Enter, Enter); the tool stays linked to the arm's reference.
        /// </summary>
        [Fact]
        public void ReferenceToolEditConfirmedUnchangedKeepsTheToolCompensation()
        {
            using (var terminal = new ArmTerminal())
            {
                TeachReferenceWithLiquidTool(terminal);

                var rows = ((Control)terminal.Shell.ContentControl).Controls.OfType<FormattedListView>().Single();
                foreach (var key in new[] { Keys.Return, Keys.Return })
                {
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new KeyEventArgs(key) });
                    terminal.Pump();
                }

                Assert.Equal(terminal.Machine("IOInterface1").GetValue("ReferencePointId"), terminal.Machine("LS1").GetValue("ReferencePointIdLeftHead"));
            }
        }

        /// <summary>
        /// An edited reference point beyond the Z limit is refused on confirming: the taught point
        /// and the tool's link to the reference stay as they were.
        /// </summary>
        [Fact]
        public void ReferenceToolEditOutOfTheAxisLimitsIsRefused()
        {
            using (var terminal = new ArmTerminal())
            {
                TeachReferenceWithLiquidTool(terminal);

                var screen = (ReferenceToolScreenModel)terminal.Screen;
                screen.StartEditingPosition();
                screen.TeachPoint = new Vector(0.25, 0.15, screen.RobotArmModel.GetUpperAxisLimit(RobotAxis.Z).ValueSI + 0.01, "m");
                screen.MoveRobotArm();
                screen.EndEditingPosition(true);
                Assert.Contains(terminal.Shell.Messages, message => message.Contains(ModelTranslations.FormatMessage(MessagesKeys.MessageReferencePointOutOfTolerance, new object[0])));
                Assert.Equal(new Vector(250, 150, 40, "mm"), screen.TeachPoint);
                Assert.Equal(terminal.Machine("IOInterface1").GetValue("ReferencePointId"), terminal.Machine("LS1").GetValue("ReferencePointIdLeftHead"));
            }
        }

        /// <summary>
        /// The mounted liquid tool LS1 is sensed in the taught park slot, so the reference tool task
        /// keeps it as the reference tool; the reference is taught with it at 250/150/40 mm.
        /// </summary>
        private static void TeachReferenceWithLiquidTool(ArmTerminal terminal)
        {
            terminal.UseRole(AccessLevels.LaboratorySupervisor);
            terminal.OpenModule("ParkStation", "ParkStation1");
            terminal.Act(TerminalResources.MenuItem_TeachModule);
            terminal.GuideArmTo(new Vector(402, 19, 60, "mm"));
            terminal.Act(TerminalResources.MenuItem_StopAndSaveTeaching);
            terminal.ActivateHome();
            terminal.UseRole(AccessLevels.ServiceTechnician);
            terminal.Choose(TerminalResources.MenuItem_Installation, TerminalResources.MenuItem_Service);
            terminal.Pick(TerminalResources.Task_ReferenceTool);
            terminal.WalkTo<ReferenceToolScreenModel>();
            Assert.Equal("LS1", ((ReferenceToolScreenModel)terminal.Screen).RobotArmModel.MountedTool.Name);
            terminal.GuideArmTo(new Vector(250, 150, 40, "mm"));
            terminal.Act(terminal.Screen.DefaultUserAction.Text);
        }

        /// <summary>
        /// On the tray's screen the laboratory supervisor checks the needle penetration at the
        /// depth entered; the depth is saved on the tray.
        /// </summary>
        [Fact]
        public void PenetrationDepthIsCheckedAndSavedOnTheTray()
        {
            using (var terminal = new ArmTerminal())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("TrayHolder", "TrayHolder1", "TraySlot1", "Tray1");
                terminal.Act(TerminalResources.MenuItem_CheckNeedlePenetration);
                var screen = Assert.IsType<CheckNeedlePenetrationScreenModel>(terminal.Screen);

                screen.StartEditingPosition();
                screen.PenetrationDepth = new Quantity(0.035, "m");
                screen.CheckNeedlePenetration();
                terminal.Pump();
                screen.EndEditingPosition(true);
                Assert.Equal(0.035, (double)terminal.Machine("Tray1").GetValue("DefNdlPenetrDepth"), 6);
                Assert.Empty(terminal.Shell.Messages);
            }
        }

        // ---- the dual-head DSI machine restored from the USB disk ----

        /// <summary>
        /// On the DSI arm's screen the eject and shutdown positions are taught; the positions
        /// the arm was guided to are stored on the machine.
        /// </summary>
        [Fact]
        public void EjectAndShutdownPositionsAreStoredOnTheDsiArm()
        {
            using (var terminal = ArmTerminal.DualHead())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("RobotArm", "RobotArmLeft");
                terminal.Act(TerminalResources.Task_TeachExchangePosition);
                terminal.GuideArmTo(new Vector(30, 310, 90, "mm"));
                terminal.Act(terminal.Screen.DefaultUserAction.Text);
                Assert.Equal(new Vector(30, 310, 90, "mm"), terminal.Machine("RobotArmLeft").GetValue("EjectPosition"));

                terminal.ActivateHome();
                terminal.OpenModule("RobotArm", "RobotArmLeft");
                terminal.Act(TerminalResources.MenuItem_Shutdown);
                terminal.GuideArmTo(new Vector(10, 20, 140, "mm"));
                terminal.Act(terminal.Screen.DefaultUserAction.Text);
                Assert.Equal(new Vector(10, 20, 140, "mm"), terminal.Machine("RobotArmLeft").GetValue("ShutdownPosition"));
            }
        }

        /// <summary>
        /// Teaching the park station on the dual-head machine first asks for the arm; the
        /// chosen right arm is the one that teaches.
        /// </summary>
        [Fact]
        public void RobotArmChooserHandsTheChosenArmToTheWorkflow()
        {
            using (var terminal = ArmTerminal.DualHead())
            {
                terminal.UseRole(AccessLevels.LaboratorySupervisor);
                terminal.OpenModule("ParkStation", "ParkStation1");
                terminal.Act(TerminalResources.MenuItem_TeachModule);
                Assert.IsType<RobotResourcesSelectorViewModel>(terminal.Screen);

                terminal.ChooseInList(CoreMachineObjectResources.RobotArmRight_DisplayName);
                var slot = Assert.IsType<ParkstationTeachScreenModel>(terminal.Screen);
                Assert.True(slot.RobotArmModel.IsRightArm);
            }
        }

        /// <summary>
        /// On the gripper's screen the teach adapter is mounted and unmounted (the tool reports
        /// it); checking the tray holder's teaching with the gripper's arm has the adapter mounted
        /// first.
        /// </summary>
        [Fact]
        public void TeachAdapterIsMountedAndUnmountedAndTeachingIsChecked()
        {
            using (var terminal = ArmTerminal.DualHead())
            {
                terminal.OpenModule("RobotArm", "RobotArmRight", "AdapterControl2", "Gripper1");
                terminal.Act(TerminalResources.MenuItem_MountUnmountTeachAdapter);
                Assert.Equal(TerminalResources.TitleDescription_InstallTeachingAdapter, ((WorkflowScreenModelBase)terminal.Screen).TitleDescription);
                terminal.Act(terminal.Screen.DefaultUserAction.Text);
                Assert.Equal(true, terminal.Machine("Gripper1").GetValue("TeachingAdapterMounted"));

                terminal.ActivateHome();
                terminal.OpenModule("RobotArm", "RobotArmRight", "AdapterControl2", "Gripper1");
                terminal.Act(TerminalResources.MenuItem_MountUnmountTeachAdapter);
                Assert.Equal(TerminalResources.TitleDescription_RemoveTeachingAdapter, ((WorkflowScreenModelBase)terminal.Screen).TitleDescription);
                terminal.Act(terminal.Screen.DefaultUserAction.Text);
                Assert.Equal(false, terminal.Machine("Gripper1").GetValue("TeachingAdapterMounted"));

                terminal.ActivateHome();
                terminal.OpenModule("TrayHolder", "TrayHolder1");
                terminal.Act(TerminalResources.MenuItem_CheckTeaching);
                terminal.ChooseInList(CoreMachineObjectResources.RobotArmRight_DisplayName);
                terminal.WalkTo<ModuleScreenModel>();
                Assert.Equal(true, terminal.Machine("Gripper1").GetValue("TeachingAdapterMounted"));
                Assert.Empty(terminal.Shell.Messages);
            }
        }

        /// <summary>
        /// The terminal on the simulated machine, with the helpers a user's steps need; it can be
        /// restarted on the same machine, as after the machine's reboot.
        /// </summary>
        internal sealed class ArmTerminal : IDisposable
        {
            private PressableForm form;
            private TerminalApplication application;

            public ArmTerminal()
            {
                Start(shell => Program.CreateSimulatedTerminal(shell, new SplashScreen()));
            }

            /// <summary>
            /// The shipped machine with the dual-head DSI configuration restored from the USB disk
            /// (Maintenance, Restore Backup, restart), the terminal started again on it.
            /// </summary>
            public static ArmTerminal DualHead()
            {
                var terminal = new ArmTerminal();
                var backup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScriptStorage", "UsbDisk", "Backup", "DualHeadDsi.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(backup));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration", "moduleConfigDualHeadDsi.xml"), backup, true);
                try
                {
                    terminal.Choose(TerminalResources.MenuItem_RestoreBackup, TerminalResources.MenuItem_Maintenance);
                    var restore = Assert.IsType<RestoreBackupScreenModel>(terminal.Screen);
                    restore.SelectedArchive = restore.BackupArchives.Single(archive => archive.FileName == "DualHeadDsi");
                    terminal.Shell.Answers.Enqueue(MessageAction.Yes);
                    restore.RestoreBackupAsync();
                    terminal.Pump(() => AppEnvironment.RequestedTermination == TerminateState.Reboot);
                    Assert.Equal(TerminateState.Reboot, AppEnvironment.RequestedTermination);
                }
                finally
                {
                    File.Delete(backup);
                    AppEnvironment.RequestedTermination = TerminateState.None;
                }

                terminal.Restart();
                Assert.Equal(2, terminal.Controller.RobotArmModels.Count(arm => arm is RobotArmDsiModel));
                return terminal;
            }

            public AnsweringShell Shell { get; private set; }

            public TerminalController Controller
            {
                get { return (TerminalController)((AbstractScreenModel)Screen).Controller; }
            }

            public IScreenModel Screen
            {
                get { return Shell.ContentControl.ScreenModel; }
            }

            public IMachineObjectData Machine(string name)
            {
                return Controller.MachineServices.DataService.GetMachineObjectByName(name).Single();
            }

            /// <summary>
            /// Starts the terminal again on the services of the running one.
            /// </summary>
            public void Restart()
            {
                var services = Controller.MachineServices;
                Stop();
                Start(shell => new TerminalApplication(services.ControlService, services.DataService, services.ExecutionService, services.LocalService,
                    services.MaintenanceService, services.StatusService, services.ScriptStorageService, services.SampleExecutionService,
                    services.SchedulerAdministrationService, shell, new SplashScreen(), services.LogbookDataService, services.ServiceLockService));
            }

            public void Choose(string text, params string[] path)
            {
                Run(Screen.UserActions.Single(item => item != null && item.Text == text && (item.MenuPath ?? new string[0]).SequenceEqual(path)));
            }

            /// <summary>
            /// Runs the shown screen's action (menu entry or default button) of that text.
            /// </summary>
            public void Act(string text)
            {
                var action = Screen.UserActions.Concat(new[] { Screen.DefaultUserAction }).FirstOrDefault(item => item != null && item.Text == text);
                Assert.True(action != null, text + " not on " + Screen.GetType().Name + ": " + string.Join("; ", Screen.UserActions.Where(item => item != null).Select(item => item.Text)));
                Run(action);
            }

            public void Pick(string text)
            {
                var list = (IListScreenModel)Screen;
                list.SelectedIndex = list.ItemTexts.IndexOf(text);
                Assert.True(list.SelectedIndex >= 0, text + " is not listed in " + string.Join(", ", list.ItemTexts));
                Run(Screen.DefaultUserAction);
            }

            /// <summary>
            /// Picks the entry in the list the screen's view shows and presses Enter.
            /// </summary>
            public void ChooseInList(string text)
            {
                var listBox = ((Control)Shell.ContentControl).Controls.OfType<ListBox>().Single();
                listBox.SelectedIndex = listBox.Items.IndexOf(text);
                Assert.True(listBox.SelectedIndex >= 0, text + " is not listed");
                Run(Screen.DefaultUserAction);
            }

            /// <summary>
            /// Setup, Modules, the category, the module, then its child, the child's child...
            /// </summary>
            public void OpenModule(string category, string name, params string[] children)
            {
                Choose(TerminalResources.MenuItem_Modules, TerminalResources.MenuItem_Setup);
                Pick(category);
                Pick(name);
                foreach (var child in children)
                {
                    var module = (ModuleScreenModel)Screen;
                    module.ShowChild(module.Children.Single(item => item.ObjectName == child));
                    Pump();
                }

                Assert.IsAssignableFrom<ModuleScreenModel>(Screen);
            }

            public void UseRole(AccessLevels role)
            {
                Screen.HandleBothFunctionButtonsPressed();
                Pump();
                Pick(role.ToString());
                Assert.Equal(role, Controller.UserRole);
            }

            public void ActivateHome()
            {
                Controller.ActivateHomeScreen();
                Pump();
            }

            /// <summary>
            /// Runs the pages' default actions (next) until the page of that type is shown.
            /// </summary>
            public void WalkTo<T>()
            {
                for (int page = 0; page < 8 && Screen.GetType() != typeof(T); page++)
                {
                    Pump(() => Screen.GetType() == typeof(T) || (Screen.DefaultUserAction != null && Screen.DefaultUserAction.IsAvailable && Shell.UserActionManager.IsExecutable(Screen.DefaultUserAction)));
                    if (Screen.GetType() != typeof(T))
                    {
                        Run(Screen.DefaultUserAction);
                    }
                }

                Assert.IsType<T>(Screen);
            }

            /// <summary>
            /// The user guides the arm of the shown workflow in teaching mode to the position.
            /// </summary>
            public void GuideArmTo(Vector position)
            {
                Pump();
                var workflowScreen = Screen as WorkflowScreenModelBase;
                var arm = (workflowScreen != null ? workflowScreen.RobotArmModel : null) ?? Controller.DefaultRobotArmModel;
                Controller.MachineServices.ExecutionService.MoveHeadToPosition(Controller.ClientId, arm.GetRobotArm().GetReference(), position);
            }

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
                Stop();
            }

            private void Run(IUserAction action)
            {
                Assert.True(action.IsAvailable && Shell.UserActionManager.IsExecutable(action), action.Text + " is not offered to " + Controller.UserRole);
                Controller.ExecuteUserAction(action);
                Pump();
            }

            private void Start(Func<ITerminalShell, TerminalApplication> create)
            {
                form = new PressableForm();
                var host = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                Shell = new AnsweringShell(new TerminalShell(form, host));
                application = create(Shell);
                application.Start();
                application.Show();
                Pump();
            }

            private void Stop()
            {
                application.Stop();
                application.Dispose();
                form.Dispose();
            }
        }
    }
}
