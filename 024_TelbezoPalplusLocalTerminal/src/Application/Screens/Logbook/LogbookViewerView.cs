/*
 * Windows Forms view for the logbook overview: it shows one clickable item per activity day from
 * the model. Changes to "InfoText" and "Entries" update the label and rebuild the list, and when
 * they come from another thread they are marshalled to the UI thread with BeginInvoke. Populate
 * builds the items from the model's sorted dates, and a click passes the item's date back to the
 * model, which opens the detail screen for that day.
 */
using System.ComponentModel;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook
{
    public class LogbookViewerView : ReadOnlyListViewerView
    {
        public LogbookViewerModel LogbookViewerModel
        {
            get { return ScreenModel as LogbookViewerModel; }
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name must match the model's property name exactly, because the check is an
            // ordinal string comparison.
            if (e.PropertyName.Equals("InfoText"))
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new System.Action(() =>
                    {
                        labelInfoText.Text = LogbookViewerModel.InfoText;
                    }));
                }
                else
                {
                    labelInfoText.Text = LogbookViewerModel.InfoText;
                }
            }
            // This name matches the model's EntriesChanged constant; any other property name is
            // ignored.
            if (e.PropertyName.Equals("Entries"))
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the refresh without blocking the thread that raised the
                    // change.
                    BeginInvoke(new System.Action(RefreshList));
                }
                else
                {
                    RefreshList();
                }
            }

        }

        protected override void Populate()
        {
            foreach (var entry in LogbookViewerModel.Entries)
            {
                // The DateTime itself is stored as DataObject, so ShowDetails can unbox it when
                // the item is clicked.
                var entryView = new LinkListViewItem
                {
                    DataObject = entry,
                    Caption = entry.Date.ToShortDateString(),
                    IsReadOnly = false
            };
                entryView.Click += HandleItemEntered;
                EntryList.AddItem(entryView);
            }
        }

        private void HandleItemEntered(object sender, System.EventArgs e)
        {
            // Senders that are not list items are ignored.
            var entryView = sender as LinkListViewItem;
            if (entryView != null)
            {
                LogbookViewerModel.ShowDetails(entryView.DataObject);
            }
        }
    }
}
