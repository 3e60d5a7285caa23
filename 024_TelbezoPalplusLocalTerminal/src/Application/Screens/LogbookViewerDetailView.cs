/*
 * Lists a logbook model's detail entries newest first, with a tooltip per row holding the full
 * message and its severity. The tooltip control is created when the screen activates and disposed
 * when it deactivates. Populate uses it, so Populate expects an activated screen. InfoText and
 * Details changes are marshalled to the UI thread before the label is updated or the list is
 * refreshed.
 */
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class LogbookViewerDetailView : ReadOnlyListViewerView
    {

        private CustomToolTip _toolTip;

        private LogbookViewerDetailModel LogbookViewerDetailModel => ScreenModel as LogbookViewerDetailModel;
 
        protected override void ScreenActivated(object sender, EventArgs args)
        {
            base.ScreenActivated(sender, args);
            if (_toolTip == null)
            {
                // Created only when the field is null. ScreenDeactivated disposes it and clears
                // the field, so each activation builds a new tooltip.
                _toolTip = new CustomToolTip(EntryList)
                {
                    BackColor = Color.LightBlue,
                    TextColor = Color.DimGray
                };
                Controls.Add(_toolTip);
            }
        }

        protected override void ScreenDeactivated(object sender, EventArgs args)
        {
            if (_toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.ScreenDeactivated(sender, args);
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("InfoText"))
            {
                // BeginInvoke queues the label update on the control's thread without blocking the
                // thread that raised the change.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => { labelInfoText.Text = LogbookViewerDetailModel.InfoText; }));
                }
                else
                {
                    labelInfoText.Text = LogbookViewerDetailModel.InfoText;
                }
            }

            if (e.PropertyName.Equals("Details"))
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(RefreshList));
                }
                else
                {
                    RefreshList();
                }
            }
        }

        protected override void Populate()
        {
            var entries = LogbookViewerDetailModel.GetDetails();
            var items = new List<FormattedListViewItem>();
            // Ordering by TimeStamp descending puts the newest entry first.
            foreach (var entry in entries.OrderByDescending(e => e.TimeStamp))
            {
                var messageText = new StringBuilder();
                // Splitting on both characters turns "a\r\nb" into "a", "", "b". Appending a space
                // after each gives "a  b ", and TrimEnd leaves "a  b", so each row shows a single
                // line.
                foreach (var s in entry.Message.Split(new[] {'\r', '\n'}))
                {
                    messageText.Append(s);
                    messageText.Append(" ");
                }

                var severity = LogbookViewerDetailModel.MessageSeverityDisplayString(entry.MessageType);
                // Normal entries get a light grey background and other types keep the default. The
                // entry itself is kept as the item's DataObject.
                var item = new TextListViewItem
                {
                    BackColor = entry.MessageType == MessageType.Normal ? Color.LightGray : Color.Empty,
                    DataObject = entry,
                    Caption = LogbookViewerDetailModel.FormatTimestamp(entry.TimeStamp),
                    Value = messageText.ToString().TrimEnd(' '),
                    IsReadOnly = false
                };
                // A severity title is set only when the model returns a non-empty string. The
                // tooltip text keeps the original message with its line breaks.
                if (!string.IsNullOrEmpty(severity))
                    _toolTip.SetToolTipTitle(item, severity);
                _toolTip.SetToolTipText(item, entry.Message);

                items.Add(item);
            }
            EntryList.AddItems(items);
        }
    }
}
