namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the client roles of a remote connection.
    /// </summary>
    public enum ClientRole
    {
        /// <summary>
        /// GC roles use 1 and 2, LC roles use 11 and 12. Values are not contiguous.
        /// </summary>
        GC1 = 1,
        GC2 = 2,
        LC1 = 11,
        LC2 = 12,
        Client = 100,
        Native = 101
    }
}
