/*
 * Describes electric current in amperes, milliamperes and kiloamperes, each paired by index with a
 * factor relative to A and a zero offset. It serves as the divisor in UnitCompositionResistance's
 * default composition.
 */
namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCurrent : Unit
	{
		protected override string[] Symbols
		{
			get { return new[] { "A", "mA", "kA" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "A", "mA", "kA" }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1, 0.001, 1000 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[3]; }
		}

		public UnitCurrent()
		{
			InitializeFrom("A");
		}

		public UnitCurrent(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitCurrent(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitCurrent(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitCurrent(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
