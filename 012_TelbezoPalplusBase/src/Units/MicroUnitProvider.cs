namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// This class contains additional Factor, Symbols and EngSymbols lists which are not
    /// included and defined in the original PAL+ Units library.
    /// This code was placed in an external file so that we don't have to touch the original
    /// sources of the Units library which just may change occasionally when
    /// the Units library actually used for PAL+ is updated
    /// </summary>
    static internal class MicroUnitProvider
    {
        /// <summary>
        /// The three symbols are spellings of one unit: micro sign, Greek small mu and ASCII "u".
        /// Each symbol array must keep the same length and order as its matching factor array,
        /// because a symbol's index selects its factor.
        /// </summary>
        public static readonly string[] MicroLiterPerMinuteSymbols = new string[] {
            "µL/min",		// SI - Symbol (with 'MICRO_SIGN')
            "μL/min",		// SI - Symbol (with 'GREEK_SMALL_LETTER_MU')
			"uL/min"} ;		// SI - Symbol ASCII

        /// <summary>
        /// The SI base here is µL/s, so 1 µL/min = 0.001/60 ≈ 1.667e-5 in that base.
        /// </summary>
        public static readonly double[] MicroLiterPerMinuteFactors = new double[] {
            0.001 / 60.0,	// SI is UL/s
            0.001 / 60.0,
            0.001 / 60.0};

        /// <summary>
        /// Listed in the same order as MicroLiterPerSecondFactors; an index into one array must
        /// match the same index in the other.
        /// </summary>
        public static readonly string[] MicroLiterPerSecondSymbols = new string[] {
            "µL/s",		// SI - Symbol MICRO_SIGN
            "μL/s",		// SI - Symbol GREEK_SMALL_LETTER_MU
			"uL/s"};	// SI - Symbol ASCII

        public static readonly double[] MicroLiterPerSecondFactors = new double[] {
            0.001,  // SI is UL/s
            0.001,
            0.001};

        /// <summary>
        /// Listed in the same order as MicroLiterPerSquareSecondFactors; the three entries are the
        /// micro sign, Greek mu and ASCII spellings.
        /// </summary>
        public static readonly string[] MicroLiterPerSquareSecondSymbols = new string[] {
            "µL/s2",     // SI - Symbol MICRO_SIGN
            "μL/s2",     // SI - Symbol GREEK_SMALL_LETTER_MU
			"uL/s2"};	 // SI - Symbol ASCII

        public static readonly double[] MicroLiterPerSquareSecondFactors = new double[] {
            0.001, // SI is UL/s
            0.001,
            0.001};

        // Note! For the microliter case-sensitiveness will be used for SymbolSearchStrategy (see Unit.CS) as there is also an Unit ML
        public static readonly string[] MicroLiterSymbols = new string[] {
            "µL",		// SI - Symbol MICRO_SIGN
            "μL",		// SI - Symbol GREEK_SMALL_LETTER_MU
            "uL"};		// SI - Symbol ASCII

        /// <summary>
        /// One factor per entry of MicroLiterSymbols, in the same order. Example: 5 µL × 0.001 =
        /// 0.005 in the base unit.
        /// </summary>
        public static readonly double[] MicroLiterFactors = new double[] {
            0.001, // SI is UL (MICRO_LITER)
            0.001,
            0.001};
    }
}
