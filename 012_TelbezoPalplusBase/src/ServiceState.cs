/*
 * Running or stopped state, as reported by IApplicationService.State.
 */
namespace Telbezo.Palplus.Base
{
    public enum ServiceState
    {
        Running,
        Stopped
    }
}
