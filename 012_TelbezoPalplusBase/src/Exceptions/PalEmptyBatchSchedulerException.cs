namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// The exception that is thrown when no jobs are placed on the runtime.
    /// </summary>
    public class PalEmptyBatchSchedulerException : PalSchedulerException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PalEmptyBatchSchedulerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PalEmptyBatchSchedulerException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PalEmptyBatchSchedulerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PalEmptyBatchSchedulerException(string message, System.Exception innerException) : base(message,
            innerException)
        {
        }
    }
}
