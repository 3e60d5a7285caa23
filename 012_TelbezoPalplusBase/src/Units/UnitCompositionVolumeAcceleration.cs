/*
 * Describes volume acceleration as volume over time squared, with millilitre per square second as
 * the reference symbol. Its symbol list and its factor list each join three fixed entries with the
 * micro-litre entries from MicroUnitProvider, so the two sequences must keep the same order and
 * length. Because it reports a case-insensitive search strategy, UnitFactory files its symbols in
 * the ignore-case dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionVolumeAcceleration : UnitComposition
	{
		internal override StringComparisonStrategy SymbolSearchStrategy
		{
			get
			{
				return StringComparisonStrategy.CaseInsensitive;
			}
		}
		protected override string[] Symbols
		{
			get { return (new[] { "mL/s2", "nL/s2", "L/s2" }).Concat(MicroUnitProvider.MicroLiterPerSquareSecondSymbols).ToArray(); }
		}

		protected override string[] EngSymbols
		{
			get { return (new[] { "mL/s2", "nL/s2", "L/s2" }).Concat(MicroUnitProvider.MicroLiterPerSquareSecondSymbols).ToArray(); }
		}

		protected override double[] Factors
		{
			// These factors are relative to mL/s2: nL/s2 is 1e-6 of it and L/s2 is 1000 times it,
			// so 2 L/s2 is 2000 mL/s2.
			get { return (new[] { 1, 1e-6, 1000 }).Concat(MicroUnitProvider.MicroLiterPerSquareSecondFactors).ToArray(); }
		}

		protected override double[] Offsets
		{
			get { return new double[11]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitVolume() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime(), new UnitTime() }; }
		}

		public UnitCompositionVolumeAcceleration()
		{
			InitializeFrom("mL/s2");
		}

		public UnitCompositionVolumeAcceleration(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitCompositionVolumeAcceleration(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitCompositionVolumeAcceleration(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitCompositionVolumeAcceleration(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
