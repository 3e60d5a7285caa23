/*
 * Unit symbol strings held as public constants and grouped by quantity: length, time, mass,
 * electrical, temperature, speed, area, volume, flow, force, torque, pressure, angle, frequency,
 * acceleration, jerk, power and information. Several symbols are built by concatenating other
 * constants, and the compiler folds each of these into a single literal. Because they are const,
 * their values are copied into callers at compile time, so a changed symbol reaches other
 * assemblies only when those assemblies are rebuilt.
 */
using System;

namespace Telbezo.Palplus.Base.Units
{
    public static class SI
    {
        public const string Meter = "m";
        public const string DeciMeter = "dm";
        public const string CentiMeter = "cm";
        public const string MilliMeter = "mm";
        public const string MicroMeter = "µm";
        public const string NanoMeter = "nm";
        public const string Second = "s";
        public const string MilliSecond = "ms";
        /// <summary>
        /// Minute is "min", distinct from Meter "m" and the milli prefix; symbols are told apart
        /// only by exact, case-sensitive text.
        /// </summary>
        public const string Minute = "min";
        /// <summary>
        /// Hour is lowercase "h", while Henry below is uppercase "H"; a case-insensitive comparison
        /// would merge the two.
        /// </summary>
        public const string Hour = "h";
        public const string KiloGram = "kg";
        public const string Gram = "g";
        public const string MilliGram = "mg";
        public const string Ampere = "A";
        public const string MilliAmpere = "mA";
        public const string Volt = "V";
        public const string MilliVolt = "mV";
        public const string Kelvin = "K";
        public const string KelvinPerSecond = "K/s";
        /// <summary>
        /// The d prefix marks a temperature difference, so the string differs from the absolute
        /// Kelvin symbol.
        /// </summary>
        public const string KelvinDifference = "dK";
        /// <summary>
        /// Celsius uses the degree sign, while the angle constants below spell degrees as "deg".
        /// </summary>
        public const string Celsius = "°C";
        public const string CelsiusPerSecond = "°C/s";
        public const string CelsiusDifference = "d°C";
        public const string Fahrenheit = "°F";
        public const string FahrenheitPerSecond = "°F/s";
        public const string FahrenheitDifference = "d°F";
        /** Angular Velocity */
        public const string RadiantPerSecond = "rad/s";
        public const string DegreePerSecond = "deg/s";
        /** Linear Speed Units */
        public const string MeterPerSecond = Meter + "/" + Second;
        public const string CentiMeterPerSecond = CentiMeter + "/" + Second;
        public const string MilliMeterPerSecond = MilliMeter + "/" + Second;
        /// <summary>
        /// Written as a literal, because the class has no kilometer constant to compose it from.
        /// </summary>
        public const string KilometerPerHour = "km/h";

        /** Areas */
        public const string SquareMeter = "m2";
        public const string SquareMillimeter = "mm2";

        /** Volumes */
        public const string CubicMeter = "m3";
        public const string Liter = "L";
        public const string MilliLiter = "mL";
        public const string MicroLiter = "µL";
        public const string NanoLiter = "nL";

        /** Flow */
        public const string CubicMeterPerSecond = CubicMeter + "/" + Second;
        public const string LiterPerSecond = Liter + "/" + Second;
        public const string MilliLiterPerSecond = MilliLiter + "/" + Second;
        public const string MicroLiterPerSecond = MicroLiter + "/" + Second;
        public const string NanoLiterPerSecond = NanoLiter + "/" + Second;
        /// <summary>
        /// Squared seconds are marked by a trailing "2", so this folds to "m3/s2".
        /// </summary>
        public const string CubicMeterPerSquareSecond = CubicMeter + "/" + Second + "2";
        public const string LiterPerSquareSecond = Liter + "/" + Second + "2";
        public const string MilliLiterPerSquareSecond = MilliLiter + "/" + Second + "2";
        public const string MicroLiterPerSquareSecond = MicroLiter + "/" + Second + "2";
        public const string NanoLiterPerSquareSecond = NanoLiter + "/" + Second + "2";

        /** Forces */
        public const string Newton = "N";
        public const string MilliNewton = "mN";
        public const string KiloNewton = "kN";

        /** Torque */
        public const string NewtonMillimeter = Newton + MilliMeter;
        public const string NewtonMeter = Newton + Meter;

        /** Pressures */
        public const string Pascal = "Pa";
        public const string HectoPascal = "hPa";
        public const string Bar = "bar";
        public const string MilliBar = "mbar";

        /** Angles */
        public const string Radiant = "rad";
        public const string Degree = "deg";
        /// <summary>
        /// The bare degree sign, distinct from the "deg" text of Degree.
        /// </summary>
        public const string DegreeSign = "°";

        /** Frequencies */
        public const string Hertz = "Hz";
        public const string KiloHertz = "kHz";

        /// <summary>
        /// Non-ASCII symbols such as Ω, µ and ° match only when the compared text uses the same
        /// characters.
        /// </summary>
        public const string Ohm = "Ω";
        public const string Henry = "H";
        public const string MilliHenry = "mH";

        public const string RevolutionPerMinute = "rpm";
        public const string RevolutionPerSecond = "rps";

        /// <summary>
        /// Written as a literal, following the same trailing-digit exponent convention as the
        /// composed constants.
        /// </summary>
        public const string RadiantPerSquareSecond = "rad/s2";

        /** Jerk of motors */
        public const string DegreePerCubicSecond = "deg/s3";
        public const string RadiantPerCubicSecond = "rad/s3";

        public const string DegreePerSquareSecond = "deg/s2";

        public const string MeterPerSquareSecond = "m/s2";

        public const string MilliMeterPerSquareSecond = "mm/s2";

        public const string MeterPerCubicSecond = "m/s3";
        public const string MilliMeterPerCubicSecond = "mm/s3";
        public const string CentiMeterPerCubicSecond = "cm/s3";

        public const string VoltsPerHertzRatio = "V/Hz";

        public const string Watt = "W";
        public const string NoUnit = "";
        public const string Percent = "%";

        /** Small Volume Injection */
        public const string MicroLiterPerMinute = "µL/min";

        /** Information */
        public const String Byte = "B";
        /// <summary>
        /// The decimal prefixes kB, MB and GB are kept apart from the binary KiB, MiB and GiB
        /// symbols below.
        /// </summary>
        public const String KiloByte = "kB";
        public const String MegaByte = "MB";
        public const String GigaByte = "GB";
        public const String KibiByte = "KiB";
        public const String MebiByte = "MiB";
        public const String GibiByte = "GiB";

        /** Tilting */
        public const String MicrometerPerSecond = "µm/s";
    }
}
