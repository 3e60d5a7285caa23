/*
 * Presents one drive module's values to the driver model as typed, read-only properties. The
 * attribute ties the class to the module type that TypeName also names. Each getter calls the
 * inherited TryGetValue with a fixed string key and returns null when the lookup fails. Nothing
 * here writes or caches a value, so every property read calls TryGetValue again. DeviceState_Enum
 * is the only derived value, and it is built on top of the DeviceState getter.
 */
using System;


namespace Telbezo.Palplus.Integration.Driver.Modules
{ 
	/// <summary>
	/// The description string matches the one TypeName returns. The attribute is declared once on
	/// this class, which the index 0 in Metadata relies on.
	/// </summary>
	[Implementation.Objects.Definitions.DriverModelObject(Implementation.Objects.Definitions.DriverModelObjectType.Module, "DriveXDescription")]
	internal class DriveX : Implementation.Objects.Modules.DynamicModule
	{
		/// <summary>
		/// The constructor is internal and empty, so instances are created only inside this
		/// assembly. The class declares no fields, so any state it has lives in the DynamicModule
		/// base.
		/// </summary>
		internal DriveX() { }		

		/// <summary>
		/// Static, so callers can name this module type without holding an instance.
		/// </summary>
		public static string TypeName
		{
			get
			{
				return "DriveXDescription";
			}
		}

		/// <summary>
		/// The numbers are given explicitly because DeviceState_Enum maps the raw DeviceState
		/// integer onto them by value. Renumbering a member would change which state a given device
		/// code reports.
		/// </summary>
		public enum DeviceStateOptions 
		{
			Startup = 0,

			Disabled = 1,

			Enabled = 2,

			Error = 3,

		}
		
		/// <summary>
		/// Reads this class's own DriverModelObject attribute by reflection, with inherit set to
		/// false. Index 0 holds because exactly one such attribute is declared on the class.
		/// </summary>
		static Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
		{
			get
			{
				return typeof(DriveX).GetCustomAttributes(typeof(Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Implementation.Objects.Definitions.DriverModelObjectAttribute;
			}
		}

		public int? DeviceError
		{
			get
			{
				int _value;
				// A failed lookup gives null rather than 0, so an error code of 0 stays distinct
				// from a value that was never set.
				if (TryGetValue<int>("DeviceError", out _value))
					return _value;
				else
					return null;
			}
		}

		public string DeviceErrorName
		{
			get
			{
				string _value;
				// The explicit null in the else branch means a failed lookup never passes on
				// whatever TryGetValue left in the out variable.
				if (TryGetValue<string>("DeviceErrorName", out _value))
					return _value;
				else
					return null;
			}
		}

		/// <summary>
		/// Parsed again on every read from DeviceState's text; with no value, not yet read from
		/// the device, this is Startup.
		/// </summary>
		public DriveX.DeviceStateOptions DeviceState_Enum
		{
			get
			{
				// Example: a DeviceState of 2 becomes the text "2", which Enum.Parse reads as a
				// number and returns Enabled. A code with no named member, such as 7, is also
				// accepted by Enum.Parse and comes back as an unnamed DeviceStateOptions value, so
				// a switch over this property needs a default branch.
				return this.DeviceState.HasValue ? ((DriveX.DeviceStateOptions)Enum.Parse(typeof(DriveX.DeviceStateOptions), this.DeviceState.ToString())) : DriveX.DeviceStateOptions.Startup;
			}
		}

		public int? DeviceState
		{
			get
			{
				int _value;
				// Each read of DeviceState_Enum calls this getter twice, once for HasValue and
				// once for the text, so it costs two lookups.
				if (TryGetValue<int>("DeviceState", out _value))
					return _value;
				else
					return null;
			}
		}

		public int? DeviceWriteMapId
		{
			get
			{
				int _value;
				if (TryGetValue<int>("DeviceWriteMapId", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity DynRedFactor
		{
			get
			{
				Entities.Quantity _value;
				// Quantity is a reference type here, so the getter returns null directly without a
				// nullable wrapper. Every Quantity property below follows the same key-to-null
				// pattern.
				if (TryGetValue<Entities.Quantity>("DynRedFactor", out _value))
					return _value;
				else
					return null;
			}
		}

		public bool? IsCalibrated
		{
			get
			{
				bool _value;
				// This has three states: null when no IsCalibrated value is found, otherwise the
				// stored true or false.
				if (TryGetValue<bool>("IsCalibrated", out _value))
					return _value;
				else
					return null;
			}
		}

		public bool? IsHomed
		{
			get
			{
				bool _value;
				if (TryGetValue<bool>("IsHomed", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity ActualPosition
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("ActualPosition", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity PositionErrorLimit
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("PositionErrorLimit", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity ReferencePosition
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("ReferencePosition", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity EncoderIndexPosition
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("EncoderIndexPosition", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity CollRetrDist
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("CollRetrDist", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity CollRetrVel
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("CollRetrVel", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity AxisLength
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("AxisLength", out _value))
					return _value;
				else
					return null;
			}
		}

		public bool? CheckAxisLimit
		{
			get
			{
				bool _value;
				// A null result means no CheckAxisLimit value was found. Callers that treat null
				// as false lose that distinction.
				if (TryGetValue<bool>("CheckAxisLimit", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity VelocityMax
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("VelocityMax", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity AccelerationMax
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("AccelerationMax", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity DecelerationMax
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("DecelerationMax", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity JerkMax
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("JerkMax", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity HomeDetCurr
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("HomeDetCurr", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity HomeSpd
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("HomeSpd", out _value))
					return _value;
				else
					return null;
			}
		}

		public double? GearTransmissionRatio
		{
			get
			{
				double _value;
				// Ratios and conversion factors come back as double?, so an unset factor reads as
				// null rather than 0.0. Arithmetic with it has to handle null first.
				if (TryGetValue<double>("GearTransmissionRatio", out _value))
					return _value;
				else
					return null;
			}
		}

		public double? LengthConversionFactor
		{
			get
			{
				double _value;
				if (TryGetValue<double>("LengthConversionFactor", out _value))
					return _value;
				else
					return null;
			}
		}

		public double? VelocityConversionFactor
		{
			get
			{
				double _value;
				if (TryGetValue<double>("VelocityConversionFactor", out _value))
					return _value;
				else
					return null;
			}
		}

		public double? AccelerationConversionFactor
		{
			get
			{
				double _value;
				if (TryGetValue<double>("AccelerationConversionFactor", out _value))
					return _value;
				else
					return null;
			}
		}

		public double? JerkConversionFactor
		{
			get
			{
				double _value;
				if (TryGetValue<double>("JerkConversionFactor", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity IdxToEdgeTol
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("IdxToEdgeTol", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity UpperAxisLimit
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("UpperAxisLimit", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity RailLength
		{
			get
			{
				Entities.Quantity _value;
				if (TryGetValue<Entities.Quantity>("RailLength", out _value))
					return _value;
				else
					return null;
			}
		}

		public Entities.Quantity LowerAxisLimit
		{
			get
			{
				Entities.Quantity _value;
				// Keys are matched as written. Renaming a property leaves its key unchanged, while
				// editing the string changes which value is read.
				if (TryGetValue<Entities.Quantity>("LowerAxisLimit", out _value))
					return _value;
				else
					return null;
			}
		}

	} // class
} // namespace
