using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Additional administration service which allows a connected client to write timing
    /// information values. This should only be used for analysis and debugging as the
    /// scheduler core gets replaced by other values.
    /// </summary>
    public interface ISchedulerTestingService : IService
    {
        /// <summary>
        /// Disables the scheduler's running executor. This makes it easier to 
        /// add multiple samples before they get executed already.
        /// </summary>
        void DisableExecutor();

        /// <summary>
        /// Enables the scheduler's running executor. If samples where previously
        /// queued they will be executed immediately.
        /// </summary>
        void EnableExecutor();

        /// <summary>
        /// Gets the total number of samples that are currently queued.
        /// </summary>
        /// <returns>number of queued samples</returns>
        int GetTotalNumberOfQueuedSamples();

        /// <summary>
        /// Gets the number of queued samples for a specific client
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        /// <returns>number of queued samples</returns>
        int GetNumberOfQueuedSamples(string clientId);

        /// <summary>
        /// Gets the number of queued samples for the current client
        /// </summary>
        /// <returns>
        /// number of queued samples
        /// </returns>
        int GetNumberOfQueuedSamples();

        /// <summary>
        /// Gets the total number of samples which are currently executed.
        /// Usually this can only be 0 or 1
        /// </summary>
        /// <returns>number of executed samples</returns>
        int GetTotalNumberOfRunningSamples();

        /// <summary>
        /// Writes the timing information to the scheduler. 
        /// </summary>
        /// <param name="methodName">The logical method name.</param>
        /// <param name="methodHash">The method hash. An empty string may be used.</param>
        /// <param name="sampleTimingInformationData">The sample timing information data.</param>
        /// <remarks>
        /// This method may be used by multiple clients as it overwrites
        /// <see cref="ISchedulerAdministrationService.Lock"/> states. However, using
        /// the scheduler with multiple applications carries the risk that concurrent
        /// methods operate on the same resource.
        /// </remarks>
        void WriteTimingInformationData(string methodName, string methodHash, ISampleTimingInformation sampleTimingInformationData);

        /// <summary>
        /// Deletes the timing information for the specified method and method hash.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="methodHash">The method hash. An empty string may be used.</param>
        void DeleteTimingInformationData(string methodName, string methodHash);

        /// <summary>
        /// Deletes all stored timing information data.
        /// </summary>
        void DeleteAllTimingInformationData();

        /// <summary>
        /// Gets the number of stored timing information instances.
        /// </summary>
        /// <returns>number of stored timing information instances.</returns>
        int GetNumberOfStoredTimingInfos();
    }
}
