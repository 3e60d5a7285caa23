/*
 * Exposes a rack module's capacity and the module reference for the items it holds, reading each
 * from a named entry and returning null when that entry is missing.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIASepsityperKitRackFlipTubeDescription")]
    public class ELVORIASepsityperKitRackFlipTube : DynamicModule, IVolatileObjectFactory, IModule, IModuleReference, ICapability, IObjectContainer, IMoveTarget
    {
        internal ELVORIASepsityperKitRackFlipTube() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ELVORIASepsityperKitRackFlipTubeDescription"; } }

        /// <summary>
        /// Looks up this class's DriverModelObject attribute by reflection on each call, skipping
        /// inherited attributes. Indexing [0] throws if the attribute is missing.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(ELVORIASepsityperKitRackFlipTube).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Capacity of the container (max index)
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // Gives null when there is no MaxIndex entry, which keeps an unset capacity apart
                // from a capacity of 0.
                if (TryGetValue("MaxIndex", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// Returns the module reference stored under RackItemType, or null when none is stored, so
		/// callers must check it before use.
		/// </summary>
		public IModuleReference RackItemType
		{
			get
			{
				IModuleReference value;
				if (TryGetValue("RackItemType", out value))
				{
				    return value;
				}

				return null;
			}
		}
	}

}
