/*
 * Termination kinds, with None at value 0 as the default.
 */
namespace Telbezo.Palplus.Base
{
    public enum TerminateState
    {
        None,
        Reboot,
        Terminate,
        Shutdown,
        Error,
        PrepareForDowngradeToSeries1
    }
}
