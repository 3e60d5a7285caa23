/*
 * Exposes a rack module's capacity, item type reference and current index, each read from its own
 * named entry and returned as null when that entry is missing.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIASepsityperKitRackTip200uLDescription")]
    public class ELVORIASepsityperKitRackTip200uL : DynamicModule, IVolatileObjectFactory, IModule, IModuleReference, ICapability, IObjectContainer, IMoveTarget
    {
        internal ELVORIASepsityperKitRackTip200uL() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ELVORIASepsityperKitRackTip200uLDescription"; } }

        /// <summary>
        /// Fetches the class's DriverModelObject attribute by reflection each time, without
        /// inheritance. The [0] index throws if the attribute is not present.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(ELVORIASepsityperKitRackTip200uL).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Capacity of the container (max index)
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // Null here means no MaxIndex entry was found, which is a different case from a
                // stored capacity of zero.
                if (TryGetValue("MaxIndex", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// Returns the stored module reference for RackItemType, or null, so callers must test it
		/// before dereferencing.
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

        /// <summary>
        /// CurrentIndex is looked up on its own and is not compared with MaxIndex here. Callers
        /// that need the two to agree must check that themselves, and the value is null when
        /// absent.
        /// </summary>
        public int? CurrentIndex
        {
            get
            {
                int value;
                if (TryGetValue("CurrentIndex", out value))
                {
                    return value;
                }
                return null;
            }
        }
	}

}
