/*
 * Renders the import screen: a list of the model's script entries shown as check-mark items, plus
 * an instruction label. It reacts to the model's change notifications, updating the label on
 * instruction changes and rebuilding the whole list on script-list changes. Item clicks are
 * forwarded to the model's ChangeSelection, and the item's image is then set from the entry's
 * resulting selection state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Resources;
using NLog;
using Image = System.Drawing.Image;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public partial class ImportScriptScreenView : ApplicationScreenViewBase
    {
        #region fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ImportScriptScreenView).FullName);
        private readonly System.Drawing.Image checkedImage;
        private readonly System.Drawing.Image uncheckedImage;
        private int oldSelectedIndex = -1;
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        #endregion fields

        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportScriptScreenView" /> class.
        /// </summary>
        public ImportScriptScreenView()
        {
            this.InitializeComponent();
            UseScreenControlNavigation = false;
            this.importScriptList.CaptionFont = SmallDefaultFontBold;
            this.label1.Font = DefaultFontRegular;
            this.instructionInfolabel.Font = DefaultFontRegular;
            this.instructionInfolabel.UseCompatibleTextRendering = true;
            this.label1.UseCompatibleTextRendering = true;

            // Loaded once here and shared by every list item.
            checkedImage = TerminalImages.CheckMarkChecked;
            uncheckedImage = TerminalImages.CheckMarkUnchecked;
        }

        #endregion ctors

        #region properties
        public ImportScriptScreenModel ImportScriptScreenModel
        {
            get
            {
                // Null if the attached model is of another type.
                return this.ScreenModel as ImportScriptScreenModel;
            }
        }
        #endregion properties

        #region ScreenModel properties changed handler
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched against the model's public constants, so the two must
            // stay equal to the names the model raises.
            if (e.PropertyName.Equals(ImportScriptScreenModel.IntstructionInfoChanged))
            {
                instructionInfolabel.SuspendLayout();
                this.instructionInfolabel.Text = this.ImportScriptScreenModel.InstructionText;
                instructionInfolabel.ResumeLayout(true); 
            }
            else if (e.PropertyName.Equals(ImportScriptScreenModel.ScriptInfoChanged))
            {
                // Every list change rebuilds all items from scratch.
                this.CreateScriptFileList();
            }
        }
        #endregion ScreenModel properties changed handler
        #region eventhandling

        private void CreateScriptFileList()
        {
            // get selected item
            this.oldSelectedIndex = this.importScriptList.SelectedIndex;
            // create new list
            this.importScriptList.SuspendUpdates();
            this.importScriptList.Clear();
            foreach (var scriptInfo in this.ImportScriptScreenModel.ScriptInfos)
            {
                var listItem = new ButtonListViewItem();
                listItem.Caption = scriptInfo.ScriptName;
                listItem.DataObject = scriptInfo;
                // Entries whose names already exist in storage are shown read-only.
                listItem.IsReadOnly = scriptInfo.IsNameExisting;
                listItem.Click += this.HandleItemClicked;
                // Each rebuilt item shows the unchecked image in both its normal and selected
                // state.
                listItem.Image = this.uncheckedImage;
                listItem.SelectedImage = this.uncheckedImage;
                this.importScriptList.AddItem(listItem);
            }
            this.importScriptList.ResumeUpdates(true);
        }

        private void HandleItemClicked(object sender, EventArgs e)
        {
            var sentItem = sender as ButtonListViewItem;
            if (null != sentItem)
            {
                var scriptInfo = sentItem.DataObject as ScriptInfo;
                if (null != scriptInfo)
                {
                    // ChangeSelection may refuse the toggle with a dialog, so the image is taken
                    // from IsSelected after the call instead of simply being flipped.
                    this.ImportScriptScreenModel.ChangeSelection(scriptInfo);
                    this.importScriptList.SuspendUpdates();
                    sentItem.Image = (scriptInfo.IsSelected) ? this.checkedImage : this.uncheckedImage;
                    sentItem.SelectedImage = (scriptInfo.IsSelected) ? this.checkedImage : this.uncheckedImage;
                    this.importScriptList.ResumeUpdates(true);
                }
            }
        }
        #endregion eventhandling
    }
}
