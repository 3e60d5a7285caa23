/*
 * Shows a method file's name and description in two word-wrapped labels and sizes each label to
 * fit its text. DoPreview parses the file as XML, fills the labels from the root's Name and
 * Description elements or from localized fallback and error texts, then calls DoResize on both.
 * Later label Resize events reach the same DoResize, guarded by mGrowing. The static GetParent and
 * GetSizeFromHandle helpers serve MethodPropertyPage, which uses them to match its size to an
 * enclosing window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IronAHK.Rusty;
using ShellMethodPreview.Properties;

namespace ShellMethodPreview
{
    /// <summary>
    /// The GeneralMethodInfoControl is a Windows control which displays the name and description of Chronos method files.
    /// </summary>
    public class GeneralMethodInfoControl : UserControl
    {
        /// <summary>
        /// Set while DoResize changes a label's height, so the Resize event that the change raises
        /// returns at once instead of recursing.
        /// </summary>
        private bool mGrowing;


        public GeneralMethodInfoControl()
        {
            InitializeComponent();
        }

        public void DoPreview(String selectedFilePath)
        {
            try
            {
                // A missing file or malformed XML throws and lands in the catch below, which
                // leaves the name label's existing text unchanged.
                var methodDocument = System.Xml.Linq.XDocument.Load(selectedFilePath);
                var nameElement = methodDocument.Root?.Element("Name");
                var descriptionElement = methodDocument.Root?.Element("Description");

                // A missing element and an empty one are treated alike: both show the localized
                // "not set" text.
                if (!string.IsNullOrEmpty(nameElement?.Value))
                {
                    lblMethodName.Text = nameElement.Value;
                }
                else
                {
                    lblMethodName.Text = LocalizeShellMethodPreview.ChronosMethodPreviewControl_DoPreview__method_name_not_set_;
                }

                if (!string.IsNullOrEmpty(descriptionElement?.Value))
                {
                    lblDescription.Text = descriptionElement.Value;
                }
                else
                {
                    lblDescription.Text = LocalizeShellMethodPreview.ChronosMethodPreviewControl_DoPreview__method_description_not_set_;
                }
            }
            catch (Exception ex)
            {
                lblDescription.Text = string.Format(LocalizeShellMethodPreview.ChronosMethodPreviewControl_DoPreview_Error_while_trying_to_read_method_information___0_,
                    ex.Message);
            }

            // Both labels are re-measured because their new text may need more or fewer wrapped
            // lines.
            DoResize(lblMethodName);
            DoResize(lblDescription);
        }

        [DllImport("User32", EntryPoint = "GetParent")]
        internal static extern IntPtr GetParent(IntPtr handle);

        private void label_Resize(object sender, EventArgs e)
        {
            DoResize(sender);
        }

        /// <summary>
        /// Sets the label's height to its wrapped text height plus vertical padding plus one extra
        /// line. Example: with a line spacing of 2355 design units, an em height of 2048 and a font
        /// size of 12, the extra term is 2355 * 12 / 2048 = 13.8, truncated to 13.
        /// </summary>
        private void DoResize(object sender)
        {
            Label label = sender as Label;
            if (mGrowing || label == null) return;

            try
            {
                mGrowing = true;
                // Width is fixed to the label's inner width and height is left unbounded, so
                // MeasureText wraps only at that width and returns the full height the text needs.
                Size maxSize = new Size(label.Width - label.Padding.Horizontal, int.MaxValue);
                maxSize = TextRenderer.MeasureText(label.Text, label.Font, maxSize,
                                TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.LeftAndRightPadding);
                var fontFamily = label.Font.FontFamily;
                label.Height = maxSize.Height + label.Padding.Vertical + (int)(fontFamily.GetLineSpacing(label.Font.Style) * label.Font.Size / fontFamily.GetEmHeight(label.Font.Style));
            }
            finally
            {
                mGrowing = false;
            }
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMethodInfoControl));
            this.tabLayoutRoot = new System.Windows.Forms.TableLayoutPanel();
            this.lblNameLabel = new System.Windows.Forms.Label();
            this.lblDescLabel = new System.Windows.Forms.Label();
            this.lblMethodName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tabLayoutRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLayoutRoot
            // 
            this.tabLayoutRoot.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tabLayoutRoot, "tabLayoutRoot");
            this.tabLayoutRoot.Controls.Add(this.lblNameLabel, 0, 0);
            this.tabLayoutRoot.Controls.Add(this.lblDescLabel, 0, 2);
            this.tabLayoutRoot.Controls.Add(this.lblMethodName, 0, 1);
            this.tabLayoutRoot.Controls.Add(this.lblDescription, 0, 3);
            this.tabLayoutRoot.Name = "tabLayoutRoot";
            // 
            // lblNameLabel
            // 
            resources.ApplyResources(this.lblNameLabel, "lblNameLabel");
            this.lblNameLabel.Name = "lblNameLabel";
            // 
            // lblDescLabel
            // 
            resources.ApplyResources(this.lblDescLabel, "lblDescLabel");
            this.lblDescLabel.Name = "lblDescLabel";
            // 
            // lblMethodName
            // 
            this.lblMethodName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblMethodName, "lblMethodName");
            this.lblMethodName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMethodName.Name = "lblMethodName";
            this.lblMethodName.Resize += new System.EventHandler(this.label_Resize);
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Resize += new System.EventHandler(this.label_Resize);
            // 
            // GeneralMethodInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabLayoutRoot);
            this.Name = "GeneralMethodInfoControl";
            this.tabLayoutRoot.ResumeLayout(false);
            this.tabLayoutRoot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region ShellPreviewHost Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tabLayoutRoot;
        private System.Windows.Forms.Label lblNameLabel;
        private System.Windows.Forms.Label lblDescLabel;
        private System.Windows.Forms.Label lblMethodName;
        private System.Windows.Forms.Label lblDescription;

        internal static System.Drawing.Size GetSizeFromHandle(IntPtr parentHandle)
        {
            System.Drawing.Size result = new System.Drawing.Size();
            var rect = new WindowsAPI.RECT();
            WindowsAPI.GetWindowRect(parentHandle, out rect);
            // One is added to each span, so a rectangle from Left 10 to Right 410 gives a width of
            // 401.
            result.Width = (rect.Right - rect.Left) + 1;
            result.Height = (rect.Bottom - rect.Top) + 1;
            return result;
        }
        #endregion
    }
}
