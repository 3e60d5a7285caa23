using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Angular acceleration is angle over time squared, with rad/s2 as the reference unit.
	/// </summary>
	internal class UnitCompositionAngularAcceleration : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "rad/s2", "deg/s2", "°/s2" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, Math.PI / 180, Math.PI / 180 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[3]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitAngle() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionAngularAcceleration()
		{
			InitializeFrom("rad/s2");
		}

		public UnitCompositionAngularAcceleration(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
