namespace Telbezo.Palplus.Base.Session
{
    /// <summary>
    /// Unknown is 0, the value of an uninitialized state.
    /// </summary>
    public enum ClientSessionState
    {
        Unknown,
        Active,
        /// <summary>
        /// Will be disconnected soon...
        /// </summary>
        TimedOut,
        Closed,
    }
}
