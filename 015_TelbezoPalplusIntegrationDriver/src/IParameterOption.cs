namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents parameter options in the sense that a parameter is used as an options enumeration
    /// E.g. the "PlateType" parameter has a value type of STRING and the parameter options are 
    /// (384 Well Screw, 96 Deepwell)
    /// 192 Well Screw would also have a value type of STRING but is <b>not</b> a options enumeration.
    /// </summary>
    public interface IParameterOption
    {
        /// <summary>
        /// Option identifier. Value is unit-independent, while GetValue(unit) expresses the option
        /// in the requested unit.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the value of this option independent of the physical representation
        /// </summary>
        object Value { get; }

        T GetValue<T>();

        double GetValue(string unit);

        /// <summary>
        /// The unit of the physical representation
        /// </summary>
        string Unit { get; }
    }
}
