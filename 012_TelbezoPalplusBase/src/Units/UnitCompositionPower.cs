using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Power is energy over time, with W as the reference unit.
	/// </summary>
	internal class UnitCompositionPower : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "W", "mW", "kW" }; }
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
			get { return new List<Unit> { new UnitMass(), new UnitLength(), new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionPower()
		{
			InitializeFrom("W");
		}

		public UnitCompositionPower(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
