/*
 * Contract for a named service that can be started, stopped and report its ServiceState.
 */
namespace Telbezo.Palplus.Base
{
    public interface IApplicationService
    {
        string Name { get; }
        ServiceState State { get; }
        void Start();
        void Stop();
    }
}
