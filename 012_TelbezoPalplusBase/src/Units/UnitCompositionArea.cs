using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Area is length times length, with m2 as the reference unit.
	/// </summary>
	internal class UnitCompositionArea : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "m2", "dm2", "cm2", "mm2" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.01, 0.0001, 0.000001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[4]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitLength(), new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit>(); }
		}

		public UnitCompositionArea()
		{
			InitializeFrom("m2");
		}

		public UnitCompositionArea(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
