using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Angular jerk is angle over time cubed, with rad/s3 as the reference unit.
	/// </summary>
	internal class UnitCompositionAngularJerk : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "rad/s3", "deg/s3", "°/s3" }; }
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
			get { return new List<Unit> { new UnitTime(), new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionAngularJerk()
		{
			InitializeFrom("rad/s3");
		}

		public UnitCompositionAngularJerk(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
