/*
 * Event data for the V4 run processor. An action-block update carries a UTC timestamp, the runtime
 * event and the affected block. A batch update carries the block whose timing change reached the
 * batch. A sample-state update carries the job and a snapshot of the sample's state and id.
 */
using Telbezo.Palplus.SchedulerInterface.Interface;
using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;


namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    public class RunProcessorActionBlockUpdateArgs : EventArgs
    {
        private RunProcessorActionBlockUpdateArgs( )
        {

        }

        /// <summary>
        /// Rejects a null event or block and any timestamp whose Kind is not Utc; from the schedule
        /// args only the Event value is kept.
        /// </summary>
        internal RunProcessorActionBlockUpdateArgs( DateTime timeStampUtc, ScheduleEventArgs scheduleEventArgs, RpSampleActionBlock actionBlock )
        {
            if ( scheduleEventArgs == null )
            {
                throw new ArgumentNullException( nameof( scheduleEventArgs ) );
            }

            if ( actionBlock == null )
            {
                throw new ArgumentNullException( nameof(actionBlock ) );
            }

            if ( timeStampUtc.Kind != DateTimeKind.Utc )
            {
                throw new ArgumentException( $"{nameof(timeStampUtc)} must be an UTC date!" );
            }

            TimeStampUtc = timeStampUtc;

            Event = scheduleEventArgs.Event;
            ActionBlock = actionBlock;
        }


        public DateTime TimeStampUtc { get; }
        internal RpSampleActionBlock ActionBlock { get; }

        internal RpSample Sample => ActionBlock?.Sample;

        /// <summary>
        /// Read from the live sample on each access, so it shows the sample's end time at that
        /// moment, not at construction.
        /// </summary>
        public int SampleEndTime => Sample.EndTime;

        public ScheduleRuntimeEvent Event { get; }

        public override string ToString( )
        {
            return $"<{nameof( RunProcessorActionBlockUpdateArgs )} SampleId:{Sample.SampleId} EndTime:{SampleEndTime} Event:{Event} ActionBlock:{ActionBlock}  >";
        }
    }

    class RpBatchUpdateArgs : EventArgs
    {
        RpBatchUpdateArgs( )
        {

        }

        internal RpBatchUpdateArgs( RpSampleActionBlock actionBlock )
        {
            ActionBlock = actionBlock;
        }

        public RpSampleActionBlock ActionBlock { get; }

        public RpSample Sample => ActionBlock?.Sample;

        public RpSampleBatch Batch => Sample?.Batch;

        /// <summary>
        /// Read live through the block, its sample and its batch on each access.
        /// </summary>
        public int BatchEndTime => Batch.EndTime;
    }


    public class RunProcessorSampleStateUpdatedArgs : EventArgs
    {
        private RunProcessorSampleStateUpdatedArgs( )
        {

        }

        /// <summary>
        /// JobState and SampleId are copied at construction, so later changes to the sample do not
        /// show in these args.
        /// </summary>
        internal RunProcessorSampleStateUpdatedArgs( IJobInfo jobInfo, RpSample sample )
        {
            JobInfo = jobInfo;
            JobState = sample.JobState;
            SampleId = sample.SampleId;
        }

        public IJobInfo JobInfo { get; }
        public PalPlusSampleState JobState { get; }
        public string SampleId { get; }

        public override string ToString( )
        {
            return $"<{nameof( RunProcessorSampleStateUpdatedArgs )} Sample:{SampleId} is {JobState}  >";
        }
    }
}
