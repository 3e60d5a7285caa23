/*
 * Terminal tests for the module tree, child modules, teaching and checking. Run builds a fresh
 * simulated terminal for each test, runs the steps and always stops and disposes it. Choose runs
 * the first available action whose text starts with a prefix, and Execute runs an action through
 * the controller and then pumps for 500 ms. OpenCategory and OpenModule select list entries by
 * text and run the default action. A timer answers every DialogForm, preferring Yes, and logs its
 * title and labels in dialogs. Results are checked on the machine data service, not only on the
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Module tree, child modules, teaching, checking: each reached from the main menu
    /// of the terminal on the simulated machine, as a user does it.
    /// </summary>
    public class ModuleTeachingJobsTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the log starts empty in every test.
        /// </summary>
        private readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// Set by Run for the terminal under test; Screen reads the shown model through it.
        /// </summary>
        private TerminalShell shell;

        /// <summary>
        /// Setup > Modules lists the categories, a category its modules and the module types
        /// that can be added; an edited parameter is saved on the machine, an out-of-range value is
        /// refused with a message and leaves the machine's value.
        /// </summary>
        [Fact]
        public void ModuleTreeSavesAnEditedParameterOnTheMachineAndRefusesOutOfRange()
        {
            Run(() =>
            {
                Home.SetupModulesMenuAction.Execute();
                Assert.Contains("RobotArm", ((ListScreenModelBase)Screen).ItemTexts);
                OpenCategory("TrayHolder");
                // The New Module text is cut at its first brace, which leaves the fixed prefix
                // that Choose matches with StartsWith.
                Choose(TerminalResources.MenuItem_NewModule.Split('{')[0]);
                Assert.Contains(((ModuleTypeListScreenModel)Screen).ModuleTypeList, type => type.Name == "TrayHolderRectangleDescription");
                // Back and then Home, so the next OpenModule starts from the main screen that Home
                // casts to.
                Screen.HandleBackButtonPressed();
                Screen.HandleHomeButtonPressed();

                var arm = OpenModule("RobotArm", "RobotArmLeft");
                arm.SelectedItem = arm.Parameters.Single(p => p.Name == "SafeRetrHeight");
                arm.SaveChangedParameter("SafeRetrHeight", 0.08);
                Assert.Equal(0.08, MachineValue(arm, "SafeRetrHeight"));

                arm.SelectedItem = arm.Parameters.Single(p => p.Name == "SafeRetrHeight");
                // 0.5 is refused: the machine keeps 0.08, and a dialog starting with the
                // edit-parameter title is logged.
                arm.SaveChangedParameter("SafeRetrHeight", 0.5);
                Assert.Equal(0.08, MachineValue(arm, "SafeRetrHeight"));
                Assert.Contains(dialogs, text => text.StartsWith(TerminalResources.DialogTitle_EditParameter));
            });
        }

        /// <summary>
        /// Edit sets the string parameter Function back to its empty default, which its row
        /// shows empty and the machine stores as it is.
        /// </summary>
        [Fact]
        public void EditedStringParameterIsStoredAndShownEmpty()
        {
            Run(() =>
            {
                var io = OpenModule("IOExtension", "IOExtension1");
                io.SelectedItem = io.Parameters.Single(p => p.Name == "Function");
                // Formatting with an empty argument leaves the fixed part of the Edit text for the
                // prefix match.
                Choose(string.Format(TerminalResources.MenuItem_Edit, string.Empty));
                Assert.Equal(string.Empty, MachineValue(io, "Function"));
                // The row is read from the list view itself, so the check covers what is
                // displayed.
                var rows = ((Control)shell.ContentControl).Controls.OfType<FormattedListView>().Single().Items;
                Assert.Equal(string.Empty, rows.OfType<TextListViewItem>().Single(row => ((IParameter)row.DataObject).Name == "Function").Value);
            });
        }

        /// <summary>
        /// On a module's screen a child is added (named on the name screen) with its parameters, copied and
        /// unassigned; from the module list the rename wizard renames a child.
        /// </summary>
        [Fact]
        public void ChildModulesAreAddedCopiedUnassignedAndRenamed()
        {
            Run(() =>
            {
                ChangeRole("ServiceTechnician");
                var holder = OpenModule("TrayHolder", "TrayHolder1");
                Choose(TerminalResources.MenuItem_NewModule.Split('{')[0]);
                ((SetModuleNameScreenModel)Screen).Text = "TraySlot2";
                Execute(Screen.DefaultUserAction);
                Assert.Contains("TraySlot2", holder.Children.Select(c => c.ObjectName));
                holder.ShowChild(holder.Children.First(c => c.ObjectName == "TraySlot2"));
                // The short pump lets the child's screen appear before its parameters are read.
                Pump(100);
                Assert.Contains(((ModuleScreenModel)Screen).Parameters, p => p.Name == "OffsetFromParent");
                Screen.HandleHomeButtonPressed();

                var wash = OpenModule("WashStation", "WashStation1");
                wash.SelectedItem = wash.Children.First(c => c.ObjectName == "Wash1");
                Choose(TerminalResources.MenuItem_CopyModule.Split('{')[0]);
                // Copying Wash1 gives three children; the copy is taken to be the last one.
                Assert.Equal(3, wash.Children.Count());
                wash.ShowChild(wash.Children.Last());
                Pump(100);
                var maxIndex = ((Control)shell.ContentControl).Controls.OfType<FormattedListView>().Single().Items.OfType<NumericListViewItem>().Single(row => ((IParameter)row.DataObject).Name == "MaxIndex");
                // The row's displayed number is read by reflection from its private
                // _cachedNumberString field and must start with 1.
                Assert.StartsWith("1", (string)typeof(NumericListViewItem).GetField("_cachedNumberString", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(maxIndex));
                Screen.HandleHomeButtonPressed();

                var arm = OpenModule("RobotArm", "RobotArmLeft");
                arm.SelectedItem = arm.Children.First(c => c.ObjectName == "ToolControl1");
                Choose(string.Format(TerminalResources.MenuItem_UnassignActiveChild, "ToolControl1"));
                Assert.DoesNotContain("ToolControl1", arm.Children.Select(c => c.ObjectName));
                // The child leaves the arm's list but stays on the machine, with no parent.
                Assert.Null(MachineData(arm).GetMachineObjectByName("ToolControl1").Single().Parent);
                Screen.HandleHomeButtonPressed();

                Home.SetupModulesMenuAction.Execute();
                OpenCategory("WashStation");
                ((ListScreenModelBase)Screen).SelectedIndex = 0;
                // Index 0 is selected first; the rename action text is formatted with
                // WashStation1.
                Choose(string.Format(TerminalResources.MenuItem_RenameModule, "WashStation1"));
                var wizard = (RenameMachineObjectWithChildrenWizardScreenModel)Screen;
                // The wizard picks Wash2 from among the renameable objects, then shows the name
                // screen for the new name.
                wizard.RenameMachineObject(wizard.RenameableMachineObjects.First(m => m.Name == "Wash2"));
                ((SetModuleNameScreenModel)Screen).Text = "WashB";
                Execute(Screen.DefaultUserAction);
                // Exactly one object named WashB must exist after the rename.
                Assert.Single(MachineData(wizard).GetMachineObjectByName("WashB"));
            });
        }

        /// <summary>
        /// A module and the robot arm's standby position are taught with the arm guided to the
        /// position; the taught values are stored on the machine.
        /// </summary>
        [Fact]
        public void TeachingStoresModuleAndStandbyPositionsOnTheMachine()
        {
            Run(() =>
            {
                ChangeRole("LaboratorySupervisor");
                var holder = OpenModule("TrayHolder", "TrayHolder1");
                Choose(TerminalResources.MenuItem_TeachModule);
                // The arm is moved through the execution service instead of by hand; the default
                // action then stores the point.
                GuideArmTo(new Vector(101, 61, 21, "mm"));
                Execute(Screen.DefaultUserAction);
                // The teach point for the left head must equal the guided vector.
                Assert.Equal(new Vector(101, 61, 21, "mm"), MachineData(holder).GetMachineObject(holder.MachineObject.GetReference()).GetTeachPoints(RobotResources.LeftHead).Single());
                Screen.HandleHomeButtonPressed();

                var arm = OpenModule("RobotArm", "RobotArmLeft");
                Choose(TerminalResources.TitleDescription_TeachStandbyPosition);
                GuideArmTo(new Vector(100, 50, 30, "mm"));
                Execute(Screen.DefaultUserAction);
                // The arm was guided to Z 30, but HomePosition is expected with Z 0.
                Assert.Equal(new Vector(100, 50, 0, "mm"), MachineData(arm).GetMachineObject(arm.MachineObject.GetReference()).GetValue("HomePosition"));
            });
        }

        /// <summary>
        /// Maintenance > Check Teaching Modules moves to each taught module in turn; Check
        /// Vial Positions and the park station's check walk their pages to the end.
        /// </summary>
        [Fact]
        public void CheckingWalksTeachingToolSlotsAndVialPositions()
        {
            Run(() =>
            {
                Home.MaintenanceCheckTeachingMenuAction.Execute();
                Pump(500);
                Assert.IsType<CheckModuleScreenModel>(Screen);
                // The teaching check must pass more than one page; the other two checks need at
                // least one each.
                Assert.True(WalkToEnd() > 1);

                Home.MaintenanceCheckVialPositionsMenuAction.Execute();
                Pump(500);
                Assert.IsType<CheckVialPositionsScreenModel>(Screen);
                Assert.True(WalkToEnd() >= 1);

                OpenModule("ParkStation", "ParkStation1");
                Choose(TerminalResources.MenuItem_CheckTeaching);
                Assert.IsType<CheckToolSlotScreenModel>(Screen);
                Assert.True(WalkToEnd() >= 1);
                // No logged dialog may contain the text Error.
                Assert.DoesNotContain(dialogs, text => text.Contains("Error"));
            });
        }

        /// <summary>
        /// With no module taught, Check Teaching Modules does not start, says so, and leaves
        /// the machine out of maintenance mode.
        /// </summary>
        [Fact]
        public void CheckingWithNoTaughtModuleEndsTheMaintenanceMode()
        {
            Run(() =>
            {
                var controller = Home.Controller;
                // Clears every teach point, so the check has no module to visit.
                controller.MachineServices.DataService.ResetTeachPoints();
                Home.MaintenanceCheckTeachingMenuAction.Execute();
                Pump(500);
                // The expected dialog is the error layout formatted with 1089 and an empty text.
                Assert.Contains(dialogs, text => text.Contains(string.Format(TerminalResources.ErrorMessage_Layout, 1089, string.Empty)));
                // Afterwards the lock resource held by this client must be None.
                Assert.Equal(RobotResources.None, controller.MachineServices.ControlService.GetLockResource(controller.ClientId));
            });
        }

        /// <summary>
        /// The machine refuses a standby position beyond the X drive's upper limit; nothing is
        /// stored.
        /// </summary>
        [Fact]
        public void StandbyPositionBeyondTheAxisLimitIsNotStored()
        {
            Run(() =>
            {
                var arm = OpenModule("RobotArm", "RobotArmLeft");
                var before = MachineData(arm).GetMachineObject(arm.MachineObject.GetReference()).GetValue("HomePosition");
                Choose(TerminalResources.TitleDescription_TeachStandbyPosition);
                GuideArmTo(new Vector(700, 50, 0, "mm"));
                Execute(Screen.DefaultUserAction);
                // The standby limit message for X must be logged, and HomePosition must still
                // equal the value read before.
                Assert.Contains(dialogs, text => text.Contains(ModelTranslations.FormatMessage(MessagesKeys.MessageStandbyPositionLimitExceededX)));
                Assert.Equal(before, MachineData(arm).GetMachineObject(arm.MachineObject.GetReference()).GetValue("HomePosition"));
            });
        }

        /// <summary>
        /// A rename to a name the machine already has is refused with a message.
        /// </summary>
        [Fact]
        public void RenameToATakenNameIsRefused()
        {
            Run(() =>
            {
                ChangeRole("ServiceTechnician");
                Home.SetupModulesMenuAction.Execute();
                OpenCategory("VialType");
                ((ListScreenModelBase)Screen).SelectedIndex = 0;
                Choose(string.Format(TerminalResources.MenuItem_RenameModule, "Vial2mL"));
                ((SetModuleNameScreenModel)Screen).Text = "Tray1";
                Execute(Screen.DefaultUserAction);
                Assert.Contains(dialogs, text => text.StartsWith(TerminalResources.DialogTitle_RenameModule));
                Assert.Single(MachineData((ApplicationScreenModelBase)Screen).GetMachineObjectByName("Vial2mL"));
            });
        }

        private IScreenModel Screen
        {
            get { return shell.ContentControl.ScreenModel; }
        }

        private MainScreenModel Home
        {
            get { return (MainScreenModel)Screen; }
        }

        /// <summary>
        /// The form, the timer and the terminal are all new for each test. The application is
        /// stopped and disposed even when the job throws, and then the using blocks dispose the
        /// timer and the form.
        /// </summary>
        private void Run(Action job)
        {
            using (var form = new KeyPreviewForm())
            using (var dialogAnswerer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                dialogAnswerer.Tick += (sender, args) => AnswerDialogs();
                // The timer is started before the terminal exists, so dialogs shown at start-up
                // are answered once messages are pumped.
                dialogAnswerer.Start();
                var host = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                shell = new TerminalShell(form, host);
                var application = Program.CreateSimulatedTerminal(shell, new SplashScreen());
                application.Start();
                try
                {
                    application.Show();
                    job();
                }
                finally
                {
                    application.Stop();
                    application.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads each message dialog and answers it as a user would (Yes to a question).
        /// </summary>
        private void AnswerDialogs()
        {
            foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
            {
                // Flattens one level of nesting, so labels and buttons inside a container of the
                // dialog are found too.
                var controls = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                // Entries read "Title: label|label", which lets the tests check dialogs by title
                // with StartsWith.
                dialogs.Add(dialog.Text + ": " + string.Join("|", controls.OfType<Label>().Select(label => label.Text)));
                var buttons = controls.OfType<Button>().ToList();
                (buttons.FirstOrDefault(button => button.Text == MessageAction.Yes.Text) ?? buttons.First()).PerformClick();
            }
        }

        private static void Pump(int milliseconds)
        {
            // Processes messages for the whole time given, with no early exit.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Execute(IUserAction action)
        {
            ((ApplicationScreenModelBase)Screen).Controller.ExecuteUserAction(action);
            Pump(500);
        }

        private void Choose(string text)
        {
            // The first available action whose text starts with the prefix is run. On failure the
            // message lists every action with its availability.
            var chosen = Screen.UserActions.FirstOrDefault(action => action != null && action.Text.StartsWith(text) && action.IsAvailable);
            Assert.True(chosen != null, text + " not in " + Screen.GetType().Name + ": " + string.Join(";", Screen.UserActions.Where(a => a != null).Select(a => a.Text + "/" + a.IsAvailable)));
            Execute(chosen);
        }

        private void OpenCategory(string category)
        {
            var categories = (ListScreenModelBase)Screen;
            categories.SelectedIndex = categories.ItemTexts.IndexOf(category);
            // Runs the default action directly, without the controller and without a pump.
            categories.DefaultUserAction.Execute();
        }

        private ModuleScreenModel OpenModule(string category, string name)
        {
            Home.SetupModulesMenuAction.Execute();
            OpenCategory(category);
            var modules = (ListScreenModelBase)Screen;
            modules.SelectedIndex = modules.ItemTexts.IndexOf(name);
            modules.DefaultUserAction.Execute();
            // A short pump lets the module screen appear before it is cast.
            Pump(100);
            return (ModuleScreenModel)Screen;
        }

        /// <summary>
        /// Both function keys open the user roles; the role is chosen there.
        /// </summary>
        private void ChangeRole(string role)
        {
            // Pressing both function buttons together opens the role list.
            Screen.HandleBothFunctionButtonsPressed();
            var roles = (ListScreenModelBase)Screen;
            roles.SelectedIndex = roles.ItemTexts.IndexOf(role);
            roles.DefaultUserAction.Execute();
        }

        /// <summary>
        /// The user guides the arm in teaching mode to the position.
        /// </summary>
        private void GuideArmTo(Vector position)
        {
            // Lets the teach screen settle for 500 ms before the arm is moved.
            Pump(500);
            var controller = ((ApplicationScreenModelBase)Screen).Controller;
            // Moves the head of the controller's default robot arm to the position, under the
            // terminal's client id.
            controller.MachineServices.ExecutionService.MoveHeadToPosition(controller.ClientId, controller.DefaultRobotArmModel.GetRobotArm().GetReference(), position);
        }

        /// <summary>
        /// Runs each page's default action (check, next) until the workflow is left; returns the
        /// number of pages passed.
        /// </summary>
        private int WalkToEnd()
        {
            int pages = 0;
            // Stops at the first screen that is no workflow, or after 20 pages, so a workflow that
            // never ends cannot loop forever. Each page gets 500 ms from Execute plus another 1000
            // ms.
            while (Screen is WorkflowScreenModelBase && pages < 20)
            {
                Execute(Screen.DefaultUserAction);
                Pump(1000);
                pages++;
            }

            return pages;
        }

        private static IMachineDataService MachineData(ApplicationScreenModelBase screen)
        {
            return screen.Controller.MachineServices.DataService;
        }

        private static object MachineValue(ModuleScreenModel module, string parameterName)
        {
            // Reads the value from the machine object, not from the screen's parameter list.
            return MachineData(module).GetMachineObject(module.MachineObject.GetReference()).GetValue(parameterName);
        }
    }
}
