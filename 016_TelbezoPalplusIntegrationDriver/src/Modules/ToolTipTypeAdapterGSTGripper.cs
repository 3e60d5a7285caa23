/*
 * Exposes the module's stored "Id" and "Offset" values as typed read-only properties; each getter
 * asks TryGetValue for its key and returns null when the lookup fails.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
	/// <summary>
	/// Represents the driver side half of a DriverModelObject.
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Module, "ToolTipTypeAdapterGSTGripperDescription")]
	public class ToolTipTypeAdapterGSTGripper : DynamicModule
	{
		/// <summary>
		/// Gets the class type name.
		/// </summary>
		public static string TypeName { get { return "ToolTipTypeAdapterGSTGripperDescription"; } }

		private static DriverModelObjectAttribute Metadata
		{
			// Indexing [0] needs the DriverModelObject attribute to be present on this class, as
			// it is in the declaration above.
			get { return (typeof(ToolTipTypeAdapterGSTGripper).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); }
		}

		/// <summary>
		/// Being internal, the constructor can only be called from within this assembly.
		/// </summary>
		internal ToolTipTypeAdapterGSTGripper()
		{
		}

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public Int32? Id
        {
            get
            {
                Int32 value;
                // A failed lookup gives null rather than 0, so callers can tell a missing Id from
                // a stored zero.
                if (TryGetValue("Id", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the Offset.
        /// </summary>
        public EuclideanVector Offset
        {
            get
            {
                EuclideanVector value;
                if (TryGetValue("Offset", out value))
                    return value;
                return null;
            }
        }
    }
}
