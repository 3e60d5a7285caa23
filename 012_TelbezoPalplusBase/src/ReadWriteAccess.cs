namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Determines if a shared resource can be accessed in read or write or both modes.
    /// </summary>
    public enum ReadWriteAccess
    {
        /// <summary>
        /// Resource can be accessed in a read only mode.
        /// </summary>
        ReadOnly,

        /// <summary>
        /// Resource can be accessed in read and write mode
        /// </summary>
        ReadAndWrite
    }
}
