namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Job error types
    /// </summary>
    public enum JobErrorTypes
    {
        /// <summary>
        /// None is the enum default (0), so a job whose ErrorType was never set reads as None.
        /// </summary>
        None,
        /// <summary>
        /// There was a processing error in scheduler. TransportStepControl, GenericToolStepControl etc.
        /// </summary>
        ProcessingError,
        /// <summary>
        /// Validation error.
        /// </summary>
        ValidationError,
        /// <summary>
        /// Driver runtime error.
        /// </summary>
        RuntimeError,
        Processing = ProcessingError,
        Validation = ValidationError,
        Runtime = RuntimeError
    }
}
