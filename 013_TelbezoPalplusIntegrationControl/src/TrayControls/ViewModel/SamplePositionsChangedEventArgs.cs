using System;
using Telbezo.Palplus.Integration.Driver;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// The positions selected in the tray view, in processing order.
    /// </summary>
    public class SamplePositionsChangedEventArgs : EventArgs
    {
        public SamplePositionsChangedEventArgs(ISamplePosition[] samplePositions)
        {
            SamplePositions = samplePositions;
        }

        public ISamplePosition[] SamplePositions { get; private set; }
    }
}
