namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Input is 0, so an unset direction reads as Input.
    /// </summary>
    public enum ParameterDirection
    {
        /// <summary>
        /// Input value direction
        /// </summary>
        Input,
        /// <summary>
        /// Output value direction
        /// </summary>
        Output,
    }
}
