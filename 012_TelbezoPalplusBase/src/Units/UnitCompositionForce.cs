using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Force is mass times length over time squared, with N as the reference unit.
	/// </summary>
	internal class UnitCompositionForce : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "N", "mN", "kN" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.001, 1000 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[3]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitMass(), new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionForce()
		{
			InitializeFrom("N");
		}

		public UnitCompositionForce(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
