// Stand-in for Windows Explorer's part for ShellMethodPreview (007): the preview pane creates
// MethodPreviewHandler for the selected method file and shows its control; the Properties dialog
// creates MethodPropertySheet and shows its page. Usage: ExplorerHost.exe <method file>
using System;
using System.Linq;
using System.Windows.Forms;
using SharpShell.SharpPreviewHandler;
using SharpShell.SharpPropertySheet;
using ShellMethodPreview;

namespace ExplorerHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var file = System.IO.Path.GetFullPath(args[0]);

            // Preview pane.
            var pane = new Form { Text = "Preview pane", Width = 420, Height = 300 };
            pane.Show();
            IPreviewHandler handler = new MethodPreviewHandler();
            ((IInitializeWithFile)handler).Initialize(file, 0);
            handler.SetWindow(pane.Handle, pane.ClientRectangle);
            handler.DoPreview();
            Print(pane);

            // Properties dialog: one tab per page.
            var dialog = new Form { Text = "Properties", Width = 640, Height = 520 };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            dialog.Controls.Add(tabs);
            IShellPropSheetExt sheet = new MethodPropertySheet();
            ((IShellExtInit)sheet).Initialize(new[] { file });
            sheet.AddPages(page =>
            {
                var tab = new TabPage(page.PageTitle);
                page.Dock = DockStyle.Fill;
                tab.Controls.Add(page);
                tabs.TabPages.Add(tab);
            });
            dialog.Show();
            // The page's activation sizes it through user32 (GetParent, GetWindowRect), which only Windows has.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                foreach (TabPage tab in tabs.TabPages)
                {
                    sheet.SetActive((SharpPropertyPage)tab.Controls[0]);
                }
            }
            Print(dialog);

            Application.DoEvents();
            pane.Close();
            dialog.Close();
            return 0;
        }

        private static void Print(Form window)
        {
            Application.DoEvents();
            Console.WriteLine(window.Text + ":");
            foreach (var name in new[] { "lblMethodName", "lblDescription" })
            {
                foreach (var label in window.Controls.Find(name, true).OfType<Label>())
                {
                    Console.WriteLine("  {0}: {1}", name, label.Text);
                }
            }
        }
    }
}
