namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents index values for parameter attributes via <see cref="IParameterDefinition.GetValue"/> 
    /// </summary>
    public enum ParameterAttribute
    {
        /// <summary>
        /// Selects which attribute IParameterDefinition.GetValue returns.
        /// </summary>
        Min = 0,
        Max = 1,
        Default = 2,
        MinValue = Min,
        MaxValue = Max,
        DefaultValue = Default,
    }
}
