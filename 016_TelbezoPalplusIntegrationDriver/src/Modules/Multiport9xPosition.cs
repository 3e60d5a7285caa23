/*
 * Read-only typed view of a driver-model module bound to the name Multiport9xPositionDescription
 * and marked as a move and teach target. Each getter looks up one named entry through the
 * inherited TryGetValue and returns null on a miss, so callers must check each value before use.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;


namespace Telbezo.Palplus.Integration.Driver.Modules
{
	[DriverModelObject(DriverModelObjectType.Module, "Multiport9xPositionDescription")]
	public class Multiport9xPosition : DynamicModule,
	  IMoveTarget,
	  ITeachTarget
	{

		internal Multiport9xPosition()
		{
		}

		public static string TypeName
		{
			get { return "Multiport9xPositionDescription"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			get
			{
				return ((DriverModelObjectAttribute[])typeof(Multiport9xPosition).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0];
			}
		}

		public int? MaxIndex
		{
			get
			{
				int temp;
				return TryGetValue("MaxIndex", out temp) ? (int?)temp : null;
			}
		}
		/// <summary>
		/// Index and MaxIndex are read as separate entries; this class does not check that Index
		/// stays within MaxIndex.
		/// </summary>
		public int? Index
		{
			get
			{
				int temp;
				return TryGetValue("Index", out temp) ? (int?)temp : null;
			}
		}
		/// <summary>
		/// Quantity entries are returned as looked up, or null when the key has no value.
		/// </summary>
		public Quantity MaxNdlPenetrDepth
		{
			get
			{
				Quantity temp;
				return TryGetValue("MaxNdlPenetrDepth", out temp) ? temp : null;
			}
		}
		public Quantity DefNdlPenetrDepth
		{
			get
			{
				Quantity temp;
				return TryGetValue("DefNdlPenetrDepth", out temp) ? temp : null;
			}
		}
		public Quantity PenetrationSpeed
		{
			get
			{
				Quantity temp;
				return TryGetValue("PenetrationSpeed", out temp) ? temp : null;
			}
		}
		public Quantity DepenetrationSpeed
		{
			get
			{
				Quantity temp;
				return TryGetValue("DepenetrationSpeed", out temp) ? temp : null;
			}
		}
		public Quantity ZTolerance
		{
			get
			{
				Quantity temp;
				return TryGetValue("ZTolerance", out temp) ? temp : null;
			}
		}
		/// <summary>
		/// The above and below tolerances are separate entries, and either one can be null on its
		/// own if absent.
		/// </summary>
		public Quantity PositionToleranceAbove
		{
			get
			{
				Quantity temp;
				return TryGetValue("PositionToleranceAbove", out temp) ? temp : null;
			}
		}
		public Quantity PositionToleranceBelow
		{
			get
			{
				Quantity temp;
				return TryGetValue("PositionToleranceBelow", out temp) ? temp : null;
			}
		}
	}

}
