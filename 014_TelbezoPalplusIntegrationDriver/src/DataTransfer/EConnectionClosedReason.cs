/*
 * Why a connection closed, as carried by the client ConnectionClosed event.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public enum EConnectionClosedReason
    {
        Error,
        ServerClosed,
        ClientClosed
    }
}
