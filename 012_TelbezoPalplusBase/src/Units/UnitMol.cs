/*
 * Describes amount of substance in mol and kmol, where kmol has factor 1000, so 2 kmol corresponds
 * to 2000 mol; offsets are zero. The default constructor starts from mol, and the value
 * constructors chain to it before storing their value.
 */
namespace Telbezo.Palplus.Base.Units
{
	internal class UnitMol : Unit
	{
		protected override string[] Symbols
		{
			get { return new[] { "mol", "kmol" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "mol", "kmol" }; }
		}

		protected override double[] Factors
		{
			get { return new double[] { 1, 1000 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[2]; }
		}

		public UnitMol()
		{
			InitializeFrom("mol");
		}

		public UnitMol(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitMol(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitMol(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitMol(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
