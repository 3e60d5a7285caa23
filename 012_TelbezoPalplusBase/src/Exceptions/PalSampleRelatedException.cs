namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// An error that belongs to one sample, named by its id.
    /// </summary>
    public abstract class PalSampleRelatedException : PalException
    {
        protected PalSampleRelatedException(string message, string sampleId) : base(message)
        {
            SampleId = sampleId;
        }

        public string SampleId { get; private set; }

        /// <summary>
        /// True when the content of the sample itself caused the error.
        /// </summary>
        public abstract bool IsSampleContentSourceOfError { get; }
    }
}
