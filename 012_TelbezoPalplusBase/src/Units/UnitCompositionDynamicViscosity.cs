using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Dynamic viscosity is pressure times time, with Pa*s as the reference unit. 1 cP is 0.001 Pa*s and 1 P is 0.1 Pa*s.
	/// </summary>
	internal class UnitCompositionDynamicViscosity : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "Pa*s", "mPa*s", "cP", "P" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 0.001, 0.001, 0.1 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[4]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitMass() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitLength(), new UnitTime() }; }
		}

		public UnitCompositionDynamicViscosity()
		{
			InitializeFrom("Pa*s");
		}

		public UnitCompositionDynamicViscosity(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
