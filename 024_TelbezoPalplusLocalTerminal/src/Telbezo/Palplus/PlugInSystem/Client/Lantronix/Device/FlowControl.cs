/*
 * Flow control modes for a serial line: none, XON/XOFF variants or RTS/CTS.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    public enum FlowControl
    {
        None = 0x00,

        Xon_Off = 0x01,

        RTS_CTS_Hardware = 0x02,

        Xon_Off_Pass = 0x03,
    }
}
