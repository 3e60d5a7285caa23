/*
 * Reports whether the system is currently idle.
 */
namespace Telbezo.Palplus.Base.Platform
{
    public interface IMachineStateInfoProvider
    {
        bool IsSystemIdle { get; }
    }
}
