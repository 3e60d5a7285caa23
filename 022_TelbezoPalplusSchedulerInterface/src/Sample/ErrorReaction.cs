namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// One can skip a few checks during sample execution in order to get better performance.
    /// </summary>
    public enum ErrorReaction
    {
        /// <summary>
        /// When an error occurs while executing a single sample this stops the execution, aborts all samples and puts
        /// the loggers in a faulted status. The robot will be stopped and unavailable.
        /// </summary>
        OnErrorAbortAllSamples,

        /// <summary>
        /// When an error occurs while executing a single sample this logs the error into the error logger object of
        /// that sample. The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnErrorContinue,

        /// <summary>
        /// When an error occurs while executing a single sample this logs the error into the error logger object
        /// of that sample. The injection procedure is done even if it has failed.
        /// The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnErrorDoFakeInjectionAndContinue,

        /// <summary>
        /// When a vial can not be found, a sample execution error is thrown which is logged into an error
        /// logger object of that sample. The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnMissingVialContinue,

        /// <summary>
        /// When a vial can not be found, sample execution error is thrown which is logged into an error logger
        /// object of that sample. The injection procedure is done even if it has failed.
        /// The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnMissingVialDoFakeInjectionAndContinue,

        /// <summary>
        /// When a vial can not be found, barcode errors are ignored and sample execution continues. If not successfull sample execution
        /// throws a sample execution error which is logged into an error logger object of that sample. The
        /// rest of the scheduled samples will continue as normal.
        /// </summary>
        OnMissingVialContinueAndSkipBarcodeError,

        /// <summary>
        /// If barcode for injection vial, wash or rinse verification fails an exception is thrown. This error is 
        /// then logged with all other errors to the executionlog. The rest of the scheduled samples will continue as normal.
        /// </summary>
        SkipBarcodeError,

        /// <summary>
        /// If barcode for injection vial, wash or rinse verification fails, the sample execution is aborted. 
        /// The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnBarcodeErrorAbortSampleAndContinueSequence,

        /// <summary>
        /// If barcode exception because: barcode was not found or barcode verification fails, the sample execution is aborted.
        /// The rest of the scheduled samples will continue as normal.
        /// </summary>
        OnBarcodeAndMissingVialErrorAbortSampleAndContinueSequence
    }
}
