using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Defines a default unit for a double property. This ensures, that numbers are properly parsed into the correct SI unit, and controls display formatting when using a <see cref="DoubleUIItemWithUnitSelector"/>
    /// </summary>
    /// <l>Example: DefaultUnitAttribute("m") for number with meter unit.</l>
    public class DefaultUnitAttribute : Attribute
    {
        /// <summary>
        /// Get the unit to use for this property. Should use SI symbols. Valid prefixes are yotta(Y),zetta(Z),exa(E),peta(P),tera(T),giga(G),mega(M),kilo(k),deci(d),centi(c), milli(m), micro(μ), nano(n), pico(p), femto(f), atto(a), zepto(z), yocto(y)
        /// </summary>
        public string UnitSymbol { get; }

        /// <summary>
        /// Create a constant default unit attribute with the given unit symbol.
        /// </summary>
        /// <param name="unitSymbol">SI Compliant unit symbol.</param>
        public DefaultUnitAttribute(string unitSymbol)
        {
            // The symbol is stored exactly as given, with no check against the listed SI prefixes.
            // Null or an empty string is not rejected, so whatever code reads UnitSymbol has to
            // cope with them.
            UnitSymbol = unitSymbol;
        }
    }
}
