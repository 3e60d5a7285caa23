/*
 * Watchdog behavior that reports whether a fault exists and recovers from it.
 */
namespace Telbezo.Palplus.Base.Watchdog
{
    public interface IWatchdogBehavior
    {
        bool HasFault();
        void Recover();
    }
}
