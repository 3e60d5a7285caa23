/*
 * Presents the parameters of a dilutor adapter tool module as typed, read-only properties. Each
 * getter asks DynamicModule's TryGetValue for one named entry and returns null when it is absent,
 * so a missing value never reads as zero or false. PointStyle and NeedleGuideType hold raw
 * integers, and their _Enum companions parse those integers into the nested enums.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

#pragma warning disable 1591

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description text here must match what TypeName returns, or the two will disagree.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "AdapterDilutor_93Description")]
    public class AdapterDilutor_93 : DynamicModule, IToolDilutor
    {
        internal AdapterDilutor_93() : base()
        {
		}

		public static string TypeName { get { return "AdapterDilutor_93Description"; } }

		/// <summary>
		/// Reads only this class's own DriverModelObjectAttribute by reflection, so inherited
		/// attributes are ignored; indexing [0] depends on the attribute above the class being
		/// present.
		/// </summary>
		private static DriverModelObjectAttribute Metadata
		{
			get { return ((typeof(AdapterDilutor_93).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0] as DriverModelObjectAttribute); }
		}

		public Quantity Volume
		{
			get
			{
				Quantity value;
				// The key must match the parameter name exactly; every getter below follows this
				// lookup-or-null pattern.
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
		
		public Quantity TransferTubeVolume
		{
			get
			{
				Quantity value;
				if(TryGetValue("TransferTubeVolume", out value))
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
		
        /// <summary>
        /// PS_6 to PS_10 simply name the numbers 6 to 10, so every value from 0 to 10 has a member.
        /// </summary>
        public enum PointStyleOptions
		{
			NotSpecified = 0,
			Conical = 1,
			Flat = 2,
			SidePort = 3,
			StepNeedle = 4,
			Bevel_20 = 5,
			PS_6 = 6,
			PS_7 = 7,
			PS_8 = 8,
			PS_9 = 9,
			PS_10 = 10
        }
		
		public PointStyleOptions PointStyle_Enum 
		{
			get
			{
				// Turns the integer into decimal text and parses it, so 5 gives Bevel_20; an
				// unlisted number such as 11 still parses to an unnamed value. The parameter must
				// be present, since Enum.Parse rejects the empty text that a null int? yields.
				return (PointStyleOptions)System.Enum.Parse(typeof(PointStyleOptions), (PointStyle).ToString());
			}
		}
		/// <summary>
		/// Kept as int? so a missing parameter reads as null, not as NotSpecified's 0.
		/// </summary>
		public int? PointStyle
		{
			get
			{
				int value;
				if(TryGetValue("PointStyle", out value))
				{
					return value;
				}
				return null;
			}
		}
		
        /// <summary>
        /// Matching is by number, not by order: MagnMw40mL is 12 though it is listed after
        /// Brandomat at 15, and 5 to 9, 13 and 14 have no name.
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
		/// Yields a reference to another module rather than a value of its own.
		/// </summary>
		public IModuleReference Dilutor
		{
			get
			{
				IModuleReference value;
				if(TryGetValue("Dilutor", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity XAxisLowerBoundary
		{
			get
			{
				Quantity value;
				if(TryGetValue("XAxisLowerBoundary", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity XAxisUpperBoundary
		{
			get
			{
				Quantity value;
				if(TryGetValue("XAxisUpperBoundary", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public bool? SupportsPlungerCalibration
		{
			get
			{
				bool value;
				if(TryGetValue("SupportsPlungerCalibration", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public bool? HasPlunger
		{
			get
			{
				bool value;
				if(TryGetValue("HasPlunger", out value))
				{
					return value;
				}
				return null;
			}
		}
		

		public IModuleReference NeedleType
		{
			get
			{
				IModuleReference value;
				if(TryGetValue("NeedleType", out value))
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
