/*
 * Describes mass with kilograms as the factor-1 reference, metric prefixes down to nanograms, the
 * metric ton, pounds and ounces, all with zero offset. EngSymbols keeps only the metric symbols
 * from kg to ng.
 */
namespace Telbezo.Palplus.Base.Units
{
	internal class UnitMass : Unit
	{
		protected override string[] Symbols
		{
			get { return new[] { "kg", "g", "mg", "µg", "μg", "ug", "ng", "t", "lb", "oz" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "kg", "g", "mg", "µg", "μg", "ug", "ng" }; }
		}

		protected override double[] Factors
		{
			get
			{
				// The pound is written as an exact fraction, 0.45359237 kg, and the ounce as
				// 0.028349523125 kg, one sixteenth of a pound.
				return new[]
				{
					1,				//kg 
					1 / 1000.0,		//g
					1 / 1000000.0,	//mg
					0.000000001,	//µg
					0.000000001,	//μg
					0.000000001,	//ug
					0.000000000001,	//ng
					1000,				//t (Metric ton)
					45359237.0/100000000.0,	//lb
					2834952312500e-14 //oz
				};
			}
		}

		protected override double[] Offsets
		{
			get { return new double[10]; }
		}

		public UnitMass()
		{
			InitializeFrom("kg");
		}

		public UnitMass(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitMass(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitMass(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitMass(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
