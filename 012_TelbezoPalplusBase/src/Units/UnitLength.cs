/*
 * Describes length in metric, imperial and nautical symbols, with metres as the factor-1 reference
 * and all offsets zero. EngSymbols is a shorter, metric-only list ordered from largest to
 * smallest. Factors follows the order of Symbols, so adding a symbol means adding its factor at
 * the same position.
 */
namespace Telbezo.Palplus.Base.Units
{
	internal class UnitLength : Unit
	{
		protected override string[] Symbols
		{
			get { return new[] { "m", "cm", "mm", "km", "in", "ft", "yard", "mile", "nmile", "µm", "μm", "um", "dm", "nm" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "km", "m", "mm", "µm", "μm", "um", "nm" }; }
		}

		protected override double[] Factors
		{
			get
			{
				// For example, 3 ft uses 0.3048 per foot, giving 0.9144 m, which equals one yard.
				return new[]
				{
					1,				//m
					1 / 100.0,			//cm
					1 / 1000.0,		//mm
					1000,				//km
					0.0254,			//in
					0.3048,			//ft
					0.9144,			//yard
					1609,				//mile
					1852,				//nmile
					0.000001,		//µm
					0.000001,		//μm
					0.000001,		//um
					1 / 10.0,			//dm
					0.000000001		//nm
				};
			}
		}

		protected override double[] Offsets
		{
			get { return new double[14]; }
		}

		public UnitLength()
		{
			InitializeFrom("m");
		}

		public UnitLength(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitLength(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitLength(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitLength(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
