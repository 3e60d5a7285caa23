namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Robot calibration mode and state.
    /// </summary>
    public enum CalibrationMode
    {
        /// <summary>
        /// Unmounted is the default value, being zero.
        /// </summary>
        Unmounted,
        Mounted,
        CheckCalibration
    }
}
