namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Determines how a shared resource can be accessed
    /// </summary>
    public enum AccessMode
    {
        /// <summary>
        /// Multiple users can share the resource, read only access
        /// </summary>
        Shared,

        /// <summary>
        /// Only one user can access the resource at a time
        /// </summary>
        Exclusive
    }
}
