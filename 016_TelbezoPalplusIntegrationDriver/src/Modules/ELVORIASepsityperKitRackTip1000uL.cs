/*
 * Exposes a rack module's capacity, its item type reference and a current index from named
 * entries. Each property performs one independent lookup and returns null when its entry is
 * absent.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIASepsityperKitRackTip1000uLDescription")]
    public class ELVORIASepsityperKitRackTip1000uL : DynamicModule, IVolatileObjectFactory, IModule, IModuleReference, ICapability, IObjectContainer, IMoveTarget
    {
        internal ELVORIASepsityperKitRackTip1000uL() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ELVORIASepsityperKitRackTip1000uLDescription"; } }

        /// <summary>
        /// Reflection runs on every access and reads only attributes declared on this class. The
        /// [0] index throws an exception if there are none.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(ELVORIASepsityperKitRackTip1000uL).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Capacity of the container (max index)
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // An absent MaxIndex yields null, not 0, so a caller that needs a number must pick
                // its own default.
                if (TryGetValue("MaxIndex", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// Returns null when no RackItemType entry exists, and callers must handle that before
		/// using the reference.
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
        /// Read independently of MaxIndex, so a stored CurrentIndex comes back unchanged and any
        /// range check between the two is left to callers. A missing entry gives null.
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
