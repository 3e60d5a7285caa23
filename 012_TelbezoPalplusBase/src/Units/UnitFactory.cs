/*
 * Keeps a lazily built registry that maps every known unit symbol to a sample instance of its unit
 * type, split into a case-sensitive dictionary and an ignore-case one according to each type's
 * SymbolSearchStrategy. ContainsUnit and GetUnit build the registry on first use, then look up a
 * symbol in the exact dictionary before the ignore-case one. GetUnit does not hand out the stored
 * sample; it tests the sample's type and constructs a fresh instance of that type from the
 * caller's symbol. A private routine can also write all symbols, grouped by type, to a text file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Defines the system of units of measurement.
	/// </summary>
	internal static class UnitFactory
	{
		/// <summary>
		/// Holds the symbols of types with the case-sensitive strategy, each mapped to the single
		/// sample instance created for that type. It is null until first use.
		/// </summary>
		private static Dictionary<string, Unit> _availableUnits;
		/// <summary>
		/// Holds the symbols of case-insensitive types, keyed with
		/// StringComparer.OrdinalIgnoreCase, so "ML/S" and "ml/s" find the same entry.
		/// </summary>
		private static Dictionary<string, Unit> _availableCaseInsensitiveUnits;

		/// <summary>
		/// Determines whether the unit system contains the specified unit.
		/// </summary>
		/// <param name="unit">the unit to search for</param>
		/// <returns>
		/// <c>true</c> if the unit is found; otherwise, <c>false</c>.
		/// </returns>
		public static bool ContainsUnit(string unit)
		{
			// InitAvailableUnits builds both fields together, so a null in either one triggers the
			// build.
			if (_availableUnits == null || _availableCaseInsensitiveUnits == null)
			{
				InitAvailableUnits(out _availableUnits, out _availableCaseInsensitiveUnits);
			}

			// Exact matches are tried first, then the ignore-case table. A null symbol makes
			// ContainsKey throw ArgumentNullException.
			return _availableUnits.ContainsKey(unit) || _availableCaseInsensitiveUnits.ContainsKey(unit);
		}

		/// <summary>
		/// Returns a new instance of the unit stored in the unit system.
		/// </summary>
		/// <param name="unit">the unit to get</param>
		/// <returns>
		/// A new instance of the unit.
		/// </returns>
		/// <exception cref="UnitException">Thrown if there was an error obtaining the unit with the specified name.</exception>
		public static Unit GetUnit(string unit)
		{
			// This is the same lazy build as in ContainsUnit; each entry point runs it before
			// touching the dictionaries.
			if (_availableUnits == null || _availableCaseInsensitiveUnits == null)
			{
				InitAvailableUnits(out _availableUnits, out _availableCaseInsensitiveUnits);
			}

			Unit sourceUnit = null;

			// A symbol in the exact table wins, so if a spelling is present in both tables, the
			// case-sensitive type is used.
			if (_availableUnits.ContainsKey(unit))
			{
				sourceUnit = _availableUnits[unit];
			}
			else if (_availableCaseInsensitiveUnits.ContainsKey(unit))
			{
				sourceUnit = _availableCaseInsensitiveUnits[unit];
			}

			// The stored instance only identifies the type. The new object is built from the
			// caller's own spelling, which after an ignore-case match may differ in case from the
			// registered symbol.
			if (sourceUnit != null)
			{
				// The tests run in this order and the first match returns. Each type registered in
				// InitAvailableUnits has a branch here, and a newly registered type needs one too,
				// or ContainsUnit reports its symbols while GetUnit throws for them.
				if (sourceUnit is UnitCompositionAcceleration)
				{
					return new UnitCompositionAcceleration(unit);
				}
				else if (sourceUnit is UnitCompositionArea)
				{
					return new UnitCompositionArea(unit);
				}
				else if (sourceUnit is UnitCompositionVolumeFlow)
				{
					return new UnitCompositionVolumeFlow(unit);
				}
				else if (sourceUnit is UnitCompositionVolumeAcceleration)
				{
					return new UnitCompositionVolumeAcceleration(unit);
				}
				else if (sourceUnit is UnitCompositionForce)
				{
					return new UnitCompositionForce(unit);
				}
				else if (sourceUnit is UnitCompositionPressure)
				{
					return new UnitCompositionPressure(unit);
				}
				else if (sourceUnit is UnitCompositionPower)
				{
					return new UnitCompositionPower(unit);
				}
				else if (sourceUnit is UnitCompositionEnergy)
				{
					return new UnitCompositionEnergy(unit);
				}
				else if (sourceUnit is UnitCompositionTorque)
				{
					return new UnitCompositionTorque(unit);
				}
				else if (sourceUnit is UnitCompositionDynamicViscosity)
				{
					return new UnitCompositionDynamicViscosity(unit);
				}
				else if (sourceUnit is UnitCompositionKinematicViscosity)
				{
					return new UnitCompositionKinematicViscosity(unit);
				}
				else if (sourceUnit is UnitCompositionFrequency)
				{
					return new UnitCompositionFrequency(unit);
				}
				else if (sourceUnit is UnitCompositionSpeed)
				{
					return new UnitCompositionSpeed(unit);
				}
				else if (sourceUnit is UnitCompositionAngularVelocity)
				{
					return new UnitCompositionAngularVelocity(unit);
				}
				else if (sourceUnit is UnitCompositionAngularAcceleration)
				{
					return new UnitCompositionAngularAcceleration(unit);
				}
				else if (sourceUnit is UnitCompositionAngularJerk)
				{
					return new UnitCompositionAngularJerk(unit);
				}
				else if (sourceUnit is UnitCompositionJerk)
				{
					return new UnitCompositionJerk(unit);
				}
				else if (sourceUnit is UnitCompositionTemperatureSlope)
				{
					return new UnitCompositionTemperatureSlope(unit);
				}
				else if (sourceUnit is UnitCompositionResistance)
				{
					return new UnitCompositionResistance(unit);
				}
				else if (sourceUnit is UnitCompositionInductance)
				{
					return new UnitCompositionInductance(unit);
				}
				else if (sourceUnit is UnitCompositionVoltsPerHertzRatio)
				{
					return new UnitCompositionVoltsPerHertzRatio(unit);
				}
				else if (sourceUnit is UnitConstant)
				{
					return new UnitConstant(unit);
				}
				else if (sourceUnit is UnitLength)
				{
					return new UnitLength(unit);
				}
				else if (sourceUnit is UnitMass)
				{
					return new UnitMass(unit);
				}
				else if (sourceUnit is UnitTemperature)
				{
					return new UnitTemperature(unit);
				}
				else if (sourceUnit is UnitTemperatureDifference)
				{
					return new UnitTemperatureDifference(unit);
				}
				else if (sourceUnit is UnitTime)
				{
					return new UnitTime(unit);
				}
				else if (sourceUnit is UnitMol)
				{
					return new UnitMol(unit);
				}
				else if (sourceUnit is UnitCurrent)
				{
					return new UnitCurrent(unit);
				}
				else if (sourceUnit is UnitVoltage)
				{
					return new UnitVoltage(unit);
				}
				else if (sourceUnit is UnitCandela)
				{
					return new UnitCandela(unit);
				}
				else if (sourceUnit is UnitAngle)
				{
					return new UnitAngle(unit);
				}
				else if (sourceUnit is UnitVolume)
				{
					return new UnitVolume(unit);
				}
				else if (sourceUnit is UnitDigitalInformation)
				{
					return new UnitDigitalInformation(unit);
				}
			}

			// This is reached when the symbol is in neither table; for example, GetUnit("xyz")
			// throws UnitException with Position left at -1.
			throw new UnitException("Unknown unit: " + unit);
		}

		/// <summary>
		/// Both out parameters are the static fields themselves, so the assignments below set the
		/// fields at once, before InitUnit adds to them directly.
		/// </summary>
		private static void InitAvailableUnits(out Dictionary<string, Unit> availableUnits, out Dictionary<string, Unit> availableCaseInsensitiveUnits)
		{
			availableUnits = new Dictionary<string, Unit>();
			availableCaseInsensitiveUnits = new Dictionary<string, Unit>(StringComparer.OrdinalIgnoreCase);

			//Base units
			InitUnit<UnitConstant>();
			InitUnit<UnitLength>();
			InitUnit<UnitMass>();
			InitUnit<UnitTemperature>();
			InitUnit<UnitTemperatureDifference>();
			InitUnit<UnitTime>();
			InitUnit<UnitMol>();
			InitUnit<UnitCurrent>();
			InitUnit<UnitVoltage>();
			InitUnit<UnitCandela>();
			InitUnit<UnitAngle>();
			InitUnit<UnitVolume>();
            InitUnit<UnitDigitalInformation>();

			//Composite units
			InitUnit<UnitCompositionAcceleration>();
			InitUnit<UnitCompositionArea>();
			InitUnit<UnitCompositionVolumeFlow>();
			InitUnit<UnitCompositionVolumeAcceleration>();
			InitUnit<UnitCompositionForce>();
			InitUnit<UnitCompositionPressure>();
			InitUnit<UnitCompositionPower>();
			InitUnit<UnitCompositionEnergy>();
			InitUnit<UnitCompositionTorque>();
			InitUnit<UnitCompositionDynamicViscosity>();
			InitUnit<UnitCompositionKinematicViscosity>();
			InitUnit<UnitCompositionFrequency>();
			InitUnit<UnitCompositionSpeed>();
			InitUnit<UnitCompositionAngularVelocity>();
			InitUnit<UnitCompositionAngularAcceleration>();
			InitUnit<UnitCompositionAngularJerk>();
			InitUnit<UnitCompositionJerk>();
			InitUnit<UnitCompositionTemperatureSlope>();
			InitUnit<UnitCompositionResistance>();
			InitUnit<UnitCompositionInductance>();
			InitUnit<UnitCompositionVoltsPerHertzRatio>();
		}

		/// <summary>
		/// Creates one sample of T and registers it under every symbol from GetUnits, so all of a
		/// type's symbols share that one instance.
		/// </summary>
		private static void InitUnit<T>() where T : Unit, new()
		{
			T unitObj = new T();
			string[] unitCollection = unitObj.GetUnits();

			foreach (var unit in unitCollection)
			{
				// Each symbol goes to the dictionary chosen by the type's strategy; a strategy
				// value matching neither case registers nothing.
				switch (unitObj.SymbolSearchStrategy)
				{
					case Unit.StringComparisonStrategy.CaseInsensitive:
						{
							// Add throws ArgumentException on a repeated key, so symbols must be
							// unique across all ignore-case types, even when they differ only in
							// case.
							_availableCaseInsensitiveUnits.Add(unit, unitObj);
						}
						break;
					case Unit.StringComparisonStrategy.CaseSensitive:
						{
							// Likewise, symbols must be unique across case-sensitive types; a
							// second type listing "m" would throw here.
							_availableUnits.Add(unit, unitObj);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Writes a plain-text list of all symbols: a "Base Units:" heading and each base type's
		/// group, then a blank line, a "Composite Units:" heading and each composite group.
		/// StreamWriter given a path creates or overwrites the file.
		/// </summary>
		private static void SaveAllUnits(string fileName)
		{
			StreamWriter writer = new StreamWriter(fileName);
			writer.WriteLine("Base Units:");
			SaveUnit<UnitConstant>(writer, "Constant Units:");
			SaveUnit<UnitLength>(writer, "Length Units:");
			SaveUnit<UnitMass>(writer, "Mass Units:");
			SaveUnit<UnitTemperature>(writer, "Temperature Units:");
			SaveUnit<UnitTemperatureDifference>(writer, "TemperatureDifference Units:");
			SaveUnit<UnitTime>(writer, "Time Units:");
			SaveUnit<UnitMol>(writer, "Mol Units:");
			SaveUnit<UnitCurrent>(writer, "Current Units:");
			SaveUnit<UnitVoltage>(writer, "Voltage Units:");
			SaveUnit<UnitCandela>(writer, "Candela Units:");
			SaveUnit<UnitAngle>(writer, "Angle Units:");
			SaveUnit<UnitVolume>(writer, "Volume Units:");
            SaveUnit<UnitDigitalInformation>(writer, "Digital information Units:");
            
            writer.WriteLine();
			writer.WriteLine("Composite Units:");
			SaveUnit<UnitCompositionArea>(writer, "Area Units:");
			SaveUnit<UnitCompositionAcceleration>(writer, "Acceleration Units:");
			SaveUnit<UnitCompositionVolumeFlow>(writer, "Volume Flow Units:");
			SaveUnit<UnitCompositionVolumeAcceleration>(writer, "Volume Acceleration Units:");
			SaveUnit<UnitCompositionForce>(writer, "Force Units:");
			SaveUnit<UnitCompositionPressure>(writer, "Pressure Units:");
			SaveUnit<UnitCompositionPower>(writer, "Power Units:");
			SaveUnit<UnitCompositionEnergy>(writer, "Energy Units:");
			SaveUnit<UnitCompositionTorque>(writer, "Torque Units:");
			SaveUnit<UnitCompositionDynamicViscosity>(writer, "Dynamic Viscosity Units:");
			SaveUnit<UnitCompositionKinematicViscosity>(writer, "Kinematic Viscosity Units:");
			SaveUnit<UnitCompositionFrequency>(writer, "Frequency Units:");
			SaveUnit<UnitCompositionSpeed>(writer, "Speed Units:");
			SaveUnit<UnitCompositionAngularVelocity>(writer, "Angular Velocity Units:");
			SaveUnit<UnitCompositionAngularAcceleration>(writer, "Angular Acceleration Units:");
			SaveUnit<UnitCompositionAngularJerk>(writer, "Angular Jerk Units:");
			SaveUnit<UnitCompositionJerk>(writer, "Jerk Units:");
			SaveUnit<UnitCompositionTemperatureSlope>(writer, "Temperature Slope Units:");
			SaveUnit<UnitCompositionResistance>(writer, "Resistance Units:");
			SaveUnit<UnitCompositionInductance>(writer, "Inductance Units:");
			SaveUnit<UnitCompositionVoltsPerHertzRatio>(writer, "Volts Per Hertz Ratio Units:");

			writer.Close();
		}

		/// <summary>
		/// Emits one group: a blank line, the heading text, then one symbol per line in GetUnits
		/// order.
		/// </summary>
		private static void SaveUnit<T>(StreamWriter writer, string announcement) where T : Unit, new()
		{
			writer.WriteLine();
			writer.WriteLine(announcement);
			// It builds its own sample instead of reading the registry, so it works even before
			// the registry exists.
			T unitObj = new T();
			string[] unitCollection = unitObj.GetUnits();
			foreach (var unit in unitCollection)
			{
				writer.WriteLine(unit);
			}
		}
	}
}
