using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Frequency is one over time, with Hz as the reference unit. Revolutions count as cycles, so 60 rpm is 1 Hz.
	/// </summary>
	internal class UnitCompositionFrequency : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "Hz", "kHz", "MHz", "rpm", "rps" }; }
		}

		protected override double[] Factors
		{
			// Factors convert to the first symbol's unit and must stay index-aligned with Symbols.
			get { return new[] { 1, 1000, 1000000, 1d / 60, 1 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[5]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit>(); }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionFrequency()
		{
			InitializeFrom("Hz");
		}

		public UnitCompositionFrequency(string unit)
		{
			InitializeFrom(unit);
		}
	}
}
