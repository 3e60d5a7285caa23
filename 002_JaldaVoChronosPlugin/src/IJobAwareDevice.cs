namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A schedule entry that implements this interface can keep track of the lifetime
    /// of a job.
    /// </summary>
    public interface IJobAwareDevice : IDevice
    {
        /// <summary>
        /// Signals that the job with the number given as the argument has been completed.
        /// </summary>
        /// <param name="jobNo">The number of the job that has been completed.</param>
        void JobFinished(int jobNo);
    }
}
