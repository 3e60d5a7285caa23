/*
 * Common base of senders and receivers: a name, the connection state, and disposal.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransfer
    {
        string						Name { get; }
        bool						IsConnected { get; }
        ConnectionStateType			ConnectionState { get; }

        void Dispose();
    }
}
