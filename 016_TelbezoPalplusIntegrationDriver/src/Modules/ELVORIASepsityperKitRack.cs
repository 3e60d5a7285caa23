using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Rack with no configured values of its own beyond its type name and interfaces.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIASepsityperKitRackDescription")]
    public class ELVORIASepsityperKitRack : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability
    {
        internal ELVORIASepsityperKitRack() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ELVORIASepsityperKitRackDescription"; } }

        private static DriverModelObjectAttribute Metadata
        {
            // Index 0 depends on the DriverModelObject attribute staying on this class.
            get { return typeof(ELVORIASepsityperKitRack).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }
	}

}
