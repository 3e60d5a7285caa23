/*
 * Whether tray system updates are applied manually or automatically.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
    internal enum TraySystemUpdateMode
    {
        Manual,
        Automatic
    }
}
