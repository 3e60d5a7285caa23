/*
 * Serial line protocol choices; RS232 is the zero value and the constructors' default.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    public enum Protocol
    {
        RS232,

        RS422_486,

        RS485_2Wire = 3
    }
}
