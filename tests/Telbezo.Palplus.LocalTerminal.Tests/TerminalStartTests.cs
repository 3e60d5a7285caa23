/*
 * Starts the terminal on a simulated machine the way Program does, with the shell placed in a form
 * on a panel that fills it. The test then checks that the screen shown first is the main screen
 * model, that its status text includes the main-screen status resource and that it offers at least
 * one available user action.
 */
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    public class TerminalStartTests
    {
        /// <summary>
        /// The terminal starts on the simulated machine as Program starts it; the home screen
        /// shows the machine's arm and offers the main menu.
        /// </summary>
        [Fact]
        public void StartsOnTheSimulatedMachineWithTheHomeScreen()
        {
            using (var form = new KeyPreviewForm())
            {
                var host = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                // The shell draws screens into the host panel, and the form receives the keys.
                var shell = new TerminalShell(form, host);
                var application = Program.CreateSimulatedTerminal(shell, new SplashScreen());
                application.Start();
                // Stop and Dispose run in finally, so a failed assertion still shuts the started
                // application down.
                try
                {
                    application.Show();

                    // IsType fails if any other screen is showing, for example the splash screen,
                    // and it returns the model typed for the checks that follow.
                    var home = Assert.IsType<MainScreenModel>(shell.ContentControl.ScreenModel);
                    Assert.Contains(TerminalResources.StatusText_MainScreenRTC, home.StatusText);
                    Assert.Contains(home.UserActions, action => action.IsAvailable);
                }
                finally
                {
                    application.Stop();
                    application.Dispose();
                }
            }
        }
    }
}
