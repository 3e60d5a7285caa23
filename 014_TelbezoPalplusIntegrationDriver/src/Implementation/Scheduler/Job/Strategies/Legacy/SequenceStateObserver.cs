using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// Follows the states of the jobs of a legacy batch and reports each change with whether the
    /// whole sequence has terminated (every job in a final state).
    /// </summary>
    internal class SequenceStateObserver
    {
        private readonly JobBatchLegacy _batch;
        private readonly Dictionary<string, StateEntry> _entries = new Dictionary<string, StateEntry>();

        internal SequenceStateObserver(JobBatchLegacy batch)
        {
            if (batch == null) throw new ArgumentNullException("batch");
            _batch = batch;
        }

        /// <summary>
        /// Raised for each state change of a job of the batch.
        /// </summary>
        public event EventHandler<SequenceStateEventArgs> StateChanged;

        /// <summary>
        /// Set once the sequence has terminated.
        /// </summary>
        public bool Terminated { get; set; }

        /// <summary>
        /// Takes the jobs added to or removed from the batch into the observed set.
        /// </summary>
        public void UpdateToSamplesInBatch()
        {
            lock (_entries)
            {
                var jobs = _batch.Jobs.Cast<JobInfoLegacy>().ToList();
                foreach (var id in _entries.Keys.Where(k => jobs.All(j => j.JobId != k)).ToList())
                {
                    _entries.Remove(id);
                }
                foreach (var job in jobs.Where(j => !_entries.ContainsKey(j.JobId)))
                {
                    _entries[job.JobId] = new StateEntry(job, SampleState.Created, job.JobObject);
                }
            }
        }

        /// <summary>
        /// Records the new state of a job and raises StateChanged.
        /// </summary>
        public void UpdateSampleState(JobInfoLegacy jobInfo, SampleState newState)
        {
            if (jobInfo == null) throw new ArgumentNullException("jobInfo");
            bool sequenceTerminated;
            lock (_entries)
            {
                StateEntry entry;
                if (!_entries.TryGetValue(jobInfo.JobId, out entry))
                {
                    entry = new StateEntry(jobInfo, newState, jobInfo.JobObject);
                    _entries[jobInfo.JobId] = entry;
                }
                entry.State = newState;
                sequenceTerminated = _entries.Values.All(e => IsFinal(e.State));
                jobInfo.SequenceTerminated = sequenceTerminated;
            }
            StateChanged?.Invoke(this, new SequenceStateEventArgs(jobInfo, sequenceTerminated));
        }

        private static bool IsFinal(SampleState state)
        {
            switch (state)
            {
                case SampleState.Done:
                case SampleState.Refused:
                case SampleState.Deleted:
                case SampleState.Aborted:
                case SampleState.Error:
                    return true;
                default:
                    return false;
            }
        }
    }
}
