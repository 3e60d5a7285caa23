namespace Telbezo.Palplus.Integration.Driver.Implementation.Compare
{
    /// <summary>
    /// Kind of entry compared during data exchange.
    /// </summary>
    internal enum ModuleType
    {
        /// <summary>
        /// A module.
        /// </summary>
        Module = 0, // An IModule Module
        /// <summary>
        /// A tool module.
        /// </summary>
        Tool = 1, // An ITool ToolModule
        /// <summary>
        /// A module template.
        /// </summary>
        Template = 2 // An IModule Template
    }
}
