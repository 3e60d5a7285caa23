/*
 * Describes a voltage-to-frequency ratio in volts per hertz, from kilo to nano, pairing each
 * symbol with the factor at its index and a zero offset. The default composition divides a voltage
 * by a UnitCompositionFrequency, so one composite sits inside another.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionVoltsPerHertzRatio : UnitComposition
	{
		protected override string[] Symbols
		{
			// The three micro spellings share the factor 0.000001, so any of them maps to the same
			// scale.
			get { return new[] { "V/Hz", "kV/Hz", "mV/Hz", "µV/Hz", "μV/Hz", "uV/Hz", "nV/Hz" }; }
		}

		protected override string[] EngSymbols
		{
			get { return new[] { "V/Hz", "kV/Hz", "mV/Hz", "µV/Hz", "μV/Hz", "uV/Hz", "nV/Hz" }; }
		}

		protected override double[] Factors
		{
			get { return new[] { 1, 1000, 0.001, 0.000001, 0.000001, 0.000001, 0.000000001 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[7]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitVoltage() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> {new UnitCompositionFrequency()}; }
		}

		public UnitCompositionVoltsPerHertzRatio()
		{
			InitializeFrom("V/Hz");
		}

		public UnitCompositionVoltsPerHertzRatio(double value)
			: this()
		{
			baseValue = value;
		}

		public UnitCompositionVoltsPerHertzRatio(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
