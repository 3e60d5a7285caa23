using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Event data of <see cref="ISignalEventPublisher.SignalEventOccured"/>.
    /// </summary>
    public class SignalEventArgs : EventArgs
    {
    }
}
