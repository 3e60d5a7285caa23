/*
 * Read-only typed view of a driver-model module bound to the name Multiport9xDescription, marked
 * through its interfaces as a teach, move and waste target.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;


namespace Telbezo.Palplus.Integration.Driver.Modules
{
	[DriverModelObject(DriverModelObjectType.Module, "Multiport9xDescription")]
	public class Multiport9x : DynamicModule,
	  ITeachTarget,
	  IMoveTarget,
	  IWasteTarget
	{

		internal Multiport9x()
		{
		}

		public static string TypeName
		{
			get { return "Multiport9xDescription"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			get
			{
				return ((DriverModelObjectAttribute[])typeof(Multiport9x).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0];
			}
		}

		/// <summary>
		/// Null when no MaxIndex entry is found, so callers can tell a missing value from zero.
		/// </summary>
		public int? MaxIndex
		{
			get
			{
				int temp;
				return TryGetValue("MaxIndex", out temp) ? (int?)temp : null;
			}
		}

	}

}
