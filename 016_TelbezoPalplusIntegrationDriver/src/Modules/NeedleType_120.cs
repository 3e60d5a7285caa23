/*
 * Exposes a needle type module's stored data: two flags, length, gauge, diameters, penetration
 * limits, bottom sensing, aspirate and dispense values, and three coded fields. Each plain
 * property looks up one named entry and returns null when that entry is absent. Each of the three
 * coded fields is stored as an int?, and each has a paired _Enum property that formats the number
 * as text and parses it into a nested enum, so the _Enum property can only be read once its int
 * entry is present.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using System;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "NeedleType_120Description")]
    public class NeedleType_120 : DynamicModule
    {
        internal NeedleType_120() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "NeedleType_120Description"; } }

        /// <summary>
        /// Reflection runs on every access, looking only at attributes declared on this class.
        /// Indexing [0] throws if the attribute is missing.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(NeedleType_120).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Cannot be deleted / cannot be changed
        /// </summary>
		public bool? IsImmutable
		{
			get
			{
				bool value;
				// IsImmutable and IsEmbeddedResource return null, not false, when their entries
				// are missing, so a caller that wants to treat null as false must do so itself.
				if (TryGetValue("IsImmutable", out value))
				{
				    return value;
				}
				return null;
			}
		}

		public bool? IsEmbeddedResource
		{
			get
			{
				bool value;
				if (TryGetValue("IsEmbeddedResource", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// Length [mm]
        /// </summary>
		public Quantity NeedleLength
		{
			get
			{
				Quantity value;
				// Each Quantity property returns what TryGetValue yields, or null. No unit
				// conversion happens here, so the unit is whatever the stored Quantity carries.
				if (TryGetValue("NeedleLength", out value))
				{
				    return value;
				}

				return null;
			}
		}

		/// <summary>
		/// Stored PointStyle numbers 0 to 10 map to these eleven names. The explicit numbers must
		/// stay fixed, because the _Enum conversion matches by number, not by name.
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
				// Converts by formatting the number and parsing that text. A stored 5 becomes 5 as
				// text and then Bevel_20, while a stored 11 yields an unnamed PointStyleOptions
				// value of 11 without throwing. With no PointStyle entry, Enum.Parse has no number
				// to read and throws ArgumentException, so callers that need a default should
				// check PointStyle first.
				return (PointStyleOptions)Enum.Parse(typeof(PointStyleOptions), PointStyle.ToString());
			}
		}

		public int? PointStyle
		{
			get
			{
				int value;
				if (TryGetValue("PointStyle", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// Gauge
        /// </summary>
		public string Gauge
		{
			get
			{
				string value;
				// Gauge is held as text rather than a number, so it is returned exactly as stored,
				// with no parsing.
				if (TryGetValue("Gauge", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Gets needle outer diameter
        /// </summary>
		public Quantity NeedleOutDia
		{
			get
			{
				Quantity value;
				if (TryGetValue("NeedleOutDia", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Gets needle inner diameter
        /// </summary>
		public Quantity NeedleInnerDia
		{
			get
			{
				Quantity value;
				if (TryGetValue("NeedleInnerDia", out value))
				{
				    return value;
				}

				return null;
			}
		}

		/// <summary>
		/// Twenty-three names cover stored numbers 0 to 22. As with the other enums, a value's
		/// number is what links it to the stored NeedleFlangeType.
		/// </summary>
		public enum NeedleFlangeTypeOptions
		{
	        NotSpecified = 0,
	        PIN_0 = 1,
	        PIN_1 = 2,
	        F_5 = 3,
	        F_10 = 4,
	        F_25 = 5,
	        F_1000 = 6,
	        HS_1000 = 7,
	        F_10000 = 8,
	        Glue = 9,
	        XTypeGlue = 10,
	        CrimpGlue = 11,
	        GlueFree = 12,
	        Tool_Flange = 13,
	        ITEX_Flange = 14,
	        SPDE_Flange = 15,
	        T_PIN_0 = 16,
	        T_PIN_1 = 17,
	        NF_18 = 18,
	        NF_19 = 19,
	        NF_20 = 20,
	        NF_21 = 21,
	        NF_22 = 22
		}

		public NeedleFlangeTypeOptions NeedleFlangeType_Enum
		{
			get
			{
				// Works like PointStyle_Enum: a stored 9 parses to Glue, a number outside 0 to 22
				// gives an unnamed value, and an absent NeedleFlangeType makes Enum.Parse throw.
				return (NeedleFlangeTypeOptions)Enum.Parse(typeof(NeedleFlangeTypeOptions), NeedleFlangeType.ToString());
			}
		}

		public int? NeedleFlangeType
		{
			get
			{
				int value;
				if (TryGetValue("NeedleFlangeType", out value))
				{
				    return value;
				}
				return null;
			}
		}

		/// <summary>
		/// Nine names cover stored coating numbers 0 to 8, and each is matched to the stored value
		/// by its number.
		/// </summary>
		public enum NeedleCoatingOptions
		{
	        NotSpecified = 0,
	        NoCoating = 1,
	        Hydrophilic = 2,
	        Hydrophobic = 3,
	        NC_4 = 4,
	        NC_5 = 5,
	        NC_6 = 6,
	        NC_7 = 7,
	        NC_8 = 8
		}

		public NeedleCoatingOptions NeedleCoating_Enum
		{
			get
			{
				// A stored 3 gives Hydrophobic, a stored 9 gives an unnamed value, and a missing
				// NeedleCoating entry makes the parse throw ArgumentException.
				return (NeedleCoatingOptions)Enum.Parse(typeof(NeedleCoatingOptions), NeedleCoating.ToString());
			}
		}

		public int? NeedleCoating
		{
			get
			{
				int value;
				if (TryGetValue("NeedleCoating", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// Maximum Pen Depth [mm]
        /// </summary>
		public Quantity PenDepthMax
		{
			get
			{
				Quantity value;
				// PenDepthMax, PenVelMax and PenVelDef are three independent lookups. The default
				// velocity is not compared with the maximum here.
				if (TryGetValue("PenDepthMax", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Pen velocity max [mm/s]
        /// </summary>
		public Quantity PenVelMax
		{
			get
			{
				Quantity value;
				if (TryGetValue("PenVelMax", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Default pen velocity [mm/s].
        /// </summary>
		public Quantity PenVelDef
		{
			get
			{
				Quantity value;
				if (TryGetValue("PenVelDef", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Bottom Sense supported
        /// </summary>
		public bool? BottomSense
		{
			get
			{
				bool value;
				// BottomSense follows the same bool? rule as IsImmutable: an absent entry gives
				// null, not false.
				if (TryGetValue("BottomSense", out value))
				{
				    return value;
				}
				return null;
			}
		}

		public Quantity AspirateMax
		{
			get
			{
				Quantity value;
				// The aspirate and dispense group holds six quantities, a maximum, a default and a
				// delay default for each. Every one of them is looked up separately and can be
				// null on its own.
				if (TryGetValue("AspirateMax", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public Quantity AspirateDef
		{
			get
			{
				Quantity value;
				if (TryGetValue("AspirateDef", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public Quantity AspirateDelayDef
		{
			get
			{
				Quantity value;
				// AspirateDelayDef is read independently of AspirateDef and AspirateMax, and
				// nothing here links its value to theirs.
				if (TryGetValue("AspirateDelayDef", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public Quantity DispenseMax
		{
			get
			{
				Quantity value;
				if (TryGetValue("DispenseMax", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public Quantity DispenseDef
		{
			get
			{
				Quantity value;
				if (TryGetValue("DispenseDef", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public Quantity DispenseDelayDef
		{
			get
			{
				Quantity value;
				// DispenseDelayDef is the last of the dispense values and, like its aspirate
				// counterpart, returns null when its entry is absent.
				if (TryGetValue("DispenseDelayDef", out value))
				{
				    return value;
				}

				return null;
			}
		}
	}

}
