/*
 * Describes volume flow as volume over time, with mL/s as the reference symbol and both per-second
 * and per-minute variants. Symbols and factors are each built by joining fixed arrays with
 * MicroUnitProvider lists in the same order, so the entries at any index must match across both. A
 * case-insensitive search strategy places all its symbols in UnitFactory's ignore-case dictionary,
 * so "ml/s" is found too.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionVolumeFlow : UnitComposition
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
			get { return (new[] { "mL/s", "nL/s", "L/s" }).Concat(MicroUnitProvider.MicroLiterPerSecondSymbols).Concat(new[] { "mL/min", "nL/min" }).Concat(MicroUnitProvider.MicroLiterPerMinuteSymbols).ToArray(); }
		}

		protected override string[] EngSymbols
		{
			get { return (new[] { "mL/s", "nL/s", "L/s" }).Concat(MicroUnitProvider.MicroLiterPerSecondSymbols).Concat(new[] { "mL/min", "nL/min" }).Concat(MicroUnitProvider.MicroLiterPerMinuteSymbols).ToArray(); }
		}

		protected override double[] Factors
		{
			// The per-minute entries divide by 60: mL/min is 1/60 of mL/s, and nL/min further
			// divides by 1000·1000, so 60 nL/min gives 1e-6 mL/s.
			get { return (new[] { 1, 1e-6, 1000 }).Concat(MicroUnitProvider.MicroLiterPerSecondFactors).Concat(new[] { 1.0/60, 1.0/60/1000/1000 }).Concat(MicroUnitProvider.MicroLiterPerMinuteFactors).ToArray(); }
		}

		protected override double[] Offsets
		{
			get { return new double[24]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitVolume() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionVolumeFlow()
		{
			InitializeFrom("mL/s");
		}

		public UnitCompositionVolumeFlow(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitCompositionVolumeFlow(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitCompositionVolumeFlow(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitCompositionVolumeFlow(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
