/*
 * Drives the local terminal application on the simulated machine through its screen models, as a
 * user would through the main menu. The tests import scripts from the UsbDisk folder, make methods
 * of them, edit parameters and run jobs. The nested LocalTerminal builds the terminal the way
 * Program does and clears the stored scripts, methods and jobs first, so every test starts with
 * empty storage. It installs a Windows Forms synchronization context so that posted work runs on
 * the test thread. Each step goes through Run or Back followed by Pump, and a timer answers modal
 * dialogs during the pump and records their text. Tests that need their own file write it into
 * UsbDisk and delete it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Local jobs, from the main menu of the terminal on the simulated machine: the script of
    /// the machine's USB disk (ScriptStorage/UsbDisk beside the program) is imported, a method is
    /// made of it and its parameters set, jobs are added and started.
    /// </summary>
    public class LocalJobsTests
    {
        [Fact]
        public void ImportScriptSetMethodParametersAndRunJobsToTheirEnd()
        {
            using (var terminal = new LocalTerminal())
            {
                // Expects a StandardInjection file to be present in the UsbDisk folder; the
                // finished dialog is answered and recorded while the import is pumped.
                terminal.ImportScript("StandardInjection");
                Assert.Contains(TerminalResources.InfoText_ImportScriptFinished, terminal.Dialogs);
                terminal.Back();
                // The script list holds only the import, because the constructor cleared the
                // Scripts folder.
                Assert.Equal(new[] { "StandardInjection" }, ((IListScreenModel)terminal.Screen).ItemTexts);

                // A new method of the script; its fill strokes set to 5 and saved.
                terminal.Back();
                terminal.Open(TerminalResources.MenuItem_Methods);
                // New Method lists the stored scripts, and entry 0 is the only one there.
                terminal.Run(terminal.Screen.UserActions.Single(action => action.Text == TerminalResources.MenuItem_NewMethod));
                ((IListScreenModel)terminal.Screen).SelectedIndex = 0;
                terminal.Run(terminal.Screen.DefaultUserAction);
                var methods = Assert.IsType<MethodListScreenModel>(terminal.Screen);
                methods.SelectedMethod = Assert.Single(methods.MethodList);
                terminal.Run(methods.DefaultUserAction);
                var parameters = Assert.IsAssignableFrom<ParameterEditScreenModelBase>(terminal.Screen);
                // The new method starts with the script's default of 3 fill strokes. The saved 5
                // is checked on the method in script storage, not on the screen.
                Assert.Equal(3, parameters.Parameters.Single(parameter => parameter.Name == "fillStrokes").Value);
                parameters.SaveChangedParameter("fillStrokes", 5);
                terminal.Run(parameters.DefaultUserAction);
                Assert.Equal(5, terminal.Controller.MachineServices.ScriptStorageService.GetMethod("StandardInjection").GetValue("fillStrokes"));

                // Two jobs of the method; all started, then the second alone, then from the first on.
                terminal.Back();
                terminal.Back();
                terminal.Open(TerminalResources.MenuItem_JobQueue);
                // Each pass opens New Job, picks the single method type and creates a job. Pump
                // lets the job list come back before the next pass, and the second job is given
                // the suffix " 2".
                for (int i = 0; i < 2; i++)
                {
                    terminal.Run(terminal.Screen.UserActions.Single(action => action.Text == TerminalResources.MenuItem_NewJob));
                    var methodTypes = Assert.IsType<MethodTypeListScreenModel>(terminal.Screen);
                    methodTypes.SelectedMethodType = methodTypes.MethodTypeList.Single();
                    methodTypes.CreateJob();
                    terminal.Pump();
                }
                var jobs = Assert.IsType<JobListScreenModel>(terminal.Screen);
                Assert.Equal(new[] { "StandardInjection", "StandardInjection 2" }, jobs.ItemTexts);

                var bothDone = new[] { "StandardInjection: Done (1/1)", "StandardInjection 2: Done (1/1)" };
                // StartJobs returns the execution lines once all of them read Done. Job 0 with the
                // empty-named start action runs both jobs, the start action on job 1 runs only the
                // second, and start-from on job 0 runs the first and all after it.
                Assert.Equal(bothDone, terminal.StartJobs(0, string.Format(TerminalResources.MenuItem_StartJob, string.Empty)));
                Assert.Equal(new[] { "StandardInjection 2: Done (1/1)" }, terminal.StartJobs(1, string.Format(TerminalResources.MenuItem_StartJob, "StandardInjection 2")));
                Assert.Equal(bothDone, terminal.StartJobs(0, string.Format(TerminalResources.MenuItem_StartFromJob, "StandardInjection")));
            }
        }

        /// <summary>
        /// The reference parameter of a method is chosen on its row as a number is edited
        /// (Enter, Up to step from none through Wash1 to Wash2, Enter), saved, and its job runs (its
        /// float parameter carried to the machine as a double).
        /// </summary>
        [Fact]
        public void AReferenceParameterIsChosenOnItsRowAndItsMethodRuns()
        {
            using (var terminal = new LocalTerminal())
            {
                // Writes a definition with an int, a float and a reference parameter whose single
                // option refers to the wash vial description. The finally block deletes the file
                // so that later imports do not list it.
                File.WriteAllText(Path.Combine(LocalTerminal.StorageDirectory, "UsbDisk", "WashAt.xml"), "<MethodDefinition xmlns=\"http://telbezo.ch/pal3/integration/v1/\"><Cycle name=\"WashAt\" version=\"1.0.0\" entryPoint=\"WashAt\"><MethodParameters>"
                    + "<IntParameterDescription name=\"washCycles\" defaultValue=\"2\" minValue=\"0\" maxValue=\"10\" hasBounds=\"true\" hasDefault=\"true\" />"
                    + "<FloatParameterDescription name=\"dilution\" defaultValue=\"1.5\" minValue=\"1\" maxValue=\"10\" hasBounds=\"true\" hasDefault=\"true\" />"
                    + "<ReferenceParameterDescription name=\"washTarget\"><Enumeration><Option name=\"Wash vials\"><Reference>description?name=WashVialDescription</Reference></Option></Enumeration></ReferenceParameterDescription>"
                    + "</MethodParameters><SampleParameters /><Script>module WashAt procedure WashAt(washCycles: Integer, dilution: Float, washTarget: WashVial) begin end end</Script></Cycle></MethodDefinition>");
                try
                {
                    terminal.ImportScript("WashAt");
                    terminal.Back();
                    terminal.Back();
                    terminal.Open(TerminalResources.MenuItem_Methods);
                    terminal.Run(terminal.Screen.UserActions.Single(action => action.Text == TerminalResources.MenuItem_NewMethod));
                    ((IListScreenModel)terminal.Screen).SelectedIndex = 0;
                    terminal.Run(terminal.Screen.DefaultUserAction);
                    var methods = Assert.IsType<MethodListScreenModel>(terminal.Screen);
                    methods.SelectedMethod = Assert.Single(methods.MethodList);
                    terminal.Run(methods.DefaultUserAction);

                    // The parameter rows are the single FormattedListView on the content control;
                    // the washTarget row is found by its parameter name.
                    var rows = ((Control)terminal.ContentControl).Controls.OfType<FormattedListView>().Single();
                    rows.SelectedIndex = rows.Items.ToList().FindIndex(row => ((IParameter)row.DataObject).Name == "washTarget");
                    foreach (var key in new[] { Keys.Return, Keys.Up, Keys.Up, Keys.Return })
                    {
                        // OnKeyDown is protected, so reflection invokes it to give each key to the
                        // list as a key press would.
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new KeyEventArgs(key) });
                    }
                    terminal.Run(terminal.Screen.DefaultUserAction);
                    // The null-conditional access makes a missing reference fail the comparison
                    // instead of throwing.
                    Assert.Equal("Wash2", ((MachineObjectReference)terminal.Controller.MachineServices.ScriptStorageService.GetMethod("WashAt").GetValue("washTarget"))?.ObjectName);

                    terminal.Back();
                    terminal.Back();
                    terminal.Open(TerminalResources.MenuItem_JobQueue);
                    terminal.Run(terminal.Screen.UserActions.Single(action => action.Text == TerminalResources.MenuItem_NewJob));
                    var methodTypes = Assert.IsType<MethodTypeListScreenModel>(terminal.Screen);
                    methodTypes.SelectedMethodType = methodTypes.MethodTypeList.Single();
                    methodTypes.CreateJob();
                    terminal.Pump();
                    // One job of the method, started with the empty-named start action, must end
                    // with a single Done line.
                    Assert.Equal(new[] { "WashAt: Done (1/1)" }, terminal.StartJobs(0, string.Format(TerminalResources.MenuItem_StartJob, string.Empty)));
                }
                finally
                {
                    File.Delete(Path.Combine(LocalTerminal.StorageDirectory, "UsbDisk", "WashAt.xml"));
                }
            }
        }

        /// <summary>
        /// A file on the USB disk that is no script definition, or whose script does not parse, is
        /// refused as an invalid script and not stored.
        /// </summary>
        [Theory]
        [InlineData("<Notes>no script</Notes>")]
        [InlineData("<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Notes\" version=\"1.0.0\" entryPoint=\"Notes\"><MethodParameters /><SampleParameters />"
            + "<Script>module Notes procedure Notes() var washCycles: Integer begin washCycles := ; end end</Script></Cycle>")]
        public void ImportOfAFileThatIsNoScriptOrDoesNotParseIsRefused(string file)
        {
            using (var terminal = new LocalTerminal())
            {
                // The first case has no cycle element at all. The second has a script whose
                // assignment has no right-hand side.
                File.WriteAllText(Path.Combine(LocalTerminal.StorageDirectory, "UsbDisk", "Notes.xml"), file);
                try
                {
                    terminal.ImportScript("Notes");

                    Assert.Contains(TerminalResources.DialogText_ImportScriptIsInvalid, terminal.Dialogs);
                    // Nothing is stored: storage was cleared by the constructor, so any script
                    // here would come from this import.
                    Assert.Empty(terminal.Controller.MachineServices.ScriptStorageService.GetAllStoredScriptNames());
                }
                finally
                {
                    File.Delete(Path.Combine(LocalTerminal.StorageDirectory, "UsbDisk", "Notes.xml"));
                }
            }
        }

        /// <summary>
        /// The terminal as Program starts it on the simulated machine with an empty script storage,
        /// a script run of 300 ms, and a user who answers every dialog with its default button. As
        /// in the program, work posted to the UI thread runs there (Windows Forms context).
        /// </summary>
        private sealed class LocalTerminal : IDisposable
        {
            /// <summary>
            /// Script storage folder beside the test binaries; files written to its UsbDisk
            /// subfolder are what ImportScript can pick.
            /// </summary>
            public static readonly string StorageDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScriptStorage");

            private readonly KeyPreviewForm form = new KeyPreviewForm();
            private readonly TerminalShell shell;
            private readonly TerminalApplication application;
            /// <summary>
            /// Windows Forms timer, so its ticks run on the UI thread only while Pump processes
            /// messages.
            /// </summary>
            private readonly System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
            /// <summary>
            /// The test thread's context, captured at construction and put back at the end of
            /// Dispose.
            /// </summary>
            private readonly SynchronizationContext testContext = SynchronizationContext.Current;

            public LocalTerminal()
            {
                // Removes stored scripts, methods, jobs and the queue file so that each terminal
                // starts empty; File.Delete does nothing when the file is missing.
                foreach (var folder in new[] { "Scripts", "Methods", "Jobs" }.Select(name => Path.Combine(StorageDirectory, name)).Where(Directory.Exists))
                {
                    Directory.Delete(folder, true);
                }
                File.Delete(Path.Combine(StorageDirectory, "JobQueue.txt"));
                // Set before the application is created, so the work it posts to the current
                // context runs here when Pump processes messages.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

                var host = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                shell = new TerminalShell(form, host);
                application = Program.CreateSimulatedTerminal(shell, new SplashScreen());
                application.Start();
                application.Show();
                ((ISimulationService)Controller.MachineServices.ControlService).ScriptExecutionSimulationTime = TimeSpan.FromMilliseconds(300);
                user.Tick += (sender, e) => AnswerDialogs();
                user.Start();
                // Lets the start-up screens settle before the test acts.
                Pump();
            }

            public List<string> Dialogs { get; } = new List<string>();

            public TerminalController Controller
            {
                // Read from the current screen model, so it follows whatever screen is shown.
                get { return (TerminalController)((AbstractScreenModel)Screen).Controller; }
            }

            public IScreenModel Screen
            {
                get { return shell.ContentControl.ScreenModel; }
            }

            public IScreenView ContentControl
            {
                get { return shell.ContentControl; }
            }

            /// <summary>
            /// Opens an entry of the main menu's local scripts.
            /// </summary>
            public void Open(string entry)
            {
                // Going home first lets Open work from any screen. The Local Scripts action
                // without a menu path is the top-level entry, not a same-named item inside a menu.
                Controller.ActivateHomeScreen();
                Run(Controller.CurrentScreen.UserActions.Single(action => action != null && action.Text == TerminalResources.MenuItem_LocalScripts && !(action.MenuPath ?? new string[0]).Any()));
                var menu = (IListScreenModel)Screen;
                menu.SelectedIndex = menu.ItemTexts.IndexOf(entry);
                Run(Screen.DefaultUserAction);
            }

            /// <summary>
            /// Imports the script of that name from the USB disk.
            /// </summary>
            public void ImportScript(string scriptName)
            {
                Open(TerminalResources.MenuItem_Scripts);
                Run(Screen.UserActions.Single(action => action.Text == TerminalResources.MenuItem_ImportScriptFile));
                var import = Assert.IsType<ImportScriptScreenModel>(Screen);
                import.ChangeSelection(import.ScriptInfos.Single(info => info.ScriptName == scriptName));
                Run(import.ImportScriptUserAction);
                // The import runs on while the screen shows it; Pump returns once IsImportRunning
                // is false, or after 20 s.
                Pump(() => !import.IsImportRunning);
            }

            public void Run(IUserAction action)
            {
                // A hidden or disabled action fails the test with its text instead of being
                // executed.
                Assert.True(action.IsAvailable && action.IsExecutable, action.Text + " is not offered");
                Controller.ExecuteUserAction(action);
                Pump();
            }

            public void Back()
            {
                ((AbstractScreenModel)Screen).HandleBackButtonPressed();
                Pump();
            }

            /// <summary>
            /// Starts jobs of the job list by the start action named, and follows the job execution
            /// screen to the end of the run; gives the screen's lines and goes back to the list.
            /// </summary>
            public string[] StartJobs(int selectedJob, string startAction)
            {
                ((IListScreenModel)Screen).SelectedIndex = selectedJob;
                // Start actions carry the job name in their text, so the caller passes the
                // formatted text to pick one.
                Run(Screen.UserActions.Single(action => action.Text == startAction));
                var execution = Assert.IsType<JobExecutionScreenModel>(Screen);
                // All alone would hold for an empty list, hence Any, which waits until at least
                // one line exists.
                Pump(() => execution.ItemTexts.Any() && execution.ItemTexts.All(line => line.Contains(": Done")));
                var lines = execution.ItemTexts.ToArray();
                Back();
                return lines;
            }

            /// <summary>
            /// Lets posted UI work run until the condition holds (or 20 s pass).
            /// </summary>
            public void Pump(Func<bool> until = null)
            {
                // The do-while processes messages at least once, even with no condition. A
                // condition that never holds returns after 20 s without failing, which leaves the
                // failure to the caller's assertions.
                var end = DateTime.Now.AddSeconds(20);
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(20);
                }
                while (until != null && !until() && DateTime.Now < end);
                // A last DoEvents handles what the step that met the condition posted.
                System.Windows.Forms.Application.DoEvents();
            }

            private void AnswerDialogs()
            {
                // Only modal forms with an accept button count. The list is copied first, because
                // clicking closes forms and so changes OpenForms.
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<Form>().Where(open => open.Modal && open.AcceptButton != null).ToList())
                {
                    // Keeps the label text after its first ": ", so "Title: Body" gives "Body"; a
                    // text without that separator is kept whole.
                    Dialogs.Add(dialog.Controls.OfType<Label>().Single().Text.Split(new[] { ": " }, 2, StringSplitOptions.None).Last());
                    dialog.AcceptButton.PerformClick();
                }
            }

            public void Dispose()
            {
                // The timer is stopped first, so no dialog is answered during shutdown.
                user.Dispose();
                application.Stop();
                application.Dispose();
                form.Dispose();
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
        }
    }
}
