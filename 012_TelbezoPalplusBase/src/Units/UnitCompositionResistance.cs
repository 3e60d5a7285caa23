/*
 * Describes electrical resistance as a composite of voltage over current, pairing each ohm symbol
 * with the factor at the same index and a zero offset. UnitFactory registers it and builds
 * instances from a symbol through the string constructor.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionResistance : UnitComposition
	{
		protected override string[] Symbols
		{
			// µ (micro sign) and μ (Greek mu) are different characters, so both are listed, along
			// with uΩ, under the same factor 0.000001.
			get { return new[] { "Ω", "kΩ", "mΩ", "µΩ", "μΩ", "uΩ", "nΩ" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "Ω", "kΩ", "mΩ", "µΩ", "μΩ", "uΩ", "nΩ" }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1, 1000, 0.001, 0.000001, 0.000001, 0.000001, 0.000000001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[7]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitVoltage() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitCurrent() }; }
		}

		public UnitCompositionResistance()
		{
			InitializeFrom("Ω");
		}

		public UnitCompositionResistance(double value)
			: this()
		{
			baseValue = value;
		}

		public UnitCompositionResistance(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
