/*
 * States of a data-transfer connection, as reported by IPalDataTransfer.ConnectionState.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public enum ConnectionStateType
    {
        Disconnected,
        Connecting,
        Connected
    }
}
