namespace Telbezo.Palplus.Base
{
    public enum LicenseRestriction
    {
        /// <summary>
        /// Unrestricted is zero, so an unset restriction imposes no limits.
        /// </summary>
        Unrestricted,

        /// <summary>
        /// Restricted to RSi positions
        /// </summary>
        Rsi,

        /// <summary>
        /// Restricted to RSi positions for systems with no peltier stacks (e.g. RSi Paradigm without Presets Peltier module)
        /// </summary>
        Rsi_NoPeltierStack,

        /// <summary>
        /// No documentation is given for Rsh and Lsi restrictions here.
        /// </summary>
        Rsh,
        Lsi
    }
}
