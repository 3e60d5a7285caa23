/*
 * Two progress bar colour kinds, Happy (0, the default) and Sad (1).
 */
namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl.WPF
{
    public enum ProgressBarColorType
    {
        Happy = 0,
        Sad = 1,
    }
}
