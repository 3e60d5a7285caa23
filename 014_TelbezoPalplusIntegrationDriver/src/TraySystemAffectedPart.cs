/*
 * Which level of the tray system a change affects: system, container or tray.
 */
namespace Telbezo.Palplus.Integration.Driver
{
    public enum TraySystemAffectedPart
    {
        System,
        Container,
        Tray
    }
}
