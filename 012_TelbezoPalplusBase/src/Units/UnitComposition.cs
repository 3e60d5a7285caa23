using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// A unit made of other units: the product of its multiplier units divided by the product of
	/// its divisor units.
	/// <para>
	/// The derived classes (speed, pressure, ...) are named compositions: their symbols and
	/// factors are fixed, and DefaultMultiplierUnits and DefaultDivisorUnits tell their dimension.
	/// A composition built with <c>new UnitComposition(true)</c> is free: its parts are added one
	/// by one, CalculateInitialFactor takes its factor from the parts and Simplify names it with
	/// the SI symbol of its dimension (a named unit's SI symbol when one has that dimension,
	/// otherwise base SI symbols such as "kg*m/s2"), which UnitPool parses back.
	/// </para>
	/// <para>
	/// Two units are compatible when their dimensions (base unit kinds with exponents) match.
	/// </para>
	/// </summary>
	internal class UnitComposition : Unit
	{
		/// <summary>Named units by the key of their dimension, giving their SI symbol.</summary>
		private static Dictionary<string, string> siSymbolsByDimension;

		private static readonly object siSymbolsLock = new object();

		private readonly bool isFree;
		private readonly List<Unit> multiplierUnits = new List<Unit>();
		private readonly List<Unit> divisorUnits = new List<Unit>();

		/// <summary>
		/// Used by the named compositions, which set their unit with InitializeFrom.
		/// </summary>
		protected UnitComposition()
		{
		}

		/// <summary>
		/// Creates a free composition, to be filled with AddToMultiplierUnits and AddToDivisorUnits.
		/// </summary>
		public UnitComposition(bool composed)
		{
			isFree = composed;
		}

		protected override string[] Symbols
		{
			get { return new[] { SISymbolOf(Dimensions) }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1.0 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[1]; }
		}

		/// <summary>The multiplier units that give a named composition its dimension.</summary>
		protected virtual List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit>(); }
		}

		/// <summary>The divisor units that give a named composition its dimension.</summary>
		protected virtual List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit>(); }
		}

		private IEnumerable<Unit> MultiplierUnits
		{
			get { return isFree ? multiplierUnits : DefaultMultiplierUnits; }
		}

		private IEnumerable<Unit> DivisorUnits
		{
			get { return isFree ? divisorUnits : DefaultDivisorUnits; }
		}

		public void AddToMultiplierUnits(Unit unit)
		{
			if (unit == null)
			{
				throw new ArgumentNullException("unit");
			}
			multiplierUnits.Add(unit);
		}

		public void AddToDivisorUnits(Unit unit)
		{
			if (unit == null)
			{
				throw new ArgumentNullException("unit");
			}
			divisorUnits.Add(unit);
		}

		/// <summary>
		/// Sets the factor of a free composition to the product of its multiplier factors divided
		/// by the product of its divisor factors. Number constants in the expression count with
		/// their value ("1000*m" has factor 1000). Named compositions keep their factor.
		/// </summary>
		public void CalculateInitialFactor()
		{
			if (!isFree)
			{
				return;
			}
			factor = PartFactor(multiplierUnits) / PartFactor(divisorUnits);
			offset = 0;
		}

		/// <summary>
		/// Gives a free composition that has no symbol yet the SI symbol of its dimension. A symbol
		/// once set (also by UnitPool) is kept.
		/// </summary>
		public void Simplify()
		{
			if (isFree && UnitSymbol == null)
			{
				UnitSymbol = SISymbolOf(Dimensions);
			}
		}

		public override bool IsUnitCompatible(Unit unit)
		{
			if (unit == null)
			{
				return false;
			}
			return DimensionKey(Dimensions) == DimensionKey(DimensionsOf(unit));
		}

		/// <summary>
		/// The base unit kinds of this composition with their exponents.
		/// </summary>
		internal Dictionary<Type, int> Dimensions
		{
			get
			{
				var dimensions = new Dictionary<Type, int>();
				foreach (var unit in MultiplierUnits)
				{
					AddDimensions(dimensions, DimensionsOf(unit), 1);
				}
				foreach (var unit in DivisorUnits)
				{
					AddDimensions(dimensions, DimensionsOf(unit), -1);
				}
				return dimensions;
			}
		}

		private static double PartFactor(IEnumerable<Unit> units)
		{
			double result = 1.0;
			foreach (var unit in units)
			{
				var composition = unit as UnitComposition;
				if (composition != null)
				{
					composition.CalculateInitialFactor();
				}
				result *= unit.Factor;
				// A number in a unit expression is a constant without symbol holding its value.
				if (unit is UnitConstant && string.IsNullOrEmpty(unit.UnitSymbol) && unit.Value != 0)
				{
					result *= unit.Value;
				}
			}
			return result;
		}

		private static Dictionary<Type, int> DimensionsOf(Unit unit)
		{
			var composition = unit as UnitComposition;
			if (composition != null)
			{
				return composition.Dimensions;
			}
			var dimensions = new Dictionary<Type, int>();
			if (!(unit is UnitConstant))
			{
				// A temperature difference has the dimension of a temperature.
				dimensions.Add(unit is UnitTemperatureDifference ? typeof(UnitTemperature) : unit.GetType(), 1);
			}
			return dimensions;
		}

		private static void AddDimensions(Dictionary<Type, int> target, Dictionary<Type, int> source, int sign)
		{
			foreach (var pair in source)
			{
				int exponent;
				target.TryGetValue(pair.Key, out exponent);
				exponent += sign * pair.Value;
				if (exponent == 0)
				{
					target.Remove(pair.Key);
				}
				else
				{
					target[pair.Key] = exponent;
				}
			}
		}

		private static string DimensionKey(Dictionary<Type, int> dimensions)
		{
			return string.Join(";", dimensions.OrderBy(p => p.Key.Name, StringComparer.Ordinal).Select(p => p.Key.Name + ":" + p.Value));
		}

		/// <summary>
		/// The SI symbol of a dimension: the one of a named unit with this dimension, otherwise
		/// the base SI symbols with their exponents, multipliers first ("kg*m/s2").
		/// </summary>
		private static string SISymbolOf(Dictionary<Type, int> dimensions)
		{
			string symbol;
			if (SISymbolsByDimension.TryGetValue(DimensionKey(dimensions), out symbol))
			{
				return symbol;
			}

			var ordered = dimensions.OrderBy(p => p.Key.Name, StringComparer.Ordinal).ToList();
			var builder = new StringBuilder();
			foreach (var pair in ordered.Where(p => p.Value > 0))
			{
				if (builder.Length > 0)
				{
					builder.Append('*');
				}
				AppendPower(builder, pair.Key, pair.Value);
			}
			if (builder.Length == 0)
			{
				builder.Append('1');
			}
			foreach (var pair in ordered.Where(p => p.Value < 0))
			{
				builder.Append('/');
				AppendPower(builder, pair.Key, -pair.Value);
			}
			return builder.ToString();
		}

		private static void AppendPower(StringBuilder builder, Type unitType, int exponent)
		{
			builder.Append(((Unit)Activator.CreateInstance(unitType, true)).SIUnitSymbol);
			if (exponent != 1)
			{
				builder.Append(exponent);
			}
		}

		private static Dictionary<string, string> SISymbolsByDimension
		{
			get
			{
				lock (siSymbolsLock)
				{
					if (siSymbolsByDimension == null)
					{
						// The first unit of a dimension wins: base units before compositions, and
						// torque (Nm) before energy (J).
						var units = new Unit[]
						{
							new UnitConstant(), new UnitLength(), new UnitMass(), new UnitTemperature(), new UnitTime(),
							new UnitMol(), new UnitCurrent(), new UnitVoltage(), new UnitCandela(), new UnitAngle(),
							new UnitVolume(), new UnitDigitalInformation(),
							new UnitCompositionArea(), new UnitCompositionSpeed(), new UnitCompositionAcceleration(),
							new UnitCompositionJerk(), new UnitCompositionVolumeFlow(), new UnitCompositionVolumeAcceleration(),
							new UnitCompositionForce(), new UnitCompositionPressure(), new UnitCompositionPower(),
							new UnitCompositionTorque(), new UnitCompositionEnergy(), new UnitCompositionDynamicViscosity(),
							new UnitCompositionKinematicViscosity(), new UnitCompositionFrequency(),
							new UnitCompositionAngularVelocity(), new UnitCompositionAngularAcceleration(),
							new UnitCompositionAngularJerk(), new UnitCompositionTemperatureSlope(),
							new UnitCompositionResistance(), new UnitCompositionInductance(),
							new UnitCompositionVoltsPerHertzRatio()
						};
						var table = new Dictionary<string, string>();
						foreach (var unit in units)
						{
							string key = DimensionKey(DimensionsOf(unit));
							if (!table.ContainsKey(key))
							{
								table.Add(key, unit.SIUnitSymbol);
							}
						}
						siSymbolsByDimension = table;
					}
					return siSymbolsByDimension;
				}
			}
		}
	}
}
