namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the de-capper calibration page.
    /// </summary>
    public class CalibrateDeCapperScreenView : SimpleScreenView
    {
    }
}
