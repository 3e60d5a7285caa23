namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// Type of driver model object. Use this to identify between activity, modul and capability models.
    /// </summary>
    public enum DriverModelObjectType
    {
        /// <summary>
        /// an activity model
        /// </summary>
        Activity,
        /// <summary>
        /// a module model
        /// </summary>
        Module,
        /// <summary>
        /// a capability model
        /// </summary>
        Capability
    }
}
