/*
 * Names the two ends of a status colour gradient, Start (0) and Stop (1).
 */
namespace Telbezo.Palplus.Integration.Controls.Wpf
{
    public enum StatusColorGradient
    {
        Start = 0,
        Stop = 1,
    }
}
