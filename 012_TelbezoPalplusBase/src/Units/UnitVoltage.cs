/*
 * Voltage unit whose default symbol is "V". Each factor is the symbol's size in volts, so 2500 mV
 * is 2.5 V and 3 kV is 3000 V. All three symbols also serve as engineering symbols.
 */
namespace Telbezo.Palplus.Base.Units 
{
    internal class UnitVoltage : Unit
    {
        #region Overrides
        protected override string[] Symbols
        {
            get
            {
                return new[] { "V", "mV", "kV" };
            }
        }

        protected override string[] EngSymbols
        {
            get
            {
                return new[] {  "V", "mV", "kV" };
            }
        }

        protected override double[] Factors
        {
            get
            {
                return new double[]
                {
                    1,
                    1.0 / 1000,
                    1000
                };
            }
        }

        protected override double[] Offsets
        {
            get
            {
                // Three zero offsets, matching the length of Symbols and Factors.
                return new double[3];
            }
        }
        #endregion

        #region Constructors
        public UnitVoltage() : base()
        {
            InitializeFrom("V");
		}

		public UnitVoltage(double value) : this()
		{
			this.baseValue = value;
		}

        protected UnitVoltage(double value, int unit) : this()
		{
			this[unit] = value;
		}

		/// <summary>
		/// Starts from "V" via this(), then assigns value through the indexer for the given symbol.
		/// </summary>
		protected UnitVoltage(double value, string unit) : this()
		{
			this[unit] = value;
		}

        public UnitVoltage(string unit) : base()
		{
			InitializeFrom(unit);
		}
		#endregion
    }
}
