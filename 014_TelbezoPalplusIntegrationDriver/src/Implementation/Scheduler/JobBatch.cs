/*
 * Holds the jobs of one batch in a locked list, in insertion order, and tracks two manual-reset
 * signals. The started signal is set when the robot begins the batch, and the completed signal
 * when it finishes. Derived classes create the concrete jobs and decide HasCompleted. The job
 * processor calls OnStarted, OnBatchCompleted and OnJobUpdated, which release waiters and raise
 * the events. InitializeStart must run before a batch is reused so that old signals do not satisfy
 * new waits. Readers always receive a snapshot copy of the list, so enumerating it is unaffected
 * by concurrent adds and removes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Base of the job batches of the scheduler: the jobs (samples) of one run, in the order they
    /// were added, with the sequence id the robot knows the batch by. The strategies derive the
    /// completion rules (Legacy, V46); the job processor raises the batch events.
    /// </summary>
    internal abstract class JobBatch : IJobBatchInternal, IDisposable
    {
        private readonly List<JobInfo> _jobs = new List<JobInfo>();
        /// <summary>
        /// Guards _jobs. Every write holds it, and every read copies the list while holding it.
        /// </summary>
        private readonly object _jobsLock = new object();
        /// <summary>
        /// Manual-reset, so once set, every current and later waiter passes until InitializeStart
        /// resets it.
        /// </summary>
        private readonly ManualResetEvent _started = new ManualResetEvent(false);
        private readonly ManualResetEvent _completed = new ManualResetEvent(false);
        private bool _disposed;

        protected JobBatch(IJobProcessorInternal processor)
        {
            Processor = processor;
        }

        /// <summary>
        /// The processor the batch runs on.
        /// </summary>
        protected IJobProcessorInternal Processor { get; private set; }

        public event EventHandler<JobBatchEventArgs> BatchCompleted;

        public event EventHandler<JobEventArgs> JobUpdated;

        /// <summary>
        /// The kind of the sequence id, followed by the id, e.g. "B12".
        /// </summary>
        public string BatchId
        {
            // A zero SequenceId yields an empty string. Otherwise the enum value is cast to a
            // character and the number is appended.
            get { return SequenceId == 0 ? string.Empty : string.Format("{0}{1}", (char)SequenceIdType, SequenceId); }
        }

        public uint SequenceId { get; private set; }

        public JobSequenceIdType SequenceIdType { get; private set; }

        public bool QueueNeedsOverlapping { get; set; }

        public bool IsBatchSequenceType
        {
            get { return SequenceIdType == JobSequenceIdType.Batch; }
        }

        public abstract bool HasCompleted { get; }

        public abstract TimeSpan ElapsedTimeSinceFinalEvent { get; }

        public bool HasSkippedSample
        {
            // The cast holds because every entry comes from CreateJob, which returns JobInfo.
            get { return Jobs.Cast<JobInfo>().Any(j => j.SkippedSample); }
        }

        public bool IsAborted
        {
            // True as soon as any single job is aborted, either through its sequence flag or
            // through its state.
            get { return Jobs.Cast<JobInfo>().Any(j => j.SequenceAborted || j.JobState == PalPlusSampleState.Aborted); }
        }

        public IEnumerable<IJobInfo> Jobs
        {
            get
            {
                lock (_jobsLock)
                {
                    // ToList copies while holding the lock, so callers enumerate a snapshot while
                    // other threads may add or remove jobs.
                    return _jobs.ToList();
                }
            }
        }

        public IEnumerable<string> JobIDs
        {
            get { return Jobs.Select(j => j.JobId); }
        }

        public int JobCount
        {
            get
            {
                lock (_jobsLock)
                {
                    return _jobs.Count;
                }
            }
        }

        public IJobInfo this[string jobId]
        {
            get { return GetJobInfo(jobId); }
        }

        public IJobInfo GetJobInfo(string sampleId)
        {
            // Linear search over a snapshot. If an id occurs twice, the earliest added job is
            // returned, and null if none matches.
            return Jobs.FirstOrDefault(j => j.JobId == sampleId);
        }

        public bool HasSample(string sampleId)
        {
            return GetJobInfo(sampleId) != null;
        }

        public void SetSequenceId(JobSequenceIdType type, uint sequenceId)
        {
            SequenceIdType = type;
            SequenceId = sequenceId;
        }

        public IEnumerable<ISampleDescription> ToSamples()
        {
            // Materialized so the sample descriptions are captured at call time, in batch order.
            return Jobs.Cast<JobInfo>().Select(j => j.JobObject).ToList();
        }

        /// <summary>
        /// Creates the job object of the batch's kind.
        /// </summary>
        public abstract JobInfo CreateJob(string sampleId, ISampleDescription sampleObject, ISamplePosition location);

        public virtual IJobInfo AddSample(string sampleId, ISampleDescription sampleObject, ISamplePosition location)
        {
            // The job is built outside the lock, and only the list insertion is guarded. Adding
            // the same id twice keeps both entries.
            var job = CreateJob(sampleId, sampleObject, location);
            lock (_jobsLock)
            {
                _jobs.Add(job);
            }
            return job;
        }

        public virtual void RemoveSample(string sampleId)
        {
            lock (_jobsLock)
            {
                // Removes every job with that id, duplicates included. An unknown id changes
                // nothing.
                _jobs.RemoveAll(j => j.JobId == sampleId);
            }
        }

        public virtual void InitializeStart()
        {
            // Both signals are cleared so that waits of the new run are not satisfied by the
            // previous one.
            _started.Reset();
            _completed.Reset();
        }

        public abstract void SetCompleted();

        public bool WaitToBeStarted(int timeoutMilliseconds)
        {
            return _started.WaitOne(timeoutMilliseconds);
        }

        public void Wait()
        {
            Wait(Timeout.Infinite);
        }

        public bool Wait(int milliSecondsTimeOut)
        {
            var start = DateTime.UtcNow;
            // HasCompleted is re-checked every turn, at most 100 ms apart. Completion is therefore
            // noticed even if the completed signal is never set.
            while (!HasCompleted)
            {
                var waitTime = 100;
                if (milliSecondsTimeOut != Timeout.Infinite)
                {
                    // Example: a timeout of 250 with 180 ms elapsed leaves 70, so the next wait is
                    // 70 ms. At 250 or more elapsed, the loop ends.
                    var remaining = milliSecondsTimeOut - (int)(DateTime.UtcNow - start).TotalMilliseconds;
                    if (remaining <= 0)
                    {
                        // On timeout the result is whatever HasCompleted reports at that moment.
                        return HasCompleted;
                    }
                    waitTime = Math.Min(waitTime, remaining);
                }
                _completed.WaitOne(waitTime);
            }
            return true;
        }

        /// <summary>
        /// The robot started the batch.
        /// </summary>
        internal void OnStarted()
        {
            _started.Set();
        }

        /// <summary>
        /// The batch completed: raises BatchCompleted and releases the waiting callers.
        /// </summary>
        internal void OnBatchCompleted()
        {
            // The signal is set before the handlers run, so waiters are released even if a handler
            // throws.
            _completed.Set();
            BatchCompleted?.Invoke(this, new JobBatchEventArgs(this));
        }

        /// <summary>
        /// A job of the batch was updated: raises JobUpdated.
        /// </summary>
        internal void OnJobUpdated(JobEventArgs args)
        {
            JobUpdated?.Invoke(this, args);
        }

        public IEnumerator<IJobInfo> GetEnumerator()
        {
            return Jobs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            // Repeated calls return early, so each handle is disposed only once.
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _started.Dispose();
            _completed.Dispose();
            GC.SuppressFinalize(this);
        }

        public override string ToString()
        {
            return string.Format("<JobBatch {0} Jobs:{1}>", BatchId, JobCount);
        }
    }
}
