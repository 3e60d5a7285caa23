namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Protects access to the execution environment.
    /// </summary>
    public interface IInvokeActivityContext
    {
        /// <summary>
        /// The Sample id.
        /// </summary>
        string SampleId { get; }

        /// <summary>
        /// The execution logger.
        /// </summary>
        ILogger ExecutionLogger { get; }
    }
}
