namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Represents availability check for the service.
    /// </summary>
    public enum ClientCheckResult
    {
        /// <summary>
        /// Check succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The client protocol version is incompatible with server.
        /// </summary>
        ProtocolMismatch,

        /// <summary>
        /// The client is not allowed to log in with current role.
        /// </summary>
        LoginDisallowed,

        /// <summary>
        /// Server is not available (return only while PreConnect).
        /// </summary>
        ServerOffline
    }
}
