/*
 * Parity choice for a serial line: none, even or odd.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    public enum Parity
    {
        None = 0x00,

        Even = 0x30,

        Odd = 0x10,
    }
}
