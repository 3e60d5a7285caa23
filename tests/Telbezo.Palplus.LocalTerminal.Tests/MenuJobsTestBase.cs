/*
 * Base for terminal tests that reach screens through the texts of menu actions. The constructor
 * builds and shows the simulated terminal in a hosted panel, and Dispose stops and disposes it.
 * Run picks an action by text from the default and menu actions, Select walks a list to the wanted
 * entry, and OpenModule combines them. After each action Pump processes messages for a fixed 1.5
 * s. During that time a 100 ms timer clicks the accept button of every visible DialogForm and
 * records its labels in dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// The terminal on the simulated machine, driven from its menus as a user does: Setup,
    /// Modules, a category, a module (and its children), then the module's option, then the
    /// workflow's pages. Message dialogs are answered with their default button and recorded.
    /// </summary>
    public abstract class MenuJobsTestBase : IDisposable
    {
        protected readonly KeyPreviewForm form = new KeyPreviewForm();
        protected readonly List<string> dialogs = new List<string>();
        private readonly TerminalShell shell;
        private readonly TerminalApplication application;
        /// <summary>
        /// Windows Forms timer, so its ticks happen on the UI thread while Pump calls DoEvents.
        /// </summary>
        private readonly Timer dialogAnswerer = new Timer { Interval = 100 };

        protected MenuJobsTestBase()
        {
            var host = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(host);
            shell = new TerminalShell(form, host);
            application = Program.CreateSimulatedTerminal(shell, new SplashScreen());
            application.Start();
            form.Show();
            application.Show();
            application.Activate();
            dialogAnswerer.Tick += (sender, e) => AnswerDialogs();
            dialogAnswerer.Start();
        }

        public void Dispose()
        {
            dialogAnswerer.Dispose();
            application.Stop();
            application.Dispose();
            form.Dispose();
        }

        protected AbstractScreenModel Screen
        {
            get { return (AbstractScreenModel)shell.ContentControl.ScreenModel; }
        }

        protected TerminalController Controller
        {
            get { return (TerminalController)Screen.Controller; }
        }

        protected IMachineDataService Data
        {
            get { return Controller.MachineServices.DataService; }
        }

        protected T ScreenOf<T>() where T : class
        {
            // The failure message names the shown screen and the dialogs recorded so far.
            Assert.True(Screen is T, Screen.GetType().Name + " is shown, not " + typeof(T).Name + "; dialogs: " + string.Join(" | ", dialogs));
            return (T)(object)Screen;
        }

        /// <summary>
        /// Setup, Modules, the module's category, the module, then its children one after another.
        /// </summary>
        protected void OpenModule(string module, params string[] children)
        {
            Run(TerminalResources.MenuItem_Modules);
            var categories = ScreenOf<ModuleCategoryListScreenModel>();
            // The category is read from the machine data for that name; Single requires exactly
            // one object with it.
            string category = Data.GetMachineObjectByName(module).Single().MachineObjectDescription.Category;
            Select(categories, () => categories.SelectedCategory == category);
            var modules = ScreenOf<ModuleListScreenModel>();
            Select(modules, () => modules.SelectedModule != null && modules.SelectedModule.Name == module);
            foreach (var child in children)
            {
                var screen = ScreenOf<ModuleScreenModel>();
                screen.ShowChild(screen.Children.Single(reference => reference.ObjectName == child));
                Pump();
            }

            // Ends on the last child opened, or on the module itself when no child is given.
            Assert.Equal(children.Length == 0 ? module : children.Last(), ScreenOf<ModuleScreenModel>().MachineObject.Name);
        }

        protected void Select(ListScreenModelBase list, Func<bool> isWanted)
        {
            // Sets each index in turn and stops at the first where isWanted holds; First throws
            // when none does. A match at index 2 leaves SelectedIndex at 2 before Select runs.
            list.SelectedIndex = Enumerable.Range(0, list.ItemTexts.Count).First(index =>
            {
                list.SelectedIndex = index;
                return isWanted();
            });
            Run(TerminalResources.MenuItem_Select);
        }

        /// <summary>
        /// Runs the screen's action of that text (its default action or a menu entry) as the menu
        /// does, then lets the screen follow the activities it started.
        /// </summary>
        protected void Run(string text)
        {
            var screen = Screen;
            // The default action comes first, so it wins over a menu entry with the same text;
            // null and unavailable actions are dropped.
            var actions = new[] { screen.DefaultUserAction }.Concat(screen.UserActions).Where(candidate => candidate != null && candidate.IsAvailable).ToList();
            var action = actions.FirstOrDefault(candidate => candidate.Text == text);
            // On failure the message lists the texts of all available actions.
            Assert.True(action != null && action.IsExecutable, text + " is not executable on " + screen.GetType().Name + ": " + string.Join(", ", actions.Select(candidate => candidate.Text)));
            Controller.ExecuteUserAction(action);
            Pump();
        }

        protected static void Pump()
        {
            // Always waits the full 1.5 s; no condition ends it early.
            var end = DateTime.Now.AddMilliseconds(1500);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private void AnswerDialogs()
        {
            // Only visible forms of type DialogForm are answered, and the list is copied before
            // clicking changes OpenForms.
            foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToList())
            {
                dialogs.Add(string.Join(" ", dialog.Controls.OfType<Label>().Select(label => label.Text)));
                ((Button)dialog.AcceptButton).PerformClick();
            }
        }
    }
}
