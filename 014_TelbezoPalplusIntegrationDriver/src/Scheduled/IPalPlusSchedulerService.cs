using System;
using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Contract for the scheduler side of the driver: configuration, methods and their parameters,
    /// the local sample queue, batches, schedule calculation, run control, job progress events and
    /// the instrument lock. Per the member docs, QueueForRun adds to a local queue counted by
    /// CountQueue. StartRun and CreateBatch take all queued samples, and CreateBatch clears the
    /// queue. The StartCalculateSchedule overloads that are not obsolete ignore the queue.
    /// StartBatch works on a batch the caller already holds.
    /// </summary>
    public interface IPalPlusSchedulerService
    {
        /// <summary>
        /// Gets the System configuration.
        /// </summary>
        SchedulerConfiguration GetConfiguration();

        /// <summary>
        /// Sets the system configuration.
        /// </summary>
        /// <param name="schedulerConfiguration">The new scheduler system configuration.</param>
        void SetConfiguration(SchedulerConfiguration schedulerConfiguration);

        /// <summary>
        /// Determines whether the method name is a built-in method.
        /// </summary>
        /// <param name="methodName">Method name.</param>
        /// <returns></returns>
        bool IsBuiltInMethod(string methodName);

        /// <summary>
        /// Determines whether the specified method exists.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        bool HasMethod(string methodName);

        /// <summary>
        /// Gets all available method names.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetMethodNames();

        /// <summary>
        /// Checks if the xml stream contains a valid method.
        /// </summary>
        /// <param name="methodStream">Xml method stream to check.</param>
        /// <param name="info">The methods version and layout version.</param>
        /// <returns>Flag that indicates wether the stream contains a valid method or not.</returns>
        /// <exception cref="ArgumentNullException">If method stream is null.</exception>
        bool CheckMethodFile(Stream methodStream, out IMethodInfo info);

        /// <summary>
        /// Checks if the xml stream contains a valid method.
        /// </summary>
        /// <param name="methodArray"></param>
        /// <param name="info">The methods version and layout version.</param>
        /// <returns>Flag that indicates wether the stream contains a valid method or not.</returns>
        bool CheckMethodFile(byte[] methodArray, out IMethodInfo info);

        /// <summary>
        /// Loads a xml method oder script to the method path inside the pal system.
        /// </summary>
        /// <param name="xmlMethodStream">Method or script as xml document stream.</param>
        /// <returns></returns>
        string LoadMethodOrScript(Stream xmlMethodStream);

        /// <summary>
        /// Loads a xml method or script to the method path inside the pal system.
        /// </summary>
        /// <param name="xmlMethodStream">Method or script as xml document stream.</param>
        /// <param name="newMethodName">The new method name.</param>
        /// <returns></returns>
        string LoadMethodOrScript(Stream xmlMethodStream, string newMethodName);

        /// <summary>
        /// Loads a xml method or script to the method path inside the pal system.
        /// </summary>
        /// <param name="xmlMethodStream">Method or script as xml document stream.</param>
        /// <param name="newMethodName">The new method name.</param>
        /// <param name="targetConfiguration">Configuration which allows to find all required modules and their needed tool configs. If null, the currently loaded configuration will be used.</param>
        /// <returns></returns>
        string LoadMethodOrScript(Stream xmlMethodStream, string newMethodName, IPalPlusConfigurationService targetConfiguration);

        /// <summary>
        /// Removes the specified method.
        /// </summary>
        /// <param name="methodName">Name of the method to be removed.</param>
        void RemoveMethod(string methodName);

        /// <summary>
        /// Saves the method from xml stream.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="xmlStream">The xml stream of the method.</param>
        void SaveMethod(string methodName, Stream xmlStream);

        /// <summary>
        /// Sets the method parameters for the specified method.
        /// </summary>
        /// <param name="methodName">The name of the method.</param>
        /// <param name="methodParameters">The method parameters.</param>
        void SetMethodParameters(string methodName, ParameterCollection methodParameters);

        /// <summary>
        /// Sets the method parameters for the specified method.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="methodParameters">The method parameters.</param>
        /// <param name="resetAllParameterToItsDefaults">Flag that indicates wether method parameter without an value should be rated by their default value or not.</param>
        void SetMethodParameters(string methodName, ParameterCollection methodParameters, bool resetAllParameterToItsDefaults);

        /// <summary>
        /// Gets the method parameters for the specified method.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        /// <exception cref="MethodNotFoundException">If method was not loaded or was not found in the method path within the pal system.</exception>
        ParameterCollection GetMethodParameters(string methodName);

        /// <summary>
        /// Used internally...
        /// </summary>
        /// <param name="methodName"></param>
        /// <returns></returns>
        ParameterCollection GetMethodParametersRight(string methodName);

        /// <summary>
        /// Gets the method definition.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        /// <exception cref="MethodNotFoundException">If method was not loaded or was not found in the method path within the pal system, or if the method definition could not be loaded (e.g. if the method is invalid).</exception>
        IMethodDefinition GetMethodDefinition(string methodName);

        /// <summary>
        /// Reads content of medthod definition from script.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="script"></param>
        /// <returns></returns>
        IMethodDefinition GetMethodDefinition(string methodName, string script);

        /// <summary>
        /// Validates the specified method.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <returns>A collection of validation info. If the collection is empty everything seems fine.</returns>
        IEnumerable<IValidationMessage> ValidateMethod(string methodName);

        /// <summary>
        /// Validates if the parameters are suited for the method.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="validationParameters">The parameters that should be validated.</param>
        /// <returns>A collection of validation info. If the collection is empty everything seems fine.</returns>
        IEnumerable<IValidationMessage> ValidateMethodParameters(string methodName, ParameterCollection validationParameters);

        /// <summary>
        /// Queues the sample by sample parameters to create a sample set package. This gives more flexiblity while running samples.
        /// E.g. it is possible to create seperate sample sets for seperate clients. 
        /// If the method name is null it will use the current set configuration even if
        /// all given sample parameters contain a custom method name.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="displayName">Name to identify the sample in lists</param>
        /// <param name="sampleParameters">The sample parameters.</param>
        /// <returns>The internal identifier of the sampleset package.</returns>
        /// <exception cref="SampleException">If sample queue failed.</exception>
        string QueueForRun(string methodName, string displayName, ParameterCollection sampleParameters);

        /// <summary>
        /// Queues the sample by sample parameters to create a sample set package. This gives more flexiblity while running samples.
        /// E.g. it is possible to create seperate sample sets for seperate clients. If no method name is specified it will use the current set configuration.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="sampleParameters">The sample parameters.</param>
        /// <returns>The internal identifier of the sampleset package.</returns>
        /// <exception cref="SampleException">If sample queue failed.</exception>
        string QueueForRun(string methodName, ParameterCollection sampleParameters);

        /// <summary>
        /// Runs all previously with Queue Method queued for run samples.
        /// If given, the sample parameters are used to complete a previously queued sample set package.
        /// If sample parameters are given, the sampleparameters can be empty, but this can cause problems if some sample parameters are required for a proper start up.
        /// </summary>
        /// <returns>The id of the batch</returns>
        /// <exception cref="SampleException">If run failed.</exception>
        IJobInfoBatch StartRun(bool useOptimizedStartupForSingleSampleBatch = false, Action<IJobInfoBatch> calledBeforeStartedInitializeBatchEventHandlers = null);

        /// <summary>
        /// Queues the method for run and runs all previously with Queue Method queued samples. If given, the sample parameters are used to complete a previously queued sample set package.
        /// If sample parameters are given, the sampleparameters can be empty, but this can cause problems if some sample parameters are required for a proper start up.
        /// </summary>
        /// <returns>The id of the batch</returns>
        /// <exception cref="SampleException">If run failed.</exception>
        IJobInfoBatch AddSamplesToRunningBatch();

        /// <summary>
        /// Creates a Batch Containing all queued samples Defined per sample and clears the samples queued locally
        /// </summary>
        /// <returns></returns>
        [Obsolete("The useOptimizedStartupForSingleSampleBatch Flag is not applicable anymore!")]
        IJobInfoBatch CreateBatch(bool useOptimizedStartupForSingleSampleBatch = false);

        /// <summary>
        /// Creates a Batch Containing all queued samples Defined per sample and clears the samples queued locally
        /// </summary>
        /// <returns></returns>
        IJobInfoBatch CreateBatch();

        /// <summary>
        /// Sends the batch to the Manager and starts the batch imediatly (batch calculation for currently queued batches will complete all calculation before a new calculation will start, or run changes will be performed).
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        string StartBatch(IJobInfoBatch batch);

        /// <summary>
        /// Starts the Calculation if it's not running allready. Returns true if the calculation was started or false
        /// </summary>
        /// <returns></returns>
        [Obsolete("Use StartCalculateSchedule(out IJobInfoBatch) instead")]
        bool StartCalculateSchedule(bool clearLocallyQueuedSamples);

        /// <summary>
        /// Starts the Calculation if it's not running allready. Returns true if the calculation was started or false
        /// </summary>
        /// <returns></returns>
        [Obsolete("Use StartCalculateSchedule(out IJobInfoBatch) instead")]
        bool StartCalculateSchedule(bool clearLocallyQueuedSamples, TimeSpan fittingResolution);

        /// <summary>
        /// Starts a schedule calculation, but ignores locally queued samples
        /// </summary>
        /// <param name="batchToCalculate"></param>
        /// <returns></returns>
        bool StartCalculateSchedule(IJobInfoBatch batchToCalculate);

        /// <summary>
        /// Starts a schedule calculation, but ignores locally queued samples
        /// </summary>
        /// <param name="calculatedJob">the batch/job that has been created for the calculation</param>
        /// <returns></returns>
        bool StartCalculateSchedule(out IJobInfoBatch calculatedJob);

        /// <summary>
        /// Aborts the running schedule.
        /// </summary>
        /// <exception cref="SampleException">If no sample is running.</exception>
        /// <exception cref="AbortException">If PAL system could not abort currently running sample sets.</exception>
        void AbortRun();

        /// <summary>
        /// Aborts the run.
        /// </summary>
        /// <param name="clearLocallyQueuedForRunSamples">Indicates method inputs should be inserted ar the queue head or at the end.</param>
        void AbortRun(bool clearLocallyQueuedForRunSamples);

        /// <summary>
        /// Clears the queue.
        /// </summary>
        void ClearQueue();

        /// <summary>
        /// Gets the amount of sampleset packages which are currently queued for run.
        /// </summary>
        /// <returns></returns>
        int CountQueue { get; }

        /// <summary>
        /// Stops the run.
        /// </summary>
        void StopRun();

        /// <summary>
        /// Stops the run.
        /// </summary>
        /// <param name="clearLocallyQueuedForRunSamples">Indicates method inputs should be inserted ar the queue head or at the end.</param>
        void StopRun(bool clearLocallyQueuedForRunSamples);

        /// <summary>
        /// Looks up a single job by its string id.
        /// </summary>
        IJobInfo GetJobInfo(string jobId);

        /// <summary>
        /// Batch-level notification. It uses the same argument type as JobBatchCompleted, so one
        /// handler can serve both.
        /// </summary>
        event EventHandler<JobBatchEventArgs> JobBatchStarted;

        /// <summary>
        /// Per-job notification, unlike the batch-level events around it, so it carries
        /// JobEventArgs.
        /// </summary>
        event EventHandler<JobEventArgs> JobUpdated;

        /// <summary>
        /// Counterpart of JobBatchStarted with the same argument type.
        /// </summary>
        event EventHandler<JobBatchEventArgs> JobBatchCompleted;

        /// <summary>
        /// Pushes timing changes for a batch. The current BatchTimingStatus can also be read on
        /// demand through GetJobBatchTimingStatus.
        /// </summary>
        event EventHandler<JobBatchTimingUpdatedEventArgs> JobBatchTimingUpdated;

        /// <summary>
        /// Pull-style read of batch timing, for callers not subscribed to JobBatchTimingUpdated.
        /// </summary>
        BatchTimingStatus GetJobBatchTimingStatus();

        /// <summary>
        /// Reports the outcome as a bool, so callers must check it. The lock type chosen here is
        /// not passed to Unlock, which takes no argument.
        /// </summary>
        bool Lock(PalPlusLockType lockType);

        /// <summary>
        /// Takes neither a lock type nor an owner, unlike Lock and CanLock.
        /// </summary>
        bool Unlock();

        /// <summary>
        /// Checks a lock type without taking it. Another caller may lock in between, so the result
        /// of a later Lock call still has to be checked.
        /// </summary>
        bool CanLock(PalPlusLockType lockType);

        /// <summary>
        /// Read-only; in this contract the lock state changes only through Lock and Unlock.
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Obsolete alias with the same optional flag as StartRun. It has no hook for acting on the
        /// batch before it starts; only StartRun offers that through its second parameter.
        /// </summary>
        [Obsolete("Use StartRun instead.")]
        IJobInfoBatch StartRunAsBatch(bool useOptimizedStartupForSingleSampleBatch = false);

        #region Obsoletes

        /// <summary>
        /// Every signal member in this region is obsolete and points to IPalPlusSignalsService. Its
        /// members take ISignal instead of the separate InputSignal and OutputSignal types. This
        /// one accepts only an input signal.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        void SetSignal(InputSignal inputSignal, bool state);

        /// <summary>
        /// The replacement WaitForSignal(ISignal, TimeSpan) returns a WaitForSignalResult instead
        /// of a bare bool, so a caller moving over must handle a different result type.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(InputSignal signal, TimeSpan timeout);

        /// <summary>
        /// Output-signal twin of the input-signal overload above, with the same bool result.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(OutputSignal signal, TimeSpan timeout);

        /// <summary>
        /// No timeout argument. The obsolete bool overload in IPalPlusSignalsService covers this
        /// case with a null timeout, which its doc calls infinite.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(InputSignal signal);

        /// <summary>
        /// Output-signal twin of the untimed input overload above.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(OutputSignal signal);

        /// <summary>
        /// Returns bool. The replacement's doc says it returns true only when a matching pending
        /// wait was found and removed.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool CancelWaitingSignal(InputSignal signal);

        /// <summary>
        /// Output-signal twin of the cancel overload above.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool CancelWaitingSignal(OutputSignal signal);

        /// <summary>
        /// Takes no signal and returns nothing; it ends every pending wait, not one signal's.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        void CancelAllWaitingSignals();

        #endregion
    }
}
