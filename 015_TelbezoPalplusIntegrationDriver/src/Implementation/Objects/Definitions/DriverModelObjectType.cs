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
        Capability,
        /// <summary>
        /// a module description model
        /// </summary>
        ModuleDescription,
        /// <summary>
        /// a reference model
        /// </summary>
        ReferenceModel,
        /// <summary>
        /// a tool model
        /// </summary>
        Tool,
        /// <summary>
        /// a type model
        /// </summary>
        Type,
        /// <summary>
        /// a physical object model
        /// </summary>
        Physical,
        /// <summary>
        /// a device model
        /// </summary>
        Device
    }
}
