/*
 * Describes a dimensionless value that accepts an empty symbol, a dash or a percent sign, where %
 * carries factor 0.01, so 50 % corresponds to 0.5. The empty symbol is the default.
 */
namespace Telbezo.Palplus.Base.Units
{
	internal class UnitConstant : Unit
	{
		protected override string[] Symbols
		{
			get { return new[] { "", "-", "%" }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1, 1, 0.01 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[3]; }
		}

		public UnitConstant()
		{
			InitializeFrom("");
		}

		public UnitConstant(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitConstant(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitConstant(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitConstant(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
