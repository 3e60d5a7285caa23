/*
 * Drives the CSV import wizard from start to finish. Each test writes a method with the columns
 * Sample Name and Vial, and a CSV file, into a fresh temporary folder. It points the shared
 * Settings.Default at these files and starts the plug-in through PluginHost as a background task.
 * It then finds the wizard on the GUI thread, fills in or clicks its controls, and waits for the
 * task to end. Settings.Default is one object shared by all tests, so the constructor resets every
 * value a test may change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ChronosCSVImport.Properties;
using ChronosHostExample;
using JaldaVo.Chronos.Plugin;
using Xunit;

namespace ChronosCSVImport.Tests
{
    /// <summary>
    /// The wizard as the host example starts it, on a method with the columns Sample Name and Vial.
    /// One GUI thread serves all tests (Mono's WinForms posts to the first GUI thread only).
    /// </summary>
    public sealed class CSVWizardTests : IClassFixture<GuiHost>, IDisposable
    {
        /// <summary>
        /// xUnit builds the class once for each test, so every test gets its own random folder, and
        /// Dispose deletes it together with everything the wizard wrote.
        /// </summary>
        private readonly string mFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly PluginHost mHost = new PluginHost();
        private readonly GuiHost mGui;
        private readonly SampleList mList;
        private readonly List<string> mOutput = new List<string>();

        public CSVWizardTests(GuiHost gui)
        {
            mGui = gui;
            Helpers.Gui = mGui;
            Helpers.Debug = mGui;
            mList = new SampleList(mFolder, mFolder);
            File.WriteAllText(Path.Combine(mFolder, "method.cam"),
                "<Method><Name>M</Name><Columns><Column>Sample Name</Column><Column>Vial</Column></Columns></Method>");
            // There are three data lines after the header, and B has no second field, so B is the
            // incorrect line that the ignore and abort settings decide about.
            File.WriteAllText(Path.Combine(mFolder, "data.csv"), "Name;Vial\nA;1\nB\nC;3\n");
            Settings settings = Settings.Default;
            settings.SettingsUpgraded = true;
            settings.Method = Path.Combine(mFolder, "method.cam");
            settings.CSVFile = Path.Combine(mFolder, "data.csv");
            settings.SamplesToImport = 0;
            settings.SaveToSampleList = true;
            settings.SampleListFile = Path.Combine(mFolder, "list.csl");
        }

        /// <summary>
        /// Maps CSV column 1 to Sample Name and column 2 to the given name, with ';' as the
        /// separator and a header row; a name the method lacks makes the mapping miss a method
        /// column.
        /// </summary>
        private string Template(string secondColumn)
        {
            string template = Path.Combine(mFolder, "template.ccm");
            File.WriteAllText(template, "<CSVColumnMapping><CSVseparator>;</CSVseparator><StartingRow>1</StartingRow><HasHeaderRow>True</HasHeaderRow>"
                + "<Columns><column use=\"True\" name=\"Sample Name\" no=\"1\" /><column use=\"True\" name=\"" + secondColumn + "\" no=\"2\" /></Columns></CSVColumnMapping>");
            return template;
        }

        /// <summary>
        /// The ignore and abort settings are always set opposite to each other. The returned task
        /// is what the tests wait on after their last click.
        /// </summary>
        private Task StartWizard(string template, bool ignoreIncorrectLines)
        {
            Settings.Default.Template = template;
            Settings.Default.ShowError = false;
            Settings.Default.IgnoreIncorrectLines = ignoreIncorrectLines;
            Settings.Default.AbortWhenIncorrectLine = !ignoreIncorrectLines;
            var wizard = (IWorkWithSampleLists)mHost.Create(typeof(CSVWizard), mOutput.Add);
            return mHost.RunSampleListPlugin(wizard, mList, mOutput.Add);
        }

        /// <summary>Waits for the GUI thread to show a form of the given type and returns it.</summary>
        private Form WaitForForm(Func<Form, bool> match)
        {
            // Polls every 100 ms for up to 20 seconds. Each look at Application.OpenForms runs on
            // the GUI thread, and a form that exists but is not yet visible is skipped.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Form form = OnGui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)));
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no such form shown");
        }

        /// <summary>
        /// Blocks until the GUI thread returns the result, so the function must not open a modal
        /// box, which would hold back the result until the box closed.
        /// </summary>
        private T OnGui<T>(Func<T> action) => mGui.GuiTaskFactory.StartNew(action).Result;

        /// <summary>Clicks without waiting: a click may open a modal box.</summary>
        private void Click(Form form, string button) => mGui.GuiTaskFactory.StartNew(() => ((Button)form.Controls[button]).PerformClick());

        [Theory]
        [InlineData(true, new[] { "A", "C" })]
        [InlineData(false, new[] { "A" })]
        public void ImportsCsvIntoSampleListAndSavesItUnderTheTypedName(bool ignoreIncorrectLines, string[] imported)
        {
            // The first run: no sample-list name saved yet; the user types one into the wizard.
            Settings.Default.SampleListFile = "";
            string typed = Path.Combine(mFolder, "typed.csl");
            Task job = StartWizard(Template("Vial"), ignoreIncorrectLines);
            Form wizard = WaitForForm(f => f is CSVImportWizardForm);
            // The assignment is an expression that yields a string, which lets it pass as the Func
            // that OnGui needs.
            OnGui(() => wizard.Controls["txSampleListFile"].Text = typed);
            Click(wizard, "btnImport");

            Assert.True(job.Wait(TimeSpan.FromSeconds(20)));
            // With ignore, A and C are imported and B is skipped; with abort, the import stops at
            // B and keeps only A. In both cases A's Vial is 1, so CSV column 2 reached the Vial
            // cell.
            Assert.Equal(imported, mList.Lines.Select(l => l.Cells["Sample Name"].Value));
            Assert.Equal("1", mList.Lines.First().Cells["Vial"].Value);
            Assert.True(File.Exists(typed));
        }

        [Fact]
        public void UncheckingUseAllSamplesImportsOnlyTheShownCount()
        {
            Task job = StartWizard(Template("Vial"), true);
            Form wizard = WaitForForm(f => f is CSVImportWizardForm);
            // The spinner keeps the value it shows (1).
            OnGui(() => ((CheckBox)wizard.Controls["ckUseAllSamples"]).Checked = false);
            Click(wizard, "btnImport");

            Assert.True(job.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal(new[] { "A" }, mList.Lines.Select(l => l.Cells["Sample Name"].Value));
        }

        [Fact]
        public void TemplateLackingAMethodColumnIsRefused()
        {
            // Volume is not a method column, so the mapping lacks Vial and the import is refused.
            Task job = StartWizard(Template("Volume"), true);
            Form wizard = WaitForForm(f => f is CSVImportWizardForm);
            Click(wizard, "btnImport");

            Form refusal = WaitForForm(f => f.Text == "Template mismatch");
            // The 0 only gives OnGui a result to return.
            OnGui(() => { refusal.Close(); return 0; });
            Click(wizard, "btnCancel");
            Assert.True(job.Wait(TimeSpan.FromSeconds(20)));
            // The sample-list file set in the constructor is never written when the wizard is
            // cancelled after the refusal.
            Assert.False(File.Exists(Settings.Default.SampleListFile));
        }

        public void Dispose()
        {
            Directory.Delete(mFolder, true);
        }
    }
}
