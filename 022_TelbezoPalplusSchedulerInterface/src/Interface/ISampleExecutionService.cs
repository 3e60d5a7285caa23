using System;
using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Enums;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    ///   Represents the scheduler service interface.
    /// </summary>
    public interface ISampleExecutionService : IService
    {
        /// <summary>
        /// Calculates the complete schedule that would be executed if execute sample would be called with the given sample parameterizations.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="scriptDatas">The array of samples.</param>
        void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> scriptDatas);

        /// <summary>
        /// Calculates the complete schedule that would be executed if execute sample would be called with the given sample parameterizations with a given fitting resolution.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="scriptDatas">The array of samples.</param>
        /// <param name="fittingResolutionInTicks">The fitting resolution in ticks. 1 millisecond (standard) would be TimeSpan.TicksPerMillisecond.<see cref="TimeSpan.TicksPerMillisecond"/></param>
        void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> scriptDatas, long fittingResolutionInTicks);

        /// <summary>
        /// Deletes the current complete schedule.
        /// </summary>
        [Obsolete("Schedule cannot be deleted any more since v.2.4")]
        void DeleteSchedule();

        /// <summary>
        /// Reads the entire scheduler forecast.
        /// </summary>
        /// <returns>A copy of the scheduler forecast.</returns>
        ITimingInformation ReadEntireSchedule();

        /// <summary>
        /// Reads part of the scheduler forecast based on a list of sample ids.
        /// </summary>
        /// <param name="sampleIds">List of sample ids.</param>
        /// <param name="includeResources">Determines if the returned timing information should include additional information about the allocated physical resources.</param>
        /// <returns>A copy of the scheduler forecast for the requested samples.</returns>
        ITimingInformation ReadSchedule(IList<string> sampleIds, bool includeResources);

        /// <summary>
        /// Returns the immutable data of the samples in the current batch as an array. Unlike
        /// ReadEntireSchedule, which returns a forecast, this gives the per-sample data of the
        /// batch itself.
        /// </summary>
        ImmutableSampleData[] GetCurrentBatchImmutableData();

        /// <summary>
        /// <para>Triggers scheduler forecast calculation with a given type of <paramref name="schedulerForecastType"/>.</para>
        ///  <para>Throws if '<paramref name="schedulerForecastType"/>' is '<see cref="SchedulerForecastType.Local"/>' but no scheduler forecast existed before</para>
        /// </summary>
        /// <param name="schedulerForecastType">The type of scheduler forecast calculation that should be executed.</param>
        /// <param name="fittingResolutionInTicks">The resolution in ticks of the calculated schedule forecast.
        /// This defines the size of the gaps between tasks becoming taken (only the multiples of this number will be non-zero, others will remain empty). Pass 0 to keep the previous resolution.</param>
        void TriggerScheduleForecastCalculation(SchedulerForecastType schedulerForecastType, long fittingResolutionInTicks);

        /// <summary>
        /// Fires after schedule update happened.
        /// </summary>
        event EventHandler ScheduleUpdated;

        /// <summary>
        /// Fires after schedule execution stopped or started.
        /// </summary>
        event EventHandler<ScheduleEventArgs> ScheduleExecutionEvent;

        /// <summary>
        /// Retrieves the global status of sample service.
        /// </summary>
        /// <returns>Object listing all running samples and all scheduled samples.</returns>
        ISampleExecutionStatus GetSampleExecutionStatus();

        /// <summary>
        /// Retrieves the status of sample service for a given client.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <returns>Object listing running and scheduled samples belonging to the client.</returns>
        ISampleExecutionStatus GetSampleExecutionStatus(string clientId);

        /// <summary>
        /// Retrieves the global status of sequence service.
        /// </summary>
        /// <returns>Object listing all running and scheduled sequences.</returns>
        ISequenceStatus GetSequenceStatus();

        /// <summary>
        /// Retrieves the status of sequence service for a given client.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <returns>Object listing running and scheduled sequences belonging to the client.</returns>
        ISequenceStatus GetSequenceStatus(string clientId);

        /// <summary>
        /// Execute a single given sample.
        /// The sample can be a sample definition in classic mode or a handshaken callable method in the TELBEZO Script language.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="scriptData">The sample definition or a callable TELBEZO Script.</param>
        void CreateAndExecuteSample(string clientId, ISampleDescription scriptData);

        /// <summary>
        /// Execute a list of samples as a sample batch.
        /// If more than one sample is given in the list, the samples are considered as sample batch to be executed.
        /// To ensure that all samples are executed, the samples must not use any variant priority and they
        /// have to obey the batch size configuration given from the interface.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="samples">List of samples that should be executed as sample batch.</param>
        /// <param name="useOverlappableScheduler">If the overlappable scheduler should be used.</param>
        void ExecuteSamples(string clientId, IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler);

        /// <summary>
        /// Execute a list of samples as a sample batch.
        /// If more than one sample is given in the list, the samples are considered as sample batch to be executed.
        /// To ensure that all samples are executed, the samples must not use any variant priority and they
        /// have to obey the batch size configuration given from the interface.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="samples">List of samples that should be executed as sample batch.</param>
        uint ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples);

        /// <summary>
        /// Execute a list of samples as a sample batch.
        /// If more than one sample is given in the list, the samples are considered as sample batch to be executed.
        /// To ensure that all samples are executed, the samples must not use any variant priority and they
        /// have to obey the batch size configuration given from the interface.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="samples">List of samples that should be executed as sample batch.</param>
        /// <param name="executeWithSchedule">If set to true and the scheduler is running, the samples are executed based on the current schedule.</param>
        uint ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples, bool executeWithSchedule);

        /// <summary>
        /// Add a sample to an already running batch.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="scriptData">The sample.</param>
        /// <param name="batchId">The batch id.</param>
        void AddSampleToRunningBatch(string clientId, ISampleDescription scriptData, uint batchId);

        /// <summary>
        /// Fires if the state of a sample changed.
        /// </summary>
        event EventHandler<SampleStateChangedEventArgs> SampleStateChanged;

        /// <summary>
        /// Fires if the sequence is aborted.
        /// </summary>
        event EventHandler SequenceAborted;


        /// <summary>
        /// Occurs when a sequence starts using a simplified EventArgs structure.
        /// </summary>
        event EventHandler<SequenceEventArgs> SequenceStarted;

        /// <summary>
        /// Occurs when a sequence finishes using a simplified EventArgs structure.
        /// </summary>
        event EventHandler<SequenceEventArgs> SequenceFinished;

        /// <summary>
        /// Determines whether ExecuteSample() for the given client id would at the moment lead to an InvalidCallException, <c>false</c> otherwise.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <returns>The value.</returns>
        bool CanExecuteSample(string clientId);

        /// <summary>
        /// Determines whether ExecuteSample() for the current client id would at the moment lead to an InvalidCallException, <c>false</c> otherwise.
        /// </summary>
        /// <returns>The value.</returns>
        bool CanExecuteSample();

        /// <summary>
        /// Gets the result and execution log for the specified sample of a specific client as dto.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="sampleId">The sample id.</param>
        /// <returns>The result and execution log for the specified sample.</returns>
        IExecutionLogData GetExecutionLogAsDto(string clientId, string sampleId);

        /// <summary>
        /// Gets the result and execution log for the specified sample of the current client as dto.
        /// </summary>
        /// <param name="sampleId">The sample id.</param>
        /// <returns>The result and execution log for the specified sample.</returns>
        IExecutionLogData GetExecutionLogAsDto(string sampleId);

        /// <summary>
        /// Gets the result and execution log for the specified sample. The log is provided as stream.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="sampleId">The sample id.</param>
        /// <returns>The result and execution log for the specified sample.</returns>
        Stream GetExecutionLog(string clientId, string sampleId);

        /// <summary>
        /// Stops the scheduling of the samples of the given client polling the samples state every 500ms until all samples are stopped.
        /// </summary>
        void StopMySamples(string clientId);

        /// <summary>
        /// Stops the scheduling of the samples of the current client polling the samples state every 500ms until all samples are stopped.
        /// </summary>
        void StopMySamples();

        /// <summary>
        /// Aborts the scheduling of the samples of the given client polling the samples state every 500ms until all samples are aborted.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        void AbortMySamples(string clientId);

        /// <summary>
        /// Aborts the scheduling of the samples of the current client polling the samples state every 500ms until all samples are aborted.
        /// </summary>
        void AbortMySamples();

        /// <summary>
        /// Aborts all samples of all clients having the given role.
        /// </summary>
        /// <param name="roleName">The client's role name.</param>
        void AbortTheirSamples(string roleName);

        /// <summary>
        /// Aborts all samples of all clients.
        /// </summary>
        void AbortAllSamples();

        /// <summary>
        /// Reports the CDS ready flag held for the given client. It pairs with SetCdsReady, so the
        /// value read here is whatever was last set for that client id. Samples whose
        /// WaitForCdsBeforeStart is true are described as waiting for the CDS before they start.
        /// </summary>
        bool IsCdsReady(string clientId);

        /// <summary>
        /// Sets the CDS ready flag for the given client id, which IsCdsReady then reports. Each
        /// client id has its own flag, so setting it for one client leaves the others unchanged.
        /// </summary>
        void SetCdsReady(string clientId, bool state);
        /// <summary>
        /// Executes a sample that only have to be executed during developing or for testing or for researching.
        /// It will not take unused resources, but reserves all required resources.
        /// </summary>
        /// <param name="clientId">Title: ClientId.</param>
        /// <param name="sample">Title: Sample.
        /// Help: The sample to execute.</param>
        /// <param name="executeStepwise">Situation: ExecuteForTesting. Title: With Loop Stepping.
        /// Help: User has to explicitly command next loop iteration.
        /// 
        /// The loop can either execute continuously four times to reach max fill level (4) first time and then
        /// wait for input.
        /// Or use a two-phase approach: While filling it executes continuously, but after changing it's mode to
        /// EmptyingVialsPool it will wait for input to step.
        /// 
        /// If suppressCleanup is true, loop will never finish stepping.</param>
        /// <param name="suppressAnyCleanupAndReset">Situation: ExecuteForTesting. Title: Suppress Any Cleanup And Reset.
        /// Help: Cleanup and reset will be suppressed after sample finished execution, no robot reset and may require
        /// 	 management of DW switch and such by user.</param>
        void ExecuteSampleForTesting(string clientId, ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset);

        /// <summary>
        /// Executes a sample that only have to be executed during developing or for testing or for researching.
        /// It will not take unused resources, but reserves all required resources.
        /// </summary>
        /// <param name="sample">Title: Sample.
        /// Help: The sample to execute.</param>
        /// <param name="executeStepwise">Situation: ExecuteForTesting. Title: With Loop Stepping.
        /// Help: User has to explicitly command next loop iteration.
        /// 
        /// The loop can either execute continuously four times to reach max fill level (4) first time and then
        /// wait for input.
        /// Or use a two-phase approach: While filling it executes continuously, but after changing it's mode to
        /// EmptyingVialsPool it will wait for input to step.
        /// 
        /// If suppressCleanup is true, loop will never finish stepping.</param>
        /// <param name="suppressAnyCleanupAndReset">Situation: ExecuteForTesting. Title: Suppress Any Cleanup And Reset.
        /// Help: Cleanup and reset will be suppressed after sample finished execution, no robot reset and may require
        /// 	 management of DW switch and such by user.</param>
        void ExecuteSampleForTesting(ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset);

        /// <summary>
        /// Closes the activity that is currently executed and starts the one that would be executed next if loop stepping was not enabled.
        /// Does nothing if the currently executed activity is the last one in the sample definition.
        ///  Note, if the current activity is as well part of the loop as all present activities of the next loop
        ///  cycle, it will not stop at the next cycle. It will stop at the next activity of a loop that does not change.
        /// </summary>
        void StepToNextActivity();

        /// <summary>
        /// Occurs when the Stepwise Execution Is Stopped At The Next Activity.
        /// Gets the Name of the Last Activity and the Sample Id.
        /// </summary>
        event EventHandler<StoppedAtNextActivityEventArgs> StoppedAtNextActivity;

        /// <summary>
        /// Disables the stepwise execution of actionblocks leading to an immediate execution if the
        /// sample in question is still stepwise executed.
        /// </summary>
        void DisableStepwiseExecution();


        /// <summary>
        /// Pauses the currently executing sequence and finished samples for the
        /// given client.
        /// </summary>
        bool RequestPause(string clientId);

        /// <summary>
        /// Requests to resume the currently paused sequence and sample execution for the
        /// given client, returns whether the request was successful.
        /// </summary>
        bool Resume(string clientId);

        /// <summary>
        /// Occurs when a scheduler instruction "Invoke" was executed. The event passed to the event handler contains the name of the activity which was invoked.
        /// </summary>
        event EventHandler<InjectedSignalEventArgs> InjectedSignalEvent;
    }
}
