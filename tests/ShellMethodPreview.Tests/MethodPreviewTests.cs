/*
 * Exercises the method file's shell extensions through the interfaces the shell calls. The preview
 * handler and the property page both read the name and description of a method XML file into
 * labels. A sheet for two files offers no page, a file that is not a method yields an error text,
 * and Program.Main without a switch prints usage and returns 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpShell.SharpPreviewHandler;
using SharpShell.SharpPropertySheet;
using Xunit;

namespace ShellMethodPreview.Tests
{
    public class MethodPreviewTests : IDisposable
    {
        private readonly string mMethodFile = Path.GetTempFileName();

        public MethodPreviewTests()
        {
            File.WriteAllText(mMethodFile, "<Method><Name>Headspace 20 mL</Name><Description>Inject 1 mL of headspace.</Description></Method>");
        }

        public void Dispose()
        {
            File.Delete(mMethodFile);
        }

        private static string LabelText(Control control, string name)
        {
            // Searches nested controls too. Single throws unless exactly one control has the name,
            // so each lookup also checks that.
            return control.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void PreviewShowsNameAndDescription()
        {
            using (var pane = new Form())
            {
                IPreviewHandler handler = new MethodPreviewHandler();
                ((IInitializeWithFile)handler).Initialize(mMethodFile, 0);
                // The preview's controls are placed on this form, which is why the labels are
                // searched among its children.
                handler.SetWindow(pane.Handle, pane.ClientRectangle);
                handler.DoPreview();

                Assert.Equal("Headspace 20 mL", LabelText(pane, "lblMethodName"));
                Assert.Equal("Inject 1 mL of headspace.", LabelText(pane, "lblDescription"));
            }
        }

        [Fact]
        public void PropertyPageShowsGeneralMethodInformation()
        {
            IShellPropSheetExt sheet = new MethodPropertySheet();
            ((IShellExtInit)sheet).Initialize(new[] { mMethodFile });
            SharpPropertyPage page = null;
            // The callback receives each page the sheet adds; only the last one is kept.
            sheet.AddPages(somePage => page = somePage);

            Assert.Equal("Method Information", page.PageTitle);
            Assert.Equal("Headspace 20 mL", LabelText(page, "lblMethodName"));
            Assert.Equal("Inject 1 mL of headspace.", LabelText(page, "lblDescription"));
        }

        [Fact]
        public void PropertySheetIsOfferedForOneFileOnly()
        {
            IShellPropSheetExt sheet = new MethodPropertySheet();
            ((IShellExtInit)sheet).Initialize(new[] { mMethodFile, mMethodFile });
            int pages = 0;
            sheet.AddPages(somePage => pages++);

            Assert.Equal(0, pages);
        }

        [Fact]
        public void FileThatIsNoMethodIsReportedNotThrown()
        {
            File.WriteAllText(mMethodFile, "Vial;Volume");
            var control = new ChronosMethodPreviewControl();

            control.DoPreview(mMethodFile);

            Assert.StartsWith("Error while trying to read method information", LabelText(control, "lblDescription"));
        }

        [Fact]
        public void MainWithoutSwitchPrintsItsMessageAndReturnsOne()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Console.Out is restored in finally, so later tests do not write into this writer
            // even when the assertion fails.
            Console.SetOut(output);
            try
            {
                Assert.Equal(1, Program.Main(new string[0]));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Must be run with command line arguments /regserver or /unregserver", output.ToString());
        }
    }
}
