/*
 * One or two stop bits for a serial line setting.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    public enum StopBits
    {
        Stop2Bit = 0xC0,

        Stop1Bit = 0x40,
    }
}
