/*
 * Time unit whose default symbol is "s". Each factor is the symbol's length in seconds, with 'a'
 * taken as 365 days (31,536,000 s). Only "s" and "ms" are offered as engineering symbols.
 */
using System;

namespace Telbezo.Palplus.Base.Units 
{
    internal class UnitTime : Unit
    {
        #region Overrides
        protected override string[] Symbols
        {
            get
            {
                return new[] { "s", "ms", "min", "h", "d", "a" };
            }
        }

        protected override string[] EngSymbols
        {
            get
            {
                return new[] { "s", "ms" };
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
                    60,
                    60 * 60,
                    60 * 60 * 24,
                    60 * 60 * 24 * 365
                };
            }
        }

        protected override double[] Offsets
        {
            get
            {
                return new double[6];
            }
        }
        #endregion

        #region Constructors
		public UnitTime() : base() 
		{
			InitializeFrom("s");
		}

		public UnitTime(double value) : this()
		{
			this.baseValue = value;
		}

		protected UnitTime(double value, int unit) : this()
		{
			this[unit] = value;
		}

		/// <summary>
		/// Starts from "s" via this(), then assigns value through the indexer for the given symbol.
		/// </summary>
		protected UnitTime(double value, string unit) : this()
		{
			this[unit] = value;
		}

		public UnitTime(string unit) : base() 
		{
			InitializeFrom(unit);
		}
		#endregion

        #region Overridable Methods
        /// <summary>
        /// When the value converted by ConvertFromSI is a whole number within the tolerance, it is
        /// returned in this unit instead of being rescaled; for example, 7200 converted to "h" is
        /// exactly 2, so the result stays 2 h. Otherwise the base class chooses the engineering
        /// unit.
        /// </summary>
        public override double ConvertToENG(double value, out Unit engUnit)
        {
            var moveToTheSameUnitAsInput = ConvertFromSI(value);
            // With Precision 3 the tolerance is 10^-6. With 15 it is 10^-18, finer than the
            // spacing of doubles near 1, so only an exact whole number passes there.
            var delta = Math.Pow(10, -(Precision + 3));
            if (Math.Abs((int) moveToTheSameUnitAsInput - moveToTheSameUnitAsInput) < delta)
            {
                engUnit = this;
                return moveToTheSameUnitAsInput;
            }
            return base.ConvertToENG(value, out engUnit);
        }
        #endregion
    }
}
