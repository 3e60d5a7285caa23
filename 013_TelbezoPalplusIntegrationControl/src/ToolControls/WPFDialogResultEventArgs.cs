using System;

namespace Telbezo.Palplus.Integration.Controls.ToolControls
{
    /// <summary>
    /// Result of a WPF input dialog: true when the user confirmed the input, false when cancelled.
    /// </summary>
    public class WPFDialogResultEventArgs : EventArgs
    {
        public WPFDialogResultEventArgs(bool result)
        {
            Result = result;
        }

        public bool Result { get; private set; }
    }
}
