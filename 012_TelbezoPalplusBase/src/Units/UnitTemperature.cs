/*
 * Absolute temperature unit whose default symbol is "K". Each symbol pairs with the factor and
 * offset at the same index, and the symbols with and without '°' are aliases. The values fit
 * kelvin = value × factor + offset; for example, 32 °F gives 32 × 5/9 + 255.372 = 273.15.
 */
namespace Telbezo.Palplus.Base.Units 
{
	internal class UnitTemperature : Unit
	{
		#region Overrides
		protected override string[] Symbols
		{
			get
			{
				return new string[] { "K", "°K", "C", "°C", "F", "°F" };
			}
		}

	    protected override double[] Factors {
			get {
				return new double[] {
					1,
					1,
					1,
					1,
					5.0 / 9.0,
					5.0 / 9.0
				};
			}
		}

		protected override double[] Offsets
		{
			get
			{
				return new double[] {
					0,
					0,
					273.15,
					273.15,
					255.3722222222222,
					255.3722222222222
				};
			}
		}
		#endregion

		#region Constructors
		public UnitTemperature() : base() 
		{
			InitializeFrom("K");
		}

		public UnitTemperature(double value) : this()
		{
			// Stores value directly as the base value, unlike the constructors below, which assign
			// through the indexer after this() selects "K".
			this.baseValue = value;
		}

		protected UnitTemperature(double value, int unit) : this()
		{
			this[unit] = value;
		}

        protected UnitTemperature(double value, string unit) : this()
		{
			this[unit] = value;
		}

		public UnitTemperature(string unit) : base() 
		{
			InitializeFrom(unit);
		}
		#endregion

		#region Overridable Methods
        /// <summary>
        /// Also treats a temperature difference as compatible; every other case is decided by the
        /// base class.
        /// </summary>
        public override bool IsUnitCompatible(Unit unit)
		{
			if (unit is UnitTemperatureDifference) return true;
			return base.IsUnitCompatible(unit);
		}
		#endregion
	}
}
