using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Energy is force times length, with J as the reference unit. 1 Wh is 3600 J.
	/// </summary>
	internal class UnitCompositionEnergy : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "J", "mJ", "kJ", "Wh", "kWh" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.001, 1000, 3600, 3600000 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[5]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitMass(), new UnitLength(), new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionEnergy()
		{
			InitializeFrom("J");
		}

		public UnitCompositionEnergy(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
