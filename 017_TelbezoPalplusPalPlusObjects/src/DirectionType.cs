namespace Telbezo.Palplus.PalPlusObjects
{
    /// <summary>
    /// Passed to ParameterAttribute; every activity parameter here is an input.
    /// </summary>
    public enum DirectionType
    {
        In
    }
}
