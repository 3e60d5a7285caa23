/*
 * Describes the state that one execution run shares across its samples: the owning client id, the
 * sample list, jobs, a shared script cache, the activity scheduler, and times and flags for a
 * timing run and for cleanup. Most members can be set by any holder, so the interface itself
 * imposes no order on when they change.
 */
namespace Telbezo.Palplus.SampleLibrary
{
    using System;
    using System.Collections.Generic;

    using Telbezo.Palplus.SampleLibrary.TimingInformation;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Samples that are processed in one execution run.
    /// </summary>
    public interface ISampleBatch
    {
        string ClientId { get; }

        ExecutionMode ExecutionMode { get; set; }

        IList<ISample> Samples { get; }

        JobList Jobs { get; }

        IScriptCache ScriptCache { get; }

        DateTime StartTime { get; set; }

        bool TimingRun { get; set; }

        bool TimingRunFinished { get; set; }

        TimeSpan TimingRunTime { get; set; }

        IActivityScheduler ActivityScheduler { get; set; }

        bool CleaningUp { get; set; }
    }
}
