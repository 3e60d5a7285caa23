using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Kinematic viscosity is area over time, with m2/s as the reference unit. 1 cSt is 1 mm2/s.
	/// </summary>
	internal class UnitCompositionKinematicViscosity : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "m2/s", "mm2/s", "cSt", "St" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.000001, 0.000001, 0.0001 }; }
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
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionKinematicViscosity()
		{
			InitializeFrom("m2/s");
		}

		public UnitCompositionKinematicViscosity(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
