/*
 * A device that returns the TrayGeometry for a named tray.
 */
namespace JaldaVo.Chronos.Plugin
{
    public interface IProvideTrayGeometry : IDevice
    {
        TrayGeometry GetGeometry( string trayName );
    }
}
