/*
 * LED colours internal to this assembly, where Off (0) is the default.
 */
namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Template
{
    internal enum LEDColors
    {
        Off = 0,
        Green = 1,
        Blue = 2,
        Yellow = 3,
        Red = 4,
    }
}
