/*
 * Keeps a run's model of samples and their action blocks, built from the execution service's
 * schedule, and publishes sequence timing for the current and next sample. The constructor hooks
 * the service's ScheduleUpdated event and the processor's batch start and complete events, and
 * Dispose removes them. OnStarting loads the whole schedule together with execution status. After
 * that, each schedule update runs on a thread-pool task that either finishes a calculation-only
 * run or emits timing and merges the new schedule. SyncSequenceTimingObject serializes schedule
 * merges, Clear and the setup of timing updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3
{
    internal class RunProcessorV3 : RunProcessor
    {
        /// <summary>
        /// The list keeps insertion order for GetSampleBatchDataDto. The two dictionaries index the
        /// same DTO objects by sample id and by BlockKey, so merges change the shared objects in
        /// place.
        /// </summary>
        private readonly List<SampleDataDto> _allSamples = new List<SampleDataDto>();
        private readonly Dictionary<string, SampleDataDto> _allSamplesBySampleId = new Dictionary<string, SampleDataDto>();
        private readonly Dictionary<string, ActionBlockDataDto> _allActionBlocksBySampleActionBlockId = new Dictionary<string, ActionBlockDataDto>();

        internal RunProcessorV3(IJobProcessorInternal processor)
            : base(processor)
        {
            
            // With no execution service, no schedule updates are subscribed, and Dispose skips the
            // matching removal.
            if (ExecutionService != null)
            {
                ExecutionService.ScheduleUpdated += OnScheduleUpdated;
            }
            Processor.JobBatchStarted += ProcessorOnJobBatchStarted;
            Processor.JobBatchCompleted += ProcessorOnJobBatchCompleted;
           
        }

        public override void Dispose()
        {
            if (ExecutionService != null)
            {
                ExecutionService.ScheduleUpdated -= OnScheduleUpdated;
            }

            Processor.JobBatchStarted -= ProcessorOnJobBatchStarted;
            Processor.JobBatchCompleted -= ProcessorOnJobBatchCompleted;
            base.Dispose();
        }

        public override SampleDataDto[] GetSampleBatchDataDto()
        {
            // The array is a new snapshot, but the DTOs in it are the same objects that later
            // merges change.
            return _allSamples.ToArray();
        }

        private void ProcessorOnJobBatchStarted(object sender, JobBatchEventArgs e)
        {

            // Calculation-only runs never start a batch here; their end is driven from
            // OnScheduleUpdated.
            if (IsCalculationOnlyRun)
            {
                return;
            }

            // A missing timing feature only warns, and the batch still starts. UpdateSchedule and
            // EmitSequenceTimingUpdate then return early, so no sample data or timing is produced.
            if (!Processor.Features.IsActive(ProtocolFeatures.V22SequenceTimingStatusUpdateEvent))
            {
                var msg = string.Format("The FirmWare V{0} of Robot '{1}' doesn't support SequenceTimingStatusUpdate.", SystemInformation?.AutosamplerProductVersion, SystemInformation?.SystemName);
                logger.Warn(msg);
                EmitMessage(msg);
            }

            try
            {
                StartBatch();
            }
            catch (Exception exception)
            {
                logger.Error("Cannot Start Batch!" + exception.Message);
                Stop();
            }
        }

        private void ProcessorOnJobBatchCompleted(object sender, JobBatchEventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Passing true also merges per-sample execution states into the model. A non-empty info
        /// means the schedule could not be read, and it is reported as an error. Null is returned
        /// as the started info.
        /// </summary>
        protected override object OnStarting()
        {
            string info;
            UpdateSchedule(true, out info);
            if (!string.IsNullOrEmpty(info))
            {
                EmitError(info);

            }
            logger.Debug(string.Format("Starting Samples :{0} ", _allSamples.Count));

            return null;
        }

        protected override void OnStarted(object onStartedInfo)
        {

        }

        protected override void OnStopped()
        {

        }

        private void OnScheduleUpdated(object sender, EventArgs e)
        {
            // The handler returns at once and the work runs on a task. In calculation-only mode
            // the schedule is merged, then a second task waits 3 seconds before
            // StopCalculationOnlyRun(false). Otherwise timing is emitted before the schedule is
            // merged without execution status.
            System.Threading.Tasks.Task.Factory.StartNew( () =>
            {

                if (IsCalculationOnlyRun)
                {
                    string errorInfo;
                    UpdateSchedule(false,out errorInfo);
                    EmitMessage("Calculation finalizing ...");
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        logger.Debug("All CalculationOnly updates received.");
                        System.Threading.Thread.Sleep(3000);
                        StopCalculationOnlyRun(false);

                    });
                }
                else
                {
                    EmitSequenceTimingUpdate();
                    string errorInfo;
                    UpdateSchedule(false, out errorInfo);
                }

            });

        }


        /// <summary>
        /// Returns false without touching the model when the run is idle, there is no service or
        /// the feature is inactive. Info is set only when the schedule cannot be read.
        /// </summary>
        private bool UpdateSchedule(bool checkExecutionStatus, out string info)
        {
            info = string.Empty;
            if (IsIdle )
            {
                return false;
            }

            if (ExecutionService == null)
            {
                return false;
            }

            if (!Processor.Features.IsActive(ProtocolFeatures.V22SequenceTimingStatusUpdateEvent))
            {
                return false;
            }

            lock (SyncSequenceTimingObject)
            {
                ISampleExecutionStatus sampleExecutionStatus = null;
                if (checkExecutionStatus)

                {
                    // A null status aborts before the schedule is read, so the model stays
                    // unchanged.
                    sampleExecutionStatus = ExecutionService.GetSampleExecutionStatus();

                    if (sampleExecutionStatus == null)
                    {
                        logger.Error("Start Collector SampleExecutionStatus is null!");
                        return false;
                    }
                }

                

                var schedule = ExecutionService.ReadEntireSchedule();

                if (schedule == null)
                {
                    logger.Error("Start Collector ReadEntireSchedule is null!");
                    info = "Running Script doesn't support sample data updates!";
                    return false;
                }


                var keys = UpdateAllSamplesDataModel(schedule ,sampleExecutionStatus);


                logger.Debug(string.Format("Start ADD:{0} - Samples :{1} Updated:{2}", "CollectorKeys" , _allSamples.Count , keys));

                // Passes the ids of samples that are new or changed in this merge. The set can be
                // empty.
                FireUpdateSampleEvent(keys.ToArray());


            }
            return true;
        }




        /// <summary>
        /// Base state is cleared first. The three collections are cleared together under the lock,
        /// so a concurrent merge never sees them half emptied.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            lock (SyncSequenceTimingObject)
            {
                _allSamples.Clear();
                _allSamplesBySampleId.Clear();
                _allActionBlocksBySampleActionBlockId.Clear();
            }
        }

        /// <summary>
        /// Works in two passes. The schedule pass adds unknown samples and blocks and refreshes
        /// start, duration and state. The optional status pass overwrites sample states and block
        /// timings. The HashSet holds each changed sample id at most once.
        /// </summary>
        private IEnumerable<string> UpdateAllSamplesDataModel(
            ITimingInformation schedule , ISampleExecutionStatus sampleExecutionStatus = null)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException("schedule");
            }

            var updatedSamples = new HashSet<string>();

            foreach (var sample in schedule.SampleTimings)
            {

                SampleDataDto sampleDataDto;
                if (!_allSamplesBySampleId.TryGetValue(sample.SampleId, out sampleDataDto))
                {
                    sampleDataDto = new SampleDataDto()
                    {
                        SampleId = sample.SampleId,
                        ActionBlocks = new List<ActionBlockDataDto>()
                    };

                    _allSamples.Add(sampleDataDto);
                    _allSamplesBySampleId[sampleDataDto.SampleId] = sampleDataDto;
                    updatedSamples.Add(sampleDataDto.SampleId);
                }

                foreach (var actionBlock in sample.ActionBlocks)
                {
                   
                    // The block id is prefixed with its length, so block "1" of sample "23" and
                    // block "12" of sample "3" give different entries.
                    var key = BlockKey(actionBlock.Id, sample.SampleId);
                    ActionBlockDataDto actionBlockDataDto;
                    if (_allActionBlocksBySampleActionBlockId.TryGetValue(key, out actionBlockDataDto))
                    {
                        // Block start times in the schedule are relative to their sample, so the
                        // stored start is their sum. A sample start of 100 and a block start of 20
                        // store 120.
                        var newStartTime = sample.StartTime + actionBlock.StartTime;
                       
                        if (actionBlockDataDto.StartTime != newStartTime)
                        {
                            actionBlockDataDto.StartTime = newStartTime;
                            updatedSamples.Add(sampleDataDto.SampleId);
                        }
                        var newDuration = actionBlock.Duration;
                        if (actionBlockDataDto.Duration != newDuration)
                        {
                            actionBlockDataDto.Duration = newDuration;
                            updatedSamples.Add(sampleDataDto.SampleId);
                        }

                        var newState = actionBlock.State;
                        if (actionBlockDataDto.State != newState)
                        {
                            actionBlockDataDto.State = newState;
                            updatedSamples.Add(sampleDataDto.SampleId);
                        }

                        // Type and number are refreshed without marking the sample as changed.
                        actionBlockDataDto.Type = actionBlock.Type;
                        actionBlockDataDto.ActionBlockNumber = actionBlock.Id;
                    }
                    else
                    {
                        // A new block gets a fresh Guid and always marks its sample as changed.
                        actionBlockDataDto = new ActionBlockDataDto(Guid.NewGuid())
                        {
                            StartTime = sample.StartTime + actionBlock.StartTime,
                            Duration = actionBlock.Duration,
                            ActionBlockNumber = actionBlock.Id,
                            Type = actionBlock.Type,
                            State = actionBlock.State
                        };

                        sampleDataDto.ActionBlocks.Add(actionBlockDataDto);
                        _allActionBlocksBySampleActionBlockId[key] = actionBlockDataDto;
                        updatedSamples.Add(sampleDataDto.SampleId);
                    }
                }

            }

            if (sampleExecutionStatus != null)
            {
                foreach (var sampleState in sampleExecutionStatus.SampleStates)
                {

                    SampleDataDto sampleDataDto;
                    // Status entries for samples that are not in the schedule model are ignored.
                    if (_allSamplesBySampleId.TryGetValue(sampleState.SampleId, out sampleDataDto))
                    {
                      
                        // Mode is copied without marking the sample. Only a change in the
                        // converted state adds it to the result.
                        sampleDataDto.Mode = sampleState.Mode;
                        var newState = SampleStateConverter.ToJobState(sampleState.State);
                        if (sampleDataDto.State != newState)
                        {
                            sampleDataDto.State = newState;
                             updatedSamples.Add(sampleState.SampleId);
                        }

                        if (sampleState.ActionBlocks != null)
                        {
                            foreach (var actionBlock in sampleState.ActionBlocks)
                            {

                                var key = BlockKey(actionBlock.Id, sampleState.SampleId);

                                ActionBlockDataDto actionBlockDataDto;
                                if (_allActionBlocksBySampleActionBlockId.TryGetValue(key, out actionBlockDataDto))
                                {
                                    // Status values replace the block's values directly, and the
                                    // start is taken as given rather than added to the sample
                                    // start. These changes never add the sample to the returned
                                    // set.
                                    actionBlockDataDto.StartTime = actionBlock.StartTime;
                                    actionBlockDataDto.Duration = actionBlock.Duration;
                                    actionBlockDataDto.State = actionBlock.State;
                                }

                            }

                        }

                    }
                }
            }

            return updatedSamples;
        }


        /// <summary>
        /// Returns at once without a service or the timing feature. The timer is paused under the
        /// lock, but the lock is released as soon as the task is queued, so the task body runs
        /// unlocked.
        /// </summary>
        public override void EmitSequenceTimingUpdate()
        {
            if (ExecutionService == null)
            {
                return;
            }

            if (!Processor.Features.IsActive(ProtocolFeatures.V22SequenceTimingStatusUpdateEvent))
            {
                return;
            }

            lock (SyncSequenceTimingObject)
            {
                PauseBatchTimingUpdatedTimer();
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {

                    ISequenceStatus status = null;
                    try
                    {
                        status = ExecutionService.GetSequenceStatus();
                    }
                    catch (ArgumentException argumentException)
                    {
                        Processor.Features.Disable(ProtocolFeatures.V22SequenceTimingStatusUpdateEvent);
                        logger.Trace(argumentException,
                            "SequenceTimingStatusUpdate function failed. " + argumentException.Message);
                        return;
                    }
                    catch (Exception e)
                    {
                        logger.Trace(e, "SequenceTimingStatusUpdate function failed. " + e.Message);
                        return;

                    }


                    if (status != null && status.CurrentSample != null)
                    {

                        // current sample
                        JobTimingStatus currentSampleStatus = BatchTimingStatus.Empty.CurrentJobTiming;
                        if (!string.IsNullOrEmpty(status.CurrentSample.SampleId))
                        {

                            // The first sighting of a sample creates its timing entry with
                            // PalOffsetTime and caches it. Later sightings only move the end time.
                            if (
                                !ActiveSequenceTimingJobStates.TryGetValue(status.CurrentSample.SampleId,
                                    out currentSampleStatus))
                            {
                                currentSampleStatus = new JobTimingStatus(PalOffsetTime,
                                    status.CurrentSample);
                                ActiveSequenceTimingJobStates[status.CurrentSample.SampleId] = currentSampleStatus;
                            }
                            else
                            {
                                currentSampleStatus.UpdateTime(status.CurrentSample.EndTime);
                            }

                        }

                        // Next sample
                        JobTimingStatus nextSampleStatus = BatchTimingStatus.Empty.CurrentJobTiming;
                        if (status.NextSample != null &&
                            !string.IsNullOrEmpty(status.NextSample.SampleId))
                        {

                            if (
                                !ActiveSequenceTimingJobStates.TryGetValue(status.NextSample.SampleId,
                                    out nextSampleStatus))
                            {
                                // Unlike the current sample, the next one is built from its id,
                                // start and end.
                                nextSampleStatus = new JobTimingStatus(PalOffsetTime,
                                    status.NextSample.SampleId, status.NextSample.StartTime, status.NextSample.EndTime);
                                ActiveSequenceTimingJobStates[status.NextSample.SampleId] = nextSampleStatus;

                            }
                            else
                            {
                                nextSampleStatus.UpdateTime(status.NextSample.EndTime);
                            }

                        }



                        // The batch status is rebuilt only once ExecutionStartTime is set.
                        // Otherwise the previous status is kept, but the event below still fires.
                        if (ExecutionStartTime != DateTime.MinValue)
                        {
                            CurrentSequenceTimingStatus =
                                new BatchTimingStatus(PalOffsetTime, ExecutionStartTime, status.EndTime, currentSampleStatus,
                                    nextSampleStatus);
                        }


                        Processor.FireBatchJobTimingUpdateEvent();

                        // The timer is resumed only on this branch.
                        ResumeBatchTimingUpdatedTimer();

                    }
                    else
                    {
                        // No current sample resets the status to empty, and this path leaves the
                        // timer paused.
                        CurrentSequenceTimingStatus = BatchTimingStatus.Empty;
                    }

                    logger.Debug("SequenceTimingStatusUpdate {0}", CurrentSequenceTimingStatus);
                });
            }
        }


        /// <summary>
        /// Convert.ToString turns the block id into text. Block 1 of sample "23" gives "1:123", and
        /// block 12 of sample "3" gives "2:123".
        /// </summary>
        private static string BlockKey(object blockId, string sampleId)
        {
            var id = Convert.ToString(blockId);
            return id.Length + ":" + id + sampleId;
        }

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    }
}
