namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// How a resource is used during overlap handling; SetBusy is meant to be used only from within
    /// a script.
    /// </summary>
    public enum OverlapToken
    {
        /// <summary>
        /// The resource is beeing allocated.
        /// </summary>
        Allocate,
        /// <summary>
        /// The resource will be released.
        /// </summary>
        Release,
        /// <summary>
        /// The execution waits until the resource can be removed again.
        /// </summary>
        WaitOverlap,
        /// <summary>
        /// The resource will be set to busy. Use within script only!
        /// </summary>
        SetBusy
    }
}
