/*
 * Shows the screen model's renameable machine objects as an editable list and passes clicked items
 * back to the model for renaming. The model is reached by casting ScreenModel. When it raises
 * "RenameableListChanged", the list is cleared and rebuilt from RenameableMachineObjects.
 * "InfoText" refreshes the header label. Each list item carries its machine object in DataObject,
 * so the click handler can hand that object straight back to the model.
 */
using System;
using System.ComponentModel;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// POD of the rename machine object wizard screen.
    /// </summary>
    public partial class RenameMachineObjectWithChildrenWizardScreenView : ApplicationScreenViewBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
		public RenameMachineObjectWithChildrenWizardScreenView()
        {
            InitializeComponent();
            this.UseScreenControlNavigation = false;
            // These assignments replace the designer-set fonts, so they must follow
            // InitializeComponent, which creates the controls.
            this.infoTextLabel.Font = DefaultFontRegular;  //italics look bad 
            this._renameObjectList.Font = DefaultFontRegular;  //italics look bad 
            this.label1.Font = DefaultFontRegular;  //italics look bad 
            this.infoTextLabel.UseCompatibleTextRendering = true;
            this.label1.UseCompatibleTextRendering = true;
        }

        #endregion

        #region List handling

        public void CreateRenameableList()
        {
            if (RenameMachineObjectWithChildrenWizardScreenModel != null)
            {
                foreach (IMachineObjectData machineObject in RenameMachineObjectWithChildrenWizardScreenModel.RenameableMachineObjects)
                {
                    // When the description gives no display name (null), the caption falls back to
                    // DescriptionName passed through FormattingHelper.RemoveDescriptionString.
                    string moduleDisplayname = machineObject.MachineObjectDescription.GetDisplayName() ?? FormattingHelper.RemoveDescriptionString(machineObject.DescriptionName);
                    var newTextItem = new Telbezo.Palplus.LocalTerminal.CustomControls.TextListViewItem
                    {
                        DataObject = machineObject,
                        Caption = moduleDisplayname,
                        Value = machineObject.Name,
                        IsReadOnly = false
                    };
                    // IsReadOnly is set to false just above, so every item currently gets the
                    // click handler.
                    if (!newTextItem.IsReadOnly)
                    {
                        newTextItem.Click += HandleStringParameterEdited;
                    }
                    this._renameObjectList.AddItem(newTextItem);
                }
            }
        }

		private void HandleStringParameterEdited(object sender, EventArgs e)
		{
			// Senders that are not TextListViewItem are ignored. For the rest, DataObject holds
			// the machine object stored when the list was built.
			var list = sender as TextListViewItem;
			if (list == null)
			{
				return;
			}

			this.RenameMachineObjectWithChildrenWizardScreenModel.RenameMachineObject(list.DataObject);
		}
		
		#endregion

		#region Convenience Elements

		public RenameMachineObjectWithChildrenWizardScreenModel RenameMachineObjectWithChildrenWizardScreenModel
        {
			// Yields null when ScreenModel is a different type, which is why CreateRenameableList
			// checks for null.
			get { return ScreenModel as RenameMachineObjectWithChildrenWizardScreenModel; }
        }

        #endregion

        #region POD Event Handling

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			if (e.PropertyName.Equals("InfoText"))
			{
				this.infoTextLabel.Text = RenameMachineObjectWithChildrenWizardScreenModel.InfoText;
            }
            else if (e.PropertyName.Equals("RenameableListChanged"))
            {
                // Redraws are suspended while the list is cleared and refilled. The selection is
                // reset to the first row before ResumeUpdates(true) repaints.
                this._renameObjectList.SuspendUpdates();
                this._renameObjectList.Clear();
                CreateRenameableList();
                this._renameObjectList.SelectedIndex = 0;

                this._renameObjectList.ResumeUpdates(true);
            }
        }

        #endregion
    }
}
