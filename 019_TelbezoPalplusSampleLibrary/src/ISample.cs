namespace Telbezo.Palplus.SampleLibrary
{
    using System;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// A sample run by the scheduler.
    /// </summary>
    public interface ISample : IDisposable
    {
        string DisplayName { get; }

        DateTime Created { get; }

        ISampleBatch Batch { get; set; }

        SampleState State { get; }

        bool IsTerminated { get; }
    }
}
