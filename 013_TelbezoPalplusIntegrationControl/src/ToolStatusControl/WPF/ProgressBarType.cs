/*
 * Progress bar styles Normal (0, the default), Simple and Enhanced.
 */
namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl.WPF
{
    public enum ProgressBarType
    {
        Normal = 0,
        Simple = 1,
        Enhanced = 2,
    }
}
