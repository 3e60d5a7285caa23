/*
 * Hosts a GeneralMethodInfoControl as a shell property page. Once the sheet is initialised, it
 * previews the first selected path, and each time the page becomes active, CheckSize stretches the
 * page and its content to fill the enclosing property page window.
 */
using System.Linq;
using System.Windows.Forms;
using IronAHK.Rusty;
using SharpShell.SharpPropertySheet;
using ShellMethodPreview.Properties;
// ReSharper disable ConditionIsAlwaysTrueOrFalse

namespace ShellMethodPreview
{
    public class MethodPropertyPage : SharpPropertyPage
    {
        public MethodPropertyPage()
        {
            InitializeComponent();
            PageTitle = LocalizeShellMethodPreview.MethodPropertyPage_MethodPropertyPage_Method_Information;
        }

        protected override void OnPropertyPageInitialised(SharpPropertySheet parent)
        {
            base.OnPropertyPageInitialised(parent);
            LoadForFile(parent.SelectedItemPaths.FirstOrDefault());
        }

        protected override void OnPropertyPageSetActive()
        {
            base.OnPropertyPageSetActive();
            CheckSize();
        }

        public void LoadForFile(string someFile)
        {
            mContent.DoPreview(someFile);
        }
        private void InitializeComponent()
        {
            mContent = new GeneralMethodInfoControl();
            this.SuspendLayout();
            // 
            // mContent
            // 
            this.mContent.AutoSize = true;
            this.mContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContent.Location = new System.Drawing.Point(0, 0);
            this.mContent.Margin = new System.Windows.Forms.Padding(4);
            this.mContent.Name = "mContent";
            this.mContent.Size = new System.Drawing.Size(614, 462);
            this.mContent.TabIndex = 0;
            // 
            // MethodPropertyPage
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.mContent);
            this.Name = "MethodPropertyPage";
            this.Size = new System.Drawing.Size(614, 462);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private GeneralMethodInfoControl mContent;

        /// <summary>
        /// Walks up the window parents from this page's own handle until one titled Property Page
        /// is found or the chain ends at zero; if none matches, the sizes stay as they are.
        /// </summary>
        internal void CheckSize()
        {
            var windowHandle = Handle;

            do
            {
                windowHandle = GeneralMethodInfoControl.GetParent(windowHandle);
            } while (windowHandle != System.IntPtr.Zero && WindowsAPI.GetWindowText(windowHandle) != "Property Page");
            if (windowHandle != System.IntPtr.Zero)
            {
                Size = GeneralMethodInfoControl.GetSizeFromHandle(windowHandle);
                mContent.Size = ClientSize;
            }
        }
    }
}
