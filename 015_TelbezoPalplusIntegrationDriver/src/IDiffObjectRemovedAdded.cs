namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Identifies the module only by name strings, not by an IModule reference as
    /// IDiffObjectChanged does.
    /// </summary>
    public interface IDiffObjectRemovedAdded : IDiffObject
    {
        /// <summary>
        /// Gets the name of the module which has been added or removed
        /// </summary>
        string ModuleName { get; }

        /// <summary>
        /// Gets the module type description of the module which has been added or removed.
        /// </summary>
        string ModuleDescription { get; }

        /// <summary>
        /// Gets the name of the parent of module which has been added or removed
        /// </summary>
        string ParentModuleName { get; }
        
    }
}
