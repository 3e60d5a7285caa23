using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Angular velocity is angle over time, with rad/s as the reference unit.
	/// </summary>
	internal class UnitCompositionAngularVelocity : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "rad/s", "deg/s", "°/s" }; }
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
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionAngularVelocity()
		{
			InitializeFrom("rad/s");
		}

		public UnitCompositionAngularVelocity(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
