namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// The numeric values are persisted as a configuration parameter, so they must not be
    /// renumbered. The default is 0, which aborts the whole sequence. Missing vial handling and
    /// barcode handling are separate options, and a mode applies only to the error kinds it names.
    /// </summary>
    public enum ErrorReactionMode
    {
        /// <summary>
        /// Default behavior. The sequence will be aborted, but the injector will not return to home. If your sample model decides so
        /// the sample may be aborted. The sequence will however always be aborted.
        /// </summary>
        OnErrorAbortAllSamples = 0,

        /// <summary>
        /// The sequence will continue with the next sample in the sequence.
        /// </summary>
        OnErrorContinue = 1,

        /// <summary>
        /// The sequence will continue after a fake injection. This means that the injector will go to the injection
        /// position without lifting the plunger and I/O 'Ready to Inject' will not be fired.
        /// </summary>
        OnErrorDoFakeInjectionAndContinue = 2,

        /// <summary>
        /// The sequence will continue with the next sample. Errors related to missing vials and load errors will not
        /// cause the sequence to abort.
        /// </summary>
        OnMissingVialContinue = 3,

        /// <summary>
        /// The sequence will continue after a fake injection. Errors related to missing vials and load errors will not
        /// cause the sequence to abort.
        /// </summary>
        OnMissingVialDoFakeInjectionAndContinue = 4,

        /// <summary>
        /// The sequence will continue with the next sample (on missing vials AND barcode errors), example: this allows the user to put additional
        /// samples in the sequence to be run during the AxialisLC sot time, 
        /// i.e. between tool steer balance analysis and the validation run.
        /// </summary>
        OnMissingVialContinueAndSkipBarcodeError = 5,

        /// <summary>
        /// The sequence will continue with the next sample (on broken/missing barcodes) and potentially running a FAKE injection as well.
        /// </summary>
        SkipBarcodeError = 6,

        /// <summary>
        /// The sequence will abort if it is missing a barcode. It will continue with the next samples.
        /// </summary>
        OnBarcodeErrorAbortSampleAndContinueSequence = 7,

        /// <summary>
        /// The sequence will continue with the next sample (on missing vials OR barcode) errors, example: this allows the user to put additional
        /// samples in the sequence to be run during the AxialisLC sot time, 
        /// i.e. between tool steer balance analysis and the validation run.
        /// </summary>
        OnBarcodeAndMissingVialErrorAbortSampleAndContinueSequence = 8,
    }
}
