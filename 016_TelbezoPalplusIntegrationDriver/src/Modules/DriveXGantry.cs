/*
 * Gives the driver model typed, read-only access to one gantry drive module's values. The class
 * attribute and TypeName carry the same module type string. Each getter passes a literal key to
 * the inherited TryGetValue and turns a failed lookup into null, storing nothing itself. Every
 * property access therefore repeats the lookup. DeviceState_Enum derives a named state from the
 * integer that the DeviceState getter returns.
 */
using System;


namespace Telbezo.Palplus.Integration.Driver.Modules
{ 
	/// <summary>
	/// The module type string given here is the same one TypeName returns. Metadata reads element 0
	/// of this class's attributes, which works because only this one DriverModelObject attribute is
	/// applied.
	/// </summary>
	[Implementation.Objects.Definitions.DriverModelObject(Implementation.Objects.Definitions.DriverModelObjectType.Module, "DriveXGantryDescription")]
	internal class DriveXGantry : Implementation.Objects.Modules.DynamicModule
	{
		/// <summary>
		/// Internal with an empty body, so only code in this assembly creates instances. No fields
		/// are declared, so state is held by the DynamicModule base.
		/// </summary>
		internal DriveXGantry() { }		

		/// <summary>
		/// Lets code refer to the gantry module type by name without an instance.
		/// </summary>
		public static string TypeName
		{
			get
			{
				return "DriveXGantryDescription";
			}
		}

		/// <summary>
		/// DeviceState_Enum maps raw device codes onto these members by number. The explicit values
		/// 0 to 3 must keep their meaning, or a device code would map to a different state.
		/// </summary>
		public enum DeviceStateOptions 
		{
			Startup = 0,

			Disabled = 1,

			Enabled = 2,

			Error = 3,

		}
		
		/// <summary>
		/// Uses reflection on DriveXGantry itself, without inherited attributes. The [0] index
		/// assumes at least one DriverModelObject attribute, and the class declares exactly one.
		/// </summary>
		static Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
		{
			get
			{
				return typeof(DriveXGantry).GetCustomAttributes(typeof(Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Implementation.Objects.Definitions.DriverModelObjectAttribute;
			}
		}

		public int? DeviceError
		{
			get
			{
				int _value;
				// Returning null on a failed lookup keeps "no error value" separate from an error
				// code of 0.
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
				// For this string, a failed lookup is turned into an explicit null instead of
				// passing on the out variable's content.
				if (TryGetValue<string>("DeviceErrorName", out _value))
					return _value;
				else
					return null;
			}
		}

		/// <summary>
		/// Re-parsed from DeviceState's text on each read; with no value, not yet read from the
		/// device, this is Startup.
		/// </summary>
		public DriveXGantry.DeviceStateOptions DeviceState_Enum
		{
			get
			{
				// Worked case: DeviceState 3 gives "3", and Enum.Parse reads that as the number 3,
				// returning Error. A number outside 0 to 3, such as 9, still parses without an
				// exception and yields an unnamed enum value, so a switch on the result should
				// handle the default case.
				return this.DeviceState.HasValue ? ((DriveXGantry.DeviceStateOptions)Enum.Parse(typeof(DriveXGantry.DeviceStateOptions), this.DeviceState.ToString())) : DriveXGantry.DeviceStateOptions.Startup;
			}
		}

		public int? DeviceState
		{
			get
			{
				int _value;
				// DeviceState_Enum calls this getter once for HasValue and again for ToString, so
				// one enum read performs two lookups.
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
				// Quantity is returned as a plain reference, null when DynRedFactor is not found.
				// The later Quantity properties behave the same way under their own keys.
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
				// null means no IsHomed value was found, which differs from a stored false.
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
				// Like the other bool? values, this is null when no CheckAxisLimit value is found
				// rather than defaulting to false.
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
				// A missing ratio is null rather than 0.0, so code dividing or multiplying by it
				// must check HasValue first.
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
				// Same pattern as the other factors: a failed JerkConversionFactor lookup returns
				// null.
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
				// The key string is what is looked up. Renaming the property keeps the key, but
				// editing the string changes which value is read.
				if (TryGetValue<Entities.Quantity>("LowerAxisLimit", out _value))
					return _value;
				else
					return null;
			}
		}

	} // class
} // namespace
