/*
 * Tracks one queued job built from a SampleData record: its description, method, connection role,
 * lifecycle state and the state of each sample it has started. The constructor reads the optional
 * integer parameters "sampleIndex" and "endIndex" to define an index range, which may run upward
 * or downward. NextSampleIndex starts at the first index and is advanced from outside this class.
 * AreAllSamplesCreated compares NextSampleIndex with the last index to tell whether more samples
 * remain to be started. Sample IDs from the execution service are registered through AddSampleIds
 * and then changed through UpdateSampleState, and the Samples* counters are recomputed from that
 * dictionary on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution
{
    /// <summary>
    /// Carries the inputs for one job; JobData copies them in its constructor and dereferences
    /// MethodDescription.ScriptDescription there, so both must be set.
    /// </summary>
    internal class SampleData
    {
        public IJobDescription JobDescription { get; set; }
        public IMethodDescription MethodDescription { get; set; }
        public string PlainTextScript { get; set; }
        public string AssociatedJobName { get; set; }
        public string Role { get; set; }
    }

    internal class JobData
    {
        #region ctor

        /// <summary>
        /// The range counts only when both parameters are found with integer type. If only
        /// sampleIndex exists, FirstSampleIndex and NextSampleIndex are still set, but
        /// HasSampleIndex stays false and the job counts as a single sample.
        /// </summary>
        public JobData(SampleData sampleData)
        {
            Name = sampleData.AssociatedJobName;
            JobDescription = sampleData.JobDescription;
            IsOverlappable = sampleData.MethodDescription.ScriptDescription.Overlappable;
            MethodDescription = sampleData.MethodDescription;
            JobStatus = JobStates.Created;
            ConnectionRole = sampleData.Role;

            // FirstSampleIndex has to be read before NextSampleIndex is seeded from it; the end
            // index is looked up only when a start index was found.
            if (TryGetFirstSampleIndex())
            {
                HasSampleIndex = TryGetLastSampleIndex();
                NextSampleIndex = FirstSampleIndex;
            }
        }

        #endregion

        #region enums
        /// <summary>
        /// JobData itself only sets Created; JobExecutor moves jobs to Running and Done, and
        /// nothing in this code sets a job back to Created.
        /// </summary>
        internal enum JobStates
        {
            Created,
            Running,
            Done
        };
        #endregion

        #region public members

        public IJobDescription JobDescription { get; }

        public IMethodDescription MethodDescription { get; }

        public bool HasSampleIndex { get; }

        /// <summary>
        ///     The number of samples.
        /// </summary>
        public int NumberOfSamples
        {
            // Example: first 3 and last 7 give 5; first 7 and last 3 give 5 through the descending
            // branch; equal indices also take that branch and give 1.
            get
            {
                if (!HasSampleIndex)
                {
                    return 1;
                }

                if (IsSampleIndexAscending)
                {
                    return (LastSampleIndex - FirstSampleIndex) + 1;
                }
                else
                {
                    return (FirstSampleIndex - LastSampleIndex) + 1;
                }
            }
        }

        public bool AreAllSamplesCreated
        {
            get
            {
                // Without a range this is always true, so the executor never starts another batch
                // for the job.
                if (!HasSampleIndex)
                {
                    return true;
                }

                // True once NextSampleIndex has moved past LastSampleIndex in the range's
                // direction. Example: for ascending 1..10, next 10 gives false and next 11 gives
                // true.
                if (IsSampleIndexAscending)
                {
                    return LastSampleIndex < NextSampleIndex;
                }
                return LastSampleIndex > NextSampleIndex;
            }
        }
        
        /// <summary>
        /// Equal first and last indices count as descending.
        /// </summary>
        public bool IsSampleIndexAscending => FirstSampleIndex < LastSampleIndex;

        public bool IsOverlappable { get; }

        public int FirstSampleIndex { get; private set; }

        public int LastSampleIndex { get; private set; }

        public int NextSampleIndex
        {
            get => _nextSampleIndex;
            set => _nextSampleIndex = value;
        }

        public string Name { get; }

        public bool HasError { get; set; }

        public JobStates JobStatus { get; set; }

        public int SamplesDone
        {
            get { return _sampleProcessingStates.Count(p => p.Value == SampleState.Done); }
        }

        public int SamplesRunning
        {
            get { return _sampleProcessingStates.Count(p => p.Value == SampleState.Running); }
        }

        public int SamplesRefused
        {
            get { return _sampleProcessingStates.Count(p => p.Value == SampleState.Refused); }
        }

        public int SamplesDeleted
        {
            // Adds RemainingSamples, so range indices never started before the job was marked Done
            // are reported as deleted.
            get { return _sampleProcessingStates.Count(p => p.Value == SampleState.Deleted) + RemainingSamples; }
        }

        public int SamplesAborted
        {
            // Error and Aborted samples are counted together as aborted.
            get { return _sampleProcessingStates.Count(p => p.Value == SampleState.Error || p.Value == SampleState.Aborted); }
        }

        public string ConnectionRole { get; }
        #endregion

        #region private members

        /// <summary>
        /// Volatile, so a write made on one thread is visible to reads on other threads.
        /// </summary>
        private volatile int _nextSampleIndex;

        /// <summary>
        /// The name match ignores case and uses the first matching parameter; a match whose
        /// declared value type is not int is treated as absent.
        /// </summary>
        private bool TryGetFirstSampleIndex()
        {
            var parameter = JobDescription.SampleParameters.FirstOrDefault(p => p.Name.Equals("sampleIndex", System.StringComparison.InvariantCultureIgnoreCase));

            if (parameter != null && parameter.ParameterDescription.ValueType == typeof(int))
            {
                FirstSampleIndex = (int)parameter.Value;
                return true;
            }

            return false;
        }

        private bool TryGetLastSampleIndex()
        {
            var parameter = JobDescription.SampleParameters.FirstOrDefault(p => p.Name.Equals("endIndex", System.StringComparison.InvariantCultureIgnoreCase));

            if (parameter != null && parameter.ParameterDescription.ValueType == typeof(int))
            {
                LastSampleIndex = (int)parameter.Value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each new ID starts as NotAssigned. A duplicate throws PalInvalidOperationException, and
        /// IDs earlier in the same sequence remain added.
        /// </summary>
        public void AddSampleIds(IEnumerable<string> sampleIds)
        {
            foreach (var sampleId in sampleIds)
            {
                if (_sampleProcessingStates.ContainsKey(sampleId))
                {
                    throw new PalInvalidOperationException($"Sample {sampleId} cannot be added to execution list, as there is already a sample with this ID in job {Name} " +
                                                           $"- its state is {_sampleProcessingStates[sampleId]}");
                }
                _sampleProcessingStates.Add(sampleId, SampleState.NotAssigned);
            }
        }

        /// <summary>
        /// An unknown ID is logged as a warning and ignored; it is not added.
        /// </summary>
        public void UpdateSampleState(string sampleId, SampleState sampleState)
        {
            if (_sampleProcessingStates.ContainsKey(sampleId))
            {
                _sampleProcessingStates[sampleId] = sampleState;
            }
            else
            {
                Logger.Warn($"Sample {sampleId} cannot be updated to state {sampleState}, as it is not known in job {Name}.");
            }
        }

        private readonly Dictionary<string, SampleState> _sampleProcessingStates = new Dictionary<string, SampleState>();
        /// <summary>
        /// Example: range 1..10 and the job is Done with NextSampleIndex 7 gives 4, covering
        /// indices 7 through 10. It is 0 while the job is not Done or has no range.
        /// </summary>
        private int RemainingSamples
        {
            get
            {
                if (JobStatus != JobStates.Done || !HasSampleIndex)
                {
                    return 0;
                }

                if (IsSampleIndexAscending)
                {
                    return (LastSampleIndex - NextSampleIndex) + 1;
                }
                else
                {
                    return (NextSampleIndex - LastSampleIndex) + 1;
                }
            }
        }

        #endregion

        private static readonly Logger Logger = LogManager.GetLogger(typeof(JobData).FullName);
    }
}
