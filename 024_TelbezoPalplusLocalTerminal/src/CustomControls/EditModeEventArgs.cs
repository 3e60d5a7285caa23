using System;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Arguments of the EditModeChanged event: why the edit mode changed.
    /// </summary>
    public class EditModeEventArgs : EventArgs
    {
        public EditModeEventArgs(EditModeChangeReason reason)
        {
            Reason = reason;
        }

        public EditModeChangeReason Reason { get; private set; }
    }

    /// <summary>
    /// Arguments of a selection change in a list: the item selected before and now.
    /// </summary>
    public class ItemSelectionEventArgs : EventArgs
    {
        public ItemSelectionEventArgs(FormattedListViewItem previousItem, FormattedListViewItem selectedItem)
        {
            PreviousItem = previousItem;
            SelectedItem = selectedItem;
        }

        public FormattedListViewItem PreviousItem { get; private set; }

        public FormattedListViewItem SelectedItem { get; private set; }
    }

    /// <summary>
    /// Carries an exception a control caught.
    /// </summary>
    public class PalExceptionEventArgs : EventArgs
    {
        public PalExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
