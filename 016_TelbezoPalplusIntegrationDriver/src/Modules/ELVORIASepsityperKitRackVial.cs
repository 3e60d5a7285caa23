/*
 * Exposes a rack module's capacity and item type reference from named entries, returning null for
 * either one when its entry is absent.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIASepsityperKitRackVialDescription")]
    public class ELVORIASepsityperKitRackVial : DynamicModule, IVolatileObjectFactory, IModule, IModuleReference, ICapability, IObjectContainer, IMoveTarget
    {
        internal ELVORIASepsityperKitRackVial() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ELVORIASepsityperKitRackVialDescription"; } }

        /// <summary>
        /// Reflection is repeated on each access and covers only attributes declared on this class.
        /// The [0] index throws when the attribute is missing.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(ELVORIASepsityperKitRackVial).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Capacity of the container (max index)
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // Yields null instead of 0 when there is no MaxIndex entry, so an unset capacity
                // stays distinguishable from an empty one.
                if (TryGetValue("MaxIndex", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// RackItemType comes back as the stored module reference or as null, and it needs a null
		/// check before use.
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
