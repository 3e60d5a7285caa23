/*
 * Exposes a single static readonly application name string for this app.
 */
namespace Telbezo.Palplus.Integration.Driver.Apps
{
    public static class TerminalAppInfo
    {
        public static readonly string Name = "TerminalDesktop";
    }
}
