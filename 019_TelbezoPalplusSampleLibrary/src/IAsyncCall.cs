namespace Telbezo.Palplus.SampleLibrary
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// A call the activity scheduler invokes once it is due.
    /// </summary>
    public interface IAsyncCall
    {
        string Name { get; }

        bool IsDue();

        void Register(ISignalEventPublisher signalEventPublisher);

        void Invoke(IActivitySession activitySession);
    }
}
