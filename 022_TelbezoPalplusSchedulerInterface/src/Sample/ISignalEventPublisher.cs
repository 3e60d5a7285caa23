using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Publisher of the global <see cref="SignalEvent"/>, which informs its subscribers if a new signal has come in.
    /// </summary>
    public interface ISignalEventPublisher
    {
        /// <summary>
        /// Gets triggered whenever a signal is injected into the system.
        /// </summary>
        event EventHandler<SignalEventArgs> SignalEventOccured;
    }
}
