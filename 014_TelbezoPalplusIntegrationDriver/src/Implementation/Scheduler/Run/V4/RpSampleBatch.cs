using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    /// <summary>
    /// 
    /// Represents a Batch of Samples that are present on a deck and may be running
    /// 
    /// </summary>
    public class RpSampleBatch
    {
        #region Backing Fields
        private readonly List<RpSample> _samples = new List<RpSample>();
        private ImmutableSampleData[] _immutableSampleData;

        // Records that Update Only... The Actual Sample Objects and Action Blocks are kept in the list above
        private readonly Dictionary<string, RpSample> _sampleDataBySampleId;
        private readonly Dictionary<Guid, RpSampleActionBlock> _actionBlocksByBlockId;
        private readonly Dictionary<Guid, RpSample> _sampleDataByActionBlockId;
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        #endregion
        #region Constructor
        internal RpSampleBatch()
        {
            _sampleDataBySampleId = new Dictionary<string, RpSample>();
            _actionBlocksByBlockId = new Dictionary<Guid, RpSampleActionBlock>();
            _sampleDataByActionBlockId = new Dictionary<Guid, RpSample>();
        }
        
        #endregion
        #region Clear / Update Backing Dictionaries

        private void ClearDictionaries()
        {
            _sampleDataBySampleId.Clear();
            _actionBlocksByBlockId.Clear();
            _sampleDataByActionBlockId.Clear();
        }
        /// <summary>
        ///  Clears House
        /// </summary>
        internal void Clear()
        {
            // The sample list doubles as the lock object. The lookup dictionaries are read
            // elsewhere without this lock.
            lock (_samples)
            {
                ClearDictionaries();
                _samples.Clear();
                _immutableSampleData = null;
            }
        }
        
        #endregion
        #region Handle Scheduler Event
        /// <summary>
        /// Update this Batch based upon the values from a Scheduler Event
        /// </summary>
        /// <param name="actionBlock">Target Action Block</param> 
        /// <returns>True if found</returns>
        internal bool ProcessSchedulerEvent(ScheduleEventArgs e, out RpSampleActionBlock actionBlock)
        {
            // A scheduler event for a block not held by this batch leaves the batch unchanged and
            // returns false with a null block.
            bool found;
            lock (_samples)
            {
                found = _actionBlocksByBlockId.TryGetValue(e.Guid, out actionBlock);
            }
            if (found)
            {
                // Only the block is updated here. Batch timing is recomputed separately through
                // UpdateDuration.
                actionBlock.Update(e.StartTime, e.Duration, e.ActionBlockId, e.State);
                return true;
            }
            actionBlock = null;
            return false;
        }

        #endregion

        #region Update Immutable Data

        /// <summary>
        /// Update the Underlying Immutable Sample Data... Updates and returns all of the SampleIds that are being dynamically added
        /// The Action Block Data is not modified here, also, the Sample Id is set and updated here, and virtually nothing else...
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public IEnumerable<string> UpdateImmutableSampleData(ImmutableSampleData[] immutableSampleData)
        {
            if (immutableSampleData == null) { throw new ArgumentNullException("immutableSampleData"); }
            // The new array is kept even before the lock is taken.
            _immutableSampleData = immutableSampleData;
            logger.Debug($"Update Immutable SampleData with {immutableSampleData.Length} Samples");
            lock (_samples)
            {
                // The three lookup maps are rebuilt from scratch on every update, so a block or
                // sample dropped from the new data can no longer be resolved by GetSampleData,
                // GetActionBlockData or ProcessSchedulerEvent.
                ClearDictionaries();

                var updatedSamples = new List<RpSample>();
                var addedIds = new List<string>();

                foreach (var dataBlock in _immutableSampleData)
                {
                    // An existing RpSample is matched by SampleId and updated in place, so
                    // references held by subscribers stay valid. Only samples whose SampleId was
                    // not already present are reported as added.
                    var sample = _samples?.FirstOrDefault(s => s.SampleId == dataBlock.SampleId);
                    if (sample == null)
                    {
                        sample = new RpSample(this, dataBlock);
                        addedIds.Add(sample.SampleId);
                    }
                    else
                    {
                        sample.Update(dataBlock);
                    }
                    updatedSamples.Add(sample);

                    // On a duplicate SampleId in the input, a later entry overwrites the earlier
                    // one in the maps, while both stay in the sample list.
                    _sampleDataBySampleId[dataBlock.SampleId] = sample;
                    foreach (var actionBlock in sample.ActionBlocks)
                    {
                        _actionBlocksByBlockId[actionBlock.Id] = actionBlock;
                        _sampleDataByActionBlockId[actionBlock.Id] = sample;
                    }
                }

                // The list is replaced only after the whole input is walked, so samples absent
                // from the new data are dropped and the list order follows the input array.
                _samples.Clear();
                _samples.AddRange(updatedSamples);

                // An empty input clears every sample and returns an empty list of added ids.
                return addedIds;
            }
        }
        #endregion

        #region Start / End Time
        /// <summary>
        /// Gets the current starting time of this batch.  Set in UpdateDuration, when it is modified.
        /// </summary>
        internal int StartTime { get; set;}
        /// <summary>
        /// Gets the current Ending time of this batch.  Set in UpdateDuration, when it is modified.
        /// </summary>
        internal int EndTime { get; private set; }

        #endregion

        #region Manage Durations

        /// <summary>
        /// Update Timing info of this Batch from its Samples.
        /// </summary>
        private bool UpdateDuration()
        {
            var endMax = 0;
            var startMin = Int32.MaxValue;
            lock (_samples)
            {
                foreach (var sd in _samples)
                {
                    // Example: samples spanning 10..40 and 25..90 give StartTime 10 and EndTime 90.
                    if (sd.StartTime < startMin) { startMin = sd.StartTime;}
                    if (sd.EndTime > endMax) { endMax = sd.EndTime;}
                }
            }

            var isDirty = false;
            // Int32.MaxValue means no sample was seen, so an empty batch keeps its previous
            // StartTime. EndTime still drops to 0 in that case.
            if ((startMin != StartTime) && (startMin != Int32.MaxValue))
            {
                StartTime = startMin;
                isDirty = true;
            }

            if (endMax != EndTime)
            {
                EndTime = endMax;
                isDirty = true;
            }
            return isDirty;
        }

        internal void UpdateDuration(RpSampleActionBlock actionBlock)
        {

            // BatchTimingUpdated fires only when the batch span actually changed, while
            // JobTimingUpdated fires on every call because the sample's own timing may have moved
            // inside an unchanged span.
            if (UpdateDuration())
            {
                BatchTimingUpdated?.Invoke(this, new RpBatchUpdateArgs(actionBlock));

            }
            JobTimingUpdated?.Invoke(this, new RpSampleTimingUpdateArgs(actionBlock));


        }
        internal EventHandler<RpSampleTimingUpdateArgs> JobTimingUpdated;
        internal EventHandler<RpBatchUpdateArgs> BatchTimingUpdated;


        #endregion
        
        /// <summary>
        /// Update Sample State
        /// </summary>
        /// <param name="palPlusSampleState">State</param>
        /// <param name="sample">Sample</param>
        /// <returns>True if Sample State Modified</returns>
        internal bool UpdateSampleState(string sampleId, PalPlusSampleState palPlusSampleState, out RpSample sample)
        {
            sample = GetSampleData(sampleId);
            // Returns false both for an unknown sample id and for a state that is already current,
            // so callers raise change notifications only on a real transition.
            if ((sample == null) || (sample.JobState == palPlusSampleState)) { return false;}
            sample.JobState = palPlusSampleState;
            return true;

        }

        /// <summary>
        /// Get An RpSample [For Dynamic State Update ...]
        /// </summary>
        internal RpSample GetSampleData(string sampleId  )
        {
            RpSample result;
            _sampleDataBySampleId.TryGetValue(sampleId, out result);
            return result;
        }
        /// <summary>
        /// Get An RpSample [For Dynamic State Update ...]
        /// </summary>
        internal RpSample GetSampleData(Guid actionBlockId)
        {
            RpSample result;
            _sampleDataByActionBlockId.TryGetValue(actionBlockId, out result);
            return result;
        }
        /// <summary>
        /// Snap shot of SampleIds in this batch
        /// </summary>
        public IEnumerable<string> SampleIds
        {
            // Enumerates the live list lazily, so modifying the batch while a caller is iterating
            // throws from List enumeration.
            get
            {
                foreach (var s in _samples) { yield return s.SampleId;}
            }
          
        }
     
        /// <summary>
        /// Get an Action Block Data from the Batch given GUID: Dynamic Resolution
        /// </summary>
        internal RpSampleActionBlock GetActionBlockData(Guid id)
        {
            RpSampleActionBlock result;
            _actionBlocksByBlockId.TryGetValue(id, out result);
            return result;
        }
        /// <summary>
        /// Enumerate Samples in this batch
        /// </summary>
        internal IEnumerable<RpSample> Samples
        {
            get
            {
                // Enumerates the live list lazily, so modifying the batch while a caller is
                // iterating throws from List enumeration.
                foreach (var s in _samples) { yield return s;}
            }

           
        }
        /// <summary>
        /// Count of Samples in this Batch
        /// </summary>
        internal int Count
        {
            get { return _samples.Count; }
        }
    }


    /// <summary>
    /// A Key Event to mark updates to Sample, that may alter the Job's Duration
    /// </summary>
    internal class RpSampleTimingUpdateArgs : EventArgs
    {
        private RpSampleTimingUpdateArgs() { }
        internal RpSampleTimingUpdateArgs(RpSampleActionBlock actionBlock)
        {
            ActionBlock = actionBlock;
        }
        
        public RpSampleActionBlock ActionBlock { get; }
        public RpSample Sample => ActionBlock?.Sample;
        /// <summary>
        /// Throws when the action block is null, because Sample is then null.
        /// </summary>
        public int SampleEndTime => Sample.EndTime;
        public override string ToString()
        {
           // Throws when the action block is null, because Sample is then null.
           return $"<{nameof(RpSampleTimingUpdateArgs)} SampleId:{Sample.SampleId} EndTime:{SampleEndTime} ActionBlock:{ActionBlock}  >";


        }

    }
}
