namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// This class is used to indicate that a batch was stopped. This is not an error!
    /// </summary>
    public class PalBatchStoppedException : PalSampleRelatedException
    {
        #region Constructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="PalBatchStoppedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error including information to the stop conditions.</param>
        /// <param name="firstStoppedSampleId">The ID of the first stopped sample.</param>
        public PalBatchStoppedException( string message, string firstStoppedSampleId )
            : base( message, firstStoppedSampleId )
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// A stop is deliberate, so the sample content is never blamed: this always returns false,
        /// whatever the message or the first stopped sample ID.
        /// </summary>
        public override bool IsSampleContentSourceOfError
        {
            get { return false; }
        }

        #endregion
    }
}
