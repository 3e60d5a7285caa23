/*
 * Whether a client runs in the same process or remotely.
 */
namespace Telbezo.Palplus.Base.Session
{
    public enum ClientLocation
    {
        InProcess,
        Remote,
    }
}
