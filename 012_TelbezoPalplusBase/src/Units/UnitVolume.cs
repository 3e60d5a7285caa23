/*
 * Volume unit whose default symbol is "mL": "nL" has factor 10^-6 and "L" has 1000. The entries
 * from MicroUnitProvider's MicroLiterSymbols and MicroLiterFactors are appended after these three,
 * in matching order, so each symbol keeps the index of its factor.
 */
using System.Linq;

namespace Telbezo.Palplus.Base.Units 
{
    internal class UnitVolume : Unit
    {
        /// <summary>
        /// Requests case-insensitive symbol matching from the base class.
        /// </summary>
        internal override StringComparisonStrategy SymbolSearchStrategy
        {
            get
            {
                return StringComparisonStrategy.CaseInsensitive;
            }
        }

        protected override string[] Symbols
        {
            get
            {
                return new[] { "mL", "nL", "L"}.Concat(MicroUnitProvider.MicroLiterSymbols).ToArray();
            }
        }
        
        protected override string[] EngSymbols
        {
            get
            {
                return new[] { "mL", "nL", "L" }.Concat(MicroUnitProvider.MicroLiterSymbols).ToArray();
            }
        }

        protected override double[] Factors
        {
            get
            {
                return new[]
                {
                    1,
                    1 / 1.0e6,
                    1000
                }.Concat(MicroUnitProvider.MicroLiterFactors).ToArray();
            }
        }

        protected override double[] Offsets
        {
            get
            {
                // The length 7 is fixed, while Symbols and Factors grow with the MicroUnitProvider
                // arrays.
                return new double[7];
            }
        }

		#region Constructors
		public UnitVolume() : base() 
		{
			InitializeFrom("mL");
		}

		public UnitVolume(double value) : this()
		{
			this.baseValue = value;
		}

		protected UnitVolume(double value, int unit) : this()
		{
			this[unit] = value;
		}

		/// <summary>
		/// Starts from "mL" via this(), then assigns value through the indexer for the given
		/// symbol.
		/// </summary>
		protected UnitVolume(double value, string unit) : this()
		{
			this[unit] = value;
		}

		public UnitVolume(string unit) : base() 
		{
			InitializeFrom(unit);
		}
		#endregion
    }
}
