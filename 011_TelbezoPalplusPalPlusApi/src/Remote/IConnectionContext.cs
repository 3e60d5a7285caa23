namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// A connection context enables consumers of this API to wait for reestablishment of
    /// parts of the communication path. A communication path is considered as a part, when
    /// it contains a session (communication services are operated independently and thus may fail
    /// independently). If a connection between two communication peers is reestablished, using
    /// a reliable communication channel, this return immediately. If a communication useful
    /// to establish a communication path connection, is used, the method might wait that the communication parts
    /// are reestablished.
    /// </summary>
    public interface IConnectionContext
    {
        /// <summary>
        /// Checks connection status. May block if connection recovery is in progress.
        /// </summary>
        /// <returns>false if connection is down, otherwise true</returns>
        bool CheckOrWait();

        /// <summary>
        /// Checks connection status. Does not block if connection recovery is in progress, returns false instead.
        /// <returns>false if connection is down, otherwise true</returns>
        /// </summary>
        bool Check();
    }
}
