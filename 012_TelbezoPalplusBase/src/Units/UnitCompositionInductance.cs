using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Inductance is voltage times time over current, with H as the reference unit. The micro sign, Greek mu and plain "u" are all accepted.
	/// </summary>
	internal class UnitCompositionInductance : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "H", "mH", "µH", "μH", "uH" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.001, 0.000001, 0.000001, 0.000001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[5]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitVoltage(), new UnitTime() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitCurrent() }; }
		}

		public UnitCompositionInductance()
		{
			InitializeFrom("H");
		}

		public UnitCompositionInductance(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
