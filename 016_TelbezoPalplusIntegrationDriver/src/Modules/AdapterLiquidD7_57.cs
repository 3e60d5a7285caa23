/*
 * Presents the parameters of a liquid adapter tool module as typed, read-only properties. Each
 * getter looks up one named entry with DynamicModule's TryGetValue and returns null when it is
 * missing. Unlike the dilutor adapter, PointStyle is read as plain text here, and only
 * NeedleGuideType has an enum companion that parses its integer.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

#pragma warning disable 1591

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Keep this description string identical to the one TypeName returns.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "AdapterLiquidD7_57Description")]
    public class AdapterLiquidD7_57 : DynamicModule, IToolLiquid
    {
        internal AdapterLiquidD7_57() : base()
        {
		}

		public static string TypeName { get { return "AdapterLiquidD7_57Description"; } }

		/// <summary>
		/// Fetches this class's own attribute by reflection, ignoring inherited ones; [0] relies on
		/// the attribute above being present.
		/// </summary>
		private static DriverModelObjectAttribute Metadata
		{
			get { return ((typeof(AdapterLiquidD7_57).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0] as DriverModelObjectAttribute); }
		}

		public Quantity Volume
		{
			get
			{
				Quantity value;
				// The key text must match the parameter name exactly; a missing key gives null
				// here and in each getter below.
				if(TryGetValue("Volume", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity Length
		{
			get
			{
				Quantity value;
				if(TryGetValue("Length", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public string Type
		{
			get
			{
				string value;
				if(TryGetValue("Type", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public string Location
		{
			get
			{
				string value;
				if(TryGetValue("Location", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity NeedleLength
		{
			get
			{
				Quantity value;
				if(TryGetValue("NeedleLength", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public string DisplayLocation
		{
			get
			{
				string value;
				if(TryGetValue("DisplayLocation", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity MountingPlateThickness
		{
			get
			{
				Quantity value;
				if(TryGetValue("MountingPlateThickness", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public string Gauge
		{
			get
			{
				string value;
				if(TryGetValue("Gauge", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity ScaleLength
		{
			get
			{
				Quantity value;
				if(TryGetValue("ScaleLength", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Stored as a string in this module, so there is no PointStyleOptions enum to parse it
		/// into.
		/// </summary>
		public string PointStyle
		{
			get
			{
				string value;
				if(TryGetValue("PointStyle", out value))
				{
					return value;
				}
				return null;
			}
		}
		
        /// <summary>
        /// Values follow the numbers, not the order: MagnMw40mL is 12 though it is written after
        /// Brandomat at 15.
        /// </summary>
        public enum NeedleGuideTypeOptions
		{
			NotSpecified = 0,
			Magn10or20mL = 1,
			Magn2mL = 2,
			FoilCutter = 3,
			NonMagn2mL = 4,
			Magn20mL_Cpl = 10,
			Magn40mL_Cpl = 11,
			Brandomat = 15,
			MagnMw40mL = 12
        }
		
		public NeedleGuideTypeOptions NeedleGuideType_Enum 
		{
			get
			{
				// Parses the integer's decimal text, so 3 becomes FoilCutter and an unlisted 7
				// becomes an unnamed value. The parameter must exist, as Enum.Parse rejects the
				// empty text of a null int?.
				return (NeedleGuideTypeOptions)System.Enum.Parse(typeof(NeedleGuideTypeOptions), (NeedleGuideType).ToString());
			}
		}
		public int? NeedleGuideType
		{
			get
			{
				int value;
				if(TryGetValue("NeedleGuideType", out value))
				{
					return value;
				}
				return null;
			}
		}
		

		/// <summary>
		/// Refers to another module instead of carrying a value.
		/// </summary>
		public IModuleReference SyringeType
		{
			get
			{
				IModuleReference value;
				if(TryGetValue("SyringeType", out value))
				{
					return value;
				}
				return null;
			}
		}

		public Quantity InstrumentLength
		{
			get
			{
				Quantity value;
				if(TryGetValue("InstrumentLength", out value))
				{
					return value;
				}
				return null;
			}
		}

    }
}
