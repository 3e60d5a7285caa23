using System;
using System.Windows.Forms;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.Forms
{
    /// <summary>
    /// Contains the result value after a model Dialog was closed.
    /// </summary>
    public class DialogResultEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Carries the dialog result to event handlers; the value is fixed at construction.
        /// </summary>
        public DialogResultEventArgs(DialogResult result)
        {
            Result = result;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public DialogResult Result
        {
            get; 
            // Private setter keeps the result read-only for subscribers after the event is raised.
            private set;
        }

        #endregion
    }
}
