namespace Telbezo.Palplus.Base.Exceptions
{
    /// <remarks>
    /// This exception just has an addition String to get the barcode read by the user,
    /// maybe we should add this to the base class to save this information for all barcode mismatch exceptions.
    /// We cannot use the ToString method, since this is used for printing messages (and writes now the barcode)
    /// </remarks>
    public class PalBarcodeMismatchException : PalActivityRuntimeError
    {
        /// <summary>
        /// No inner exception is passed. Category and error code come from the reason, as in the
        /// base class.
        /// </summary>
        public PalBarcodeMismatchException(string message, PalError reason,
            string localizationkey, object[] localizationArguments, string expectedBarcode, string actualBarcode)
            : base(message, reason, null, localizationkey, localizationArguments)
        {
            ExpectedBarcode = expectedBarcode;
            ActualBarcode = actualBarcode;
        }

        /// <summary>
        /// Both barcodes are kept apart from the message and may be null.
        /// </summary>
        public string ExpectedBarcode { get; private set; }

        public string ActualBarcode { get; private set; }
    }
}
