using System;

using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    [PublicAPI]
    internal class JobBatchLegacy : JobBatch, IJobBatchInternalLegacy
    {
        /// <summary>
        /// Batch State observer.
        /// </summary>
        public SequenceStateObserver StateObserver { get; private set; }

        public override TimeSpan ElapsedTimeSinceFinalEvent => FinalCompleteDelayEvent.TimeSinceFinalEventSent;

        /// <summary>
        /// The final completion event is delayed by 15000 and the started event by 6000, in the
        /// units DelayEvent uses. ElapsedTimeSinceFinalEvent reads from the completion one.
        /// </summary>
        public DelayEvent FinalCompleteDelayEvent { get; } = new DelayEvent(15000);

        public DelayEvent FinalStartedDelayEvent { get; } = new DelayEvent(6000);

        /// <summary>
        /// robust c-tor
        /// </summary>
        /// <remarks>History/Design Note:
        /// This has been moved to this class to make it possible for V21 and above strategies to use a different looping state observer.
        /// And to save observer memory allocation for FW 4.6 and above which does not require a delayed completion like V21 and V24.
        /// Other solution would have been to add properties to the IJobInfo interface. 
        /// </remarks>
        /// <param name="processor"></param>
        internal JobBatchLegacy(IJobProcessorInternal processor) : base(processor)
        {
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~JobBatchLegacy()
        {
            Dispose();
        }

        /// <summary>
        /// Query the status of the batch.
        /// </summary>
        public override bool HasCompleted => StateObserver == null ? false : StateObserver.Terminated;

        /// <summary>
        /// Set Completed to true, informally.
        /// </summary>
        public override void SetCompleted()
        {
            // SetCompleted before InitializeStart does nothing, so the batch stays not completed.
            if (StateObserver == null)
            {
                return;
            }

            StateObserver.Terminated = true;
        }

        /// <summary>
        /// Remove a single job from a batch.
        /// </summary>
        /// <param name="sampleId">SampleId to remove</param>
        public override void RemoveSample(string sampleId)
        {
            base.RemoveSample(sampleId);

            // The observer has to be updated after any change to the sample set, or its view of
            // the batch gets out of date.
            StateObserver?.UpdateToSamplesInBatch();
        }

        /// <summary>
        /// Factory to produce the right jobinfo based on jobbatch type
        /// </summary>
        /// <param name="sampleId">SampleId to create.</param>
        /// <param name="sampleObject">Sample to use.</param>
        /// <param name="location">Its location.</param>
        /// <returns>New JobInfo</returns>
        public override JobInfo CreateJob(string sampleId, ISampleDescription sampleObject, ISamplePosition location)
        {
            return new JobInfoLegacy(sampleId, sampleObject, location, Processor, this);
        }

        /// <summary>
        /// Extra Legacy Forecast Implementation that requires an update of the observer after an Add sample.
        /// </summary>
        /// <param name="sampleId">SampleId to add.</param>
        /// <param name="sampleObject">Sample to add.</param>
        /// <param name="location">Location of sample.</param>
        /// <returns></returns>
        public override IJobInfo AddSample(string sampleId, ISampleDescription sampleObject, ISamplePosition location)
        {
            IJobInfo info = base.AddSample(sampleId, sampleObject, location);

            StateObserver?.UpdateToSamplesInBatch();

            return info;
        }

        public override void InitializeStart()
        {
            // The base initialization runs before the double-start check, so a second start still
            // repeats the base step before this throws.
            base.InitializeStart();

            if (this.StateObserver != null)
            {
                throw new DriverOperationFailedException("This JobBatch has already been started!");
            }

            this.StateObserver = new SequenceStateObserver(this);
            // The observer is synced with the samples added before the start. Later adds and
            // removes keep it in sync through the overrides above.
            this.StateObserver.UpdateToSamplesInBatch();

            // The delay events are reset only at start, so each batch run begins with fresh
            // delays.
            this.FinalCompleteDelayEvent.Reset();
            this.FinalStartedDelayEvent.Reset();
        }
    }
}
