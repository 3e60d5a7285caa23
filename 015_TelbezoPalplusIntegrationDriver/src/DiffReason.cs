namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the reason of a module difference.
    /// </summary>
    public enum DiffReason
    {
        /// <summary>
        /// Zero, the default for an uninitialized field, means Added.
        /// </summary>
        Added = 0,
        Removed = 1,
        Changed = 2
    }
}
