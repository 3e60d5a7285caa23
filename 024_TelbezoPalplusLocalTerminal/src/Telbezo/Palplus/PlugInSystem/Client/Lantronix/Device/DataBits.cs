/*
 * Seven or eight data bits for a serial line setting.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    public enum DataBits
    {
        Data7Bit = 0x08,

        Data8Bit = 0x0C,
    }
}
