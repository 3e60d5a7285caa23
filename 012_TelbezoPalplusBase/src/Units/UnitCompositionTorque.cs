/*
 * Describes torque with newton-metre symbols and the kilopond-metre, whose factor 9.80665 is
 * standard gravity. Its default composition is mass times length squared over time squared, listed
 * as one mass, two lengths and two times.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionTorque : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "Nm", "Nmm", "kNm", "kpm" }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1, 0.001, 1000, 9.80665 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[4]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitMass(), new UnitLength(), new UnitLength() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionTorque()
		{
			InitializeFrom("Nm");
		}

		public UnitCompositionTorque(double value)
			: this()
		{
			// This runs after the chained default constructor, so the Nm initialisation does not
			// overwrite the given value.
			baseValue = value;
		}

		public UnitCompositionTorque(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
