using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Jerk is length over time cubed, with m/s3 as the reference unit.
	/// </summary>
	internal class UnitCompositionJerk : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "m/s3", "cm/s3", "mm/s3" }; }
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
			get { return new List<Unit> { new UnitTime(), new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionJerk()
		{
			InitializeFrom("m/s3");
		}

		public UnitCompositionJerk(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
