/*
 * Shows the logbook model's action list as button items, passing the focused item's action to the
 * model and opening details when an item is clicked. When the model raises an ActionList change
 * the list is rebuilt from scratch, trying to reselect the previously selected entry by its
 * caption.
 */
using System;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Base.Exceptions;
using System.ComponentModel;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public partial class LogbookMenuScreenView : ApplicationScreenViewBase
    {
        #region ctors

        /// <summary>
        /// Initializes the new instance of the <see cref="LogbookMenuScreenView" /> class.
        /// </summary>
        public LogbookMenuScreenView()
        {
            InitializeComponent();
            UseScreenControlNavigation = false;
            this.messageListContainer.Font = DefaultFontRegular;
        }

        #endregion ctors

        #region properties

        private LogbookMenuScreenModel LogbookMenuScreenModel
        {
            get
            {
                return ScreenModel as LogbookMenuScreenModel;
            }
        }

        #endregion

        #region eventhandling

        /// <summary>
        /// Wired to every item's Click; asks the model to show details for the currently selected
        /// action.
        /// </summary>
        private void moduleListContainer_Enter(object sender, EventArgs e)
        {
            LogbookMenuScreenModel.ShowDetails();
        }

        /// <summary>
        /// A sender that is not a FormattedListViewItem clears the model's selection; an item whose
        /// DataObject is not an IUserAction leaves the selection unchanged.
        /// </summary>
        private void HandleSelectionChanged(object sender, EventArgs e)
        {
            var fltv = sender as FormattedListViewItem;
            if (null != fltv)
            {
                var action = fltv.DataObject as IUserAction;
                if (null != action)
                {
                    LogbookMenuScreenModel.SelectedAction = action;
                }
            }
            else
            {
                LogbookMenuScreenModel.SelectedAction = null;
            }
        }
        #endregion eventhandling

        #region ScreenModel properties changed handler

        /// <summary>
        /// Handles the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ActionList"))
            {
                // Read before Clear, because the old items are gone afterwards.
                string currentCaption = this.messageListContainer.SelectedItem?.Caption;
                this.messageListContainer.SuspendUpdates();
                this.messageListContainer.Clear();
                foreach (var item in LogbookMenuScreenModel.ActionList)
                {
                    // Captions are cut to 35 characters, and reselection below compares these
                    // shortened captions, so two actions whose texts match in that prefix count as
                    // the same entry and the first one wins.
                    String caption = FormattingHelper.TrimString(item.Text, 35);
                    var itemMenu = new ButtonListViewItem { Caption = caption };
                    itemMenu.Click += this.moduleListContainer_Enter;
                    itemMenu.SelectionChanged += this.HandleSelectionChanged;
                    itemMenu.DataObject = item;
                    this.messageListContainer.AddItem(itemMenu);
                }
                if (currentCaption != null)
                {
                    int index = 0;
                    bool found = false;
                    // Example: previously selected caption "B" and new items A, B, C give index 1;
                    // if "B" is gone the first item is selected; if the list is now empty the
                    // selection is cleared with -1.
                    foreach (FormattedListViewItem listItem in this.messageListContainer.Items)
                    {
                        if (listItem.Caption == currentCaption)
                        {
                            found = true;
                            break;
                        }
                        index++;
                    }
                    if (this.messageListContainer.Count > 0)
                    {
                        this.messageListContainer.SelectedIndex = found ? index : 0;
                    }
                    else
                    {
                        this.messageListContainer.SelectedIndex = -1;
                    }
                }
                else if (this.messageListContainer.Count > 0)
                {
                    // With no earlier selection the first item is selected whenever the list is
                    // not empty.
                    this.messageListContainer.SelectedIndex = 0;
                }

                // Resumed only after SelectedIndex is set, so the rebuilt list and its selection
                // are redrawn together.
                this.messageListContainer.ResumeUpdates(true);
            }
        }

        #endregion ScreenModel properties changed handler
    }
}
