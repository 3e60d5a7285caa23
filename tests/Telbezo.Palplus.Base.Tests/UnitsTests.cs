/*
 * Exercises Quantity: parsing a value with its unit, converting between units of one kind, and
 * arithmetic that derives a new unit. It also checks that mismatched units are refused, and that
 * absolute temperatures carry an offset while slopes and differences do not. The last test checks
 * a Vector built with a length unit.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.Base.Units;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ParseConvertAndFormatVolume()
        {
            var volume = Quantity.Parse("1.5 mL");

            var microLiters = volume.ConvertTo("µL");

            // 1.5 mL is 1.5 × 1000 = 1500 µL. The == operator compares quantities across units, so
            // volume and microLiters are equal.
            Assert.Equal(1500, microLiters.ValueUnit, 9);
            Assert.Equal("1500 µL", microLiters.ToString());
            Assert.True(volume == microLiters);
        }

        [Fact]
        public void UnitExpressionIsParsedIntoACompositionWithItsFactor()
        {
            // "km/h" is no registered symbol: the parser builds length over time from it.
            var speed = new Quantity(36, "km/h");

            // 36 km/h is 36 × 1000 m / 3600 s = 10 m/s.
            Assert.Equal(10, speed.ConvertTo("m/s").ValueUnit, 9);
        }

        [Fact]
        public void DividingQuantitiesGivesTheDerivedUnit()
        {
            var flow = new Quantity(3, "mL") / new Quantity(2, "s");

            Assert.Equal("mL/s", flow.Unit.UnitSymbol);
            // 3 mL / 2 s = 1.5 mL/s, and 1.5 × 60 = 90 mL/min.
            Assert.Equal(90, flow.ConvertTo("mL/min").ValueUnit, 9);
        }

        [Fact]
        public void IncompatibleUnitsAreRefused()
        {
            var volume = new Quantity(2, "mL");

            Assert.Throws<ArgumentException>(() => volume.ConvertTo("mm"));
            // Comparison throws UnitException rather than ArgumentException, which ConvertTo
            // throws above.
            Assert.Throws<UnitException>(() => volume < new Quantity(1, "s"));
            Assert.Throws<FormatException>(() => Quantity.Parse("2 furlongs"));
        }

        [Fact]
        public void CelsiusAndFahrenheitConvertWithTheirOffsets()
        {
            var boiling = new Quantity(100, "°C");

            Assert.Equal(373.15, boiling.ValueSI, 9);
            // 100 °C + 273.15 = 373.15 K in SI, and 100 × 9/5 + 32 = 212 °F.
            Assert.Equal(212, boiling.ConvertTo("°F").ValueUnit, 6);
        }

        [Fact]
        public void TemperatureSlopeConvertsWithoutOffsets()
        {
            Assert.Equal(1, new Quantity(1, "°C/s").ValueSI, 9);
            // A rate converts by scale alone: 9 °F/s × 5/9 = 5 K/s, with neither 32 nor 273.15
            // added.
            Assert.Equal(5, new Quantity(9, "°F/s").ConvertTo("K/s").ValueUnit, 9);
        }

        [Fact]
        public void DifferenceOfTwoTemperaturesIsATemperatureDifference()
        {
            var rise = new Quantity(30, "°C") - new Quantity(20, "°C");

            // Subtracting two °C values yields the difference unit dK rather than °C, and 30 − 20
            // gives 10 in SI.
            Assert.Equal("dK", rise.Unit.UnitSymbol);
            Assert.Equal(10, rise.ValueSI, 9);
        }

        [Fact]
        public void OuncesConvertToGrams()
        {
            var mass = new Quantity(1, "oz");

            Assert.Equal(28.349523125, mass.ConvertTo("g").ValueUnit, 9);
        }

        [Fact]
        public void VectorInMillimetresKeepsItsLengthAndNormalizesToOne()
        {
            var vector = new Telbezo.Palplus.Base.Mathematics.Vector(3, 4, 0, "mm");

            Assert.Equal(5, vector.LengthQuantity.ConvertTo("mm").ValueUnit, 9);
            Assert.Equal(1, vector.Normalize().Length, 9);
        }
    }
}
