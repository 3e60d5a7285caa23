using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Pressure is force over area, with Pa as the reference unit. 1 bar is 100000 Pa and 1 psi 6894.757 Pa.
	/// </summary>
	internal class UnitCompositionPressure : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "Pa", "hPa", "kPa", "MPa", "bar", "mbar", "psi" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 100, 1000, 1000000, 100000, 100, 6894.757 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[7]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitMass() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitLength(), new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionPressure()
		{
			InitializeFrom("Pa");
		}

		public UnitCompositionPressure(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
