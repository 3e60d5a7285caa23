namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// A signal event held by an <see cref="ISignalEventCollection"/>.
    /// </summary>
    public class SignalEvent
    {
    }
}
