namespace Telbezo.Palplus.Integration.Controls.Wpf
{
    using Telbezo.Palplus.Integration.Driver;
    using System;

    /// <summary>
    /// Event arguments for TraySampleSelectedEvent.
    /// </summary>
    public class TraySampleSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the sample.
        /// </summary>
        /// <value>
        /// The sample.
        /// </value>
        public ISamplePosition Sample { get; internal set; }
    }
}
