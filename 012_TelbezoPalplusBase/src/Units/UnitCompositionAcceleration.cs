using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Acceleration is length over time squared, with m/s2 as the reference unit.
	/// </summary>
	internal class UnitCompositionAcceleration : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "m/s2", "cm/s2", "mm/s2" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.01, 0.001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[3]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionAcceleration()
		{
			InitializeFrom("m/s2");
		}

		public UnitCompositionAcceleration(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
