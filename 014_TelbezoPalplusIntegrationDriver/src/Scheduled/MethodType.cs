namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// List of possible method types.
    /// </summary>
    public enum MethodType
    {
        /// <summary>
        /// Type of the method is a script.
        /// </summary>
        Script,

        /// <summary>
        /// Type of the method is a built-in method.
        /// </summary>
        Method,
        PalPlusMethod = Method
    }
}
