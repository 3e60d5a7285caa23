using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// An abstract View for screens showing list contents
    /// </summary>
    public abstract class ReadOnlyListViewerView : ApplicationScreenViewBase
    {
        #region constants

        private const int LBL_MIN_HEIGHT = 16; // height of the info label

        #endregion

        #region member

        private IContainer components;
        private FormattedListView entries;
        /// <summary>
        /// Label of entry
        /// </summary>
        protected Label labelInfoText;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadOnlyListViewerView()
        {
            this.InitializeComponent();

            this.SuspendLayout();
            this.labelInfoText = new Label() { Dock = DockStyle.Top };
            this.Controls.Add(this.labelInfoText);
            Size size = this.labelInfoText.Size;
            // Keeps the docked width but forces the height to LBL_MIN_HEIGHT, which is 16.
            this.labelInfoText.Size = new System.Drawing.Size(size.Width, LBL_MIN_HEIGHT);
            this.ResumeLayout();

            UseScreenControlNavigation = false;

            entries.Font = DefaultFontRegular;

            // Must follow adding the info label, because the list is placed below the label's
            // Bottom.
            LayoutScreen();
        }

        /// <summary>
        /// Gets the entry list
        /// </summary>
        protected FormattedListView EntryList
        {
            get { return entries; }
        }

        private void LayoutScreen()
        {
            // make the entries list as big as possible but with a height an integer number of items
            EntryList.Location = new System.Drawing.Point(0, this.labelInfoText.Bottom + 1);
            Size entriesSize = EntryList.Size;
            // Example: with label Bottom 16 and view Bottom 240, entriesHeight is 222. With an
            // inner height of 220 and ItemHeight 24, nine items fit and the residual is 2, giving
            // a new height of 9*24+2 = 218.
            int entriesHeight = this.Bottom - this.labelInfoText.Bottom - 2;
            EntryList.Size = new System.Drawing.Size(entriesSize.Width, entriesHeight);
            // calculate residuals of height of listbox (how many items will fit (how much space will be left over))
            int innerHeight = EntryList.ContentRectangle.Height;
            int entriesVisible = innerHeight / EntryList.ItemHeight;
            int residualHeight = entriesHeight - innerHeight;
            // The border residual is at least 2 pixels.
            residualHeight = residualHeight > 2 ? residualHeight : 2;
            // set new height so that it will fit an integer # of times in the screen
            int newEntriesHeight = entriesVisible * EntryList.ItemHeight + residualHeight;
            EntryList.Size = new System.Drawing.Size(entriesSize.Width, newEntriesHeight);

            EntryList.ResumeUpdates(true);
        }

        /// <summary>
        /// Refreshes the drawn list
        /// </summary>
        protected virtual void RefreshList()
        {
            // The selection is restored by caption, matching the first item with that caption. If
            // the caption is gone the first item is selected, an empty list gets -1, and no
            // previous selection also selects the first item.
            string selectedCaption = entries.SelectedItem != null ? entries.SelectedItem.Caption : null;

            // Updates are suspended so that clearing and repopulating redraw only once, at
            // ResumeUpdates.
            entries.SuspendUpdates();
            entries.Clear();
            Populate();

            if (selectedCaption != null)
            {
                int index = 0;
                bool found = false;
                foreach (FormattedListViewItem item in entries.Items)
                {
                    if (item.Caption == selectedCaption)
                    {
                        found = true;
                        break;
                    }
                    index++;
                }
                if (entries.Count > 0)
                {
                    entries.SelectedIndex = found ? index : 0;
                }
                else
                {
                    entries.SelectedIndex = -1;
                }
            }
            else if (entries.Count > 0)
            {
                entries.SelectedIndex = 0;
            }

            entries.ResumeUpdates(true);
        }

        /// <summary>
        /// In a derived class this method will populate the entry list
        /// </summary>
        protected abstract void Populate();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.entries = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.SuspendLayout();
            // 
            // entries
            // 
            this.entries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.entries.BackColor = System.Drawing.SystemColors.Window;
            this.entries.DrawGrid = true;
            this.entries.ItemHeight = 24;
            this.entries.Location = new System.Drawing.Point(0, 45);
            this.entries.Name = "entries";
            this.entries.SelectedColor = System.Drawing.Color.LightBlue;
            this.entries.SelectedIndex = -1;
            this.entries.ShowBottomSeparator = false;
            this.entries.ShowTopSeparator = true;
            this.entries.Size = new System.Drawing.Size(240, 176);
            this.entries.TabIndex = 2;
            this.entries.Text = "Entries";
            this.entries.TextMargin = 5;
            // 
            // ReadOnlyListViewerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.entries);
            this.Name = " ReadOnlyListViewerView";
            this.ResumeLayout(false);

        }
    }
}
