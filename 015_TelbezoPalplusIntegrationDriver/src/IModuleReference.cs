using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Handle returned by IModule child lookups. Parameter access needs an IModule, e.g. from
    /// GetChildObjects.
    /// </summary>
    public interface IModuleReference
    {
        /// <summary>
        /// Gets the name of the module.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the module type name of the module type of the module.
        /// </summary>
        string ModuleTypeName { get; }

        /// <summary>
        /// Gets the globaly unique address of a module in the PalPlus System.
        /// The PalPlus system provide also partial or addresse with solution identifier reference.
        /// </summary>
        Uri Address
        {
            // May be partial or refer to a solution identifier, so it is not always a complete
            // location.
            get;
        }

        /// <summary>
        /// Gets the globally unique identifier of a module.
        /// </summary>
        Guid ObjectId
        {
            get;
        }

        bool IsCapabilityReference { get; }

        bool IsDescriptionReference { get; }
                
        bool IsObjectReference { get; }
                
        bool IsUniqueReference { get; }
    }
}
