/*
 * Describes a rate of temperature change as temperature over time, with Kelvin, Celsius and
 * Fahrenheit symbols, each written with and without a degree sign. The string constructor sets its
 * unit without running the default constructor first.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitCompositionTemperatureSlope : UnitComposition
	{
		protected override string[] Symbols
		{
			get { return new[] { "K/s", "°K/s", "C/s", "°C/s", "F/s", "°F/s" }; }
		}

		protected override double[] Factors
		{
			// A slope is a difference per second, so no offset applies. A Fahrenheit step is 1/1.8
			// of a Kelvin step, so 9 °F/s maps to 5 K/s.
			get { return new[] { 1.0, 1.0, 1.0, 1.0, 1.0/1.8, 1.0/1.8 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[6]; }
		}

		protected override List<Unit> DefaultMultiplierUnits
		{
			get { return new List<Unit> { new UnitTemperature() }; }
		}

		protected override List<Unit> DefaultDivisorUnits
		{
			get { return new List<Unit> { new UnitTime() }; }
		}

		public UnitCompositionTemperatureSlope()
		{
			InitializeFrom("K/s");
		}

		public UnitCompositionTemperatureSlope(double value)
			: this()
		{
			baseValue = value;
		}

		protected UnitCompositionTemperatureSlope(double value, int unit)
			: this()
		{
			this[unit] = value;
		}

		protected UnitCompositionTemperatureSlope(double value, string unit)
			: this()
		{
			this[unit] = value;
		}

		public UnitCompositionTemperatureSlope(string unit)
		{
			InitializeFrom(unit);
		}

		internal override string UnitString(int unitIndex)
		{
			return Symbols[unitIndex];
		}
	}
}
