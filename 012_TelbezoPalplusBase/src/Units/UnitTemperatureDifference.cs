/*
 * Temperature difference unit: the same factors as the absolute temperature symbols, prefixed with
 * 'd'. A difference needs no shift, so a 9 dF step corresponds to 9 × 5/9 = 5 dK.
 */
namespace Telbezo.Palplus.Base.Units 
{
    internal class UnitTemperatureDifference : Unit
    {
        #region Overrides
        protected override string[] Symbols
        {
            get
            {
                return new[] { "dK", "d°K", "dC", "d°C", "dF", "d°F" };
            }
        }

	    protected override double[] Factors {
			get {
				return new[] {
					1.0,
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
				// Six zero offsets, one for each symbol.
				return new double[6];
			}
		}
        #endregion

        #region Constructors
		public UnitTemperatureDifference() : base() 
		{
			InitializeFrom("dK");
		}

		public UnitTemperatureDifference(double value) : this()
		{
			this.baseValue = value;
		}

		protected UnitTemperatureDifference(double value, int unit) : this()
		{
			this[unit] = value;
		}

		/// <summary>
		/// Starts from "dK" via this(), then assigns value through the indexer for the given
		/// symbol.
		/// </summary>
		protected UnitTemperatureDifference(double value, string unit) : this()
		{
			this[unit] = value;
		}

		public UnitTemperatureDifference(string unit) : base() 
		{
			InitializeFrom(unit);
		}
		#endregion

		#region Overridable Methods
        public override bool IsUnitCompatible(Unit unit)
		{
			// Mirrors UnitTemperature, so compatibility holds in both directions.
			if (unit is UnitTemperature) return true;
			return base.IsUnitCompatible(unit);
		}
		#endregion
    }
}
