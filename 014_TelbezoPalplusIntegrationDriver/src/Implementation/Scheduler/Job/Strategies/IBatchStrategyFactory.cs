namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies
{
    /// <summary>
    /// Builds one strategy per job processor, bound to the processor passed in.
    /// </summary>
    internal interface IBatchStrategyFactory
    {
        /// <summary>
        /// return list of all available Batch Strategies
        /// </summary>
        /// <returns></returns>
        IBatchStrategy CreateBatchStrategy(IJobProcessorInternal jobProcessor);
    }
}
