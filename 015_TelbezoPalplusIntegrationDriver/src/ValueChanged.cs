namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// A parameter whose value differs between two compared configurations.
    /// </summary>
    public class ValueChanged
    {
        internal ValueChanged(string parameterName, string otherValue, string value)
        {
            ParameterName = parameterName;
            OtherValue = otherValue;
            Value = value;
        }

        /// <summary>
        /// Name of the changed parameter.
        /// </summary>
        public string ParameterName { get; private set; }

        /// <summary>
        /// The value in the other (compared) configuration.
        /// </summary>
        public string OtherValue { get; private set; }

        /// <summary>
        /// The value in the configuration the module belongs to.
        /// </summary>
        public string Value { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}: {1} -> {2}", ParameterName, OtherValue, Value);
        }
    }
}
