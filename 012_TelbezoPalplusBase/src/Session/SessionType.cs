/*
 * Kinds of session: local terminal, in-process client or remote client.
 */
namespace Telbezo.Palplus.Base.Session 
{
    public enum SessionType 
    {
        LocalTerminal,
        InProcessClient,
        RemoteClient
    }
}
