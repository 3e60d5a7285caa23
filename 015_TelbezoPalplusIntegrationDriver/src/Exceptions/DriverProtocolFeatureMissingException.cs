namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// The connected instrument lacks a protocol feature the requested operation needs.
    /// </summary>
    public class DriverProtocolFeatureMissingException : DriverOperationFailedException
    {
        public DriverProtocolFeatureMissingException(string featureName)
            : base("The instrument does not support the protocol feature [" + featureName + "]!")
        {
            FeatureName = featureName;
        }

        /// <summary>
        /// Name of the missing protocol feature.
        /// </summary>
        public string FeatureName { get; private set; }
    }
}
