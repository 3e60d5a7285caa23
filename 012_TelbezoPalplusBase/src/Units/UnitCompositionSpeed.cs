/*
 * Describes speed as length over time, pairing each symbol with the factor at its index and a zero
 * offset. The default constructor starts from m/s, whose factor is 1. The protected constructors
 * start there and then set a value in a chosen unit through the indexer.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionSpeed : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "m/s", "m/min", "dm/s", "cm/s", "mm/s", "mm/min", "mph", "knots", "Mach", "µm/s", "μm/s", "um/s" }; }
		}

		protected override double[] Factors
		{
			// The mph and knots factors are rounded to three decimals, and Mach uses one fixed
			// figure.
			get { return new[] { 1, 1d / 60, 1d / 10, 1 / 100d, 1 / 1000d, 1 / 60000d, 447 / 1000d, 514 / 1000d, 331.6, 0.000001, 0.000001, 0.000001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[13]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionSpeed()
		{
			InitializeFrom("m/s");
		}

		public UnitCompositionSpeed(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitCompositionSpeed(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitCompositionSpeed(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitCompositionSpeed(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
