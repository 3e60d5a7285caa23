using System;

namespace Telbezo.Palplus.Integration.Controls.Base
{
    /// <summary>
    /// Bitwise enumeration describing the smart syringe groups.
    /// </summary>
    [Flags]
    public enum SmartSyringeGroupEnumeration
    {
        /// <summary>
        /// No group.
        /// </summary>
        None = 0,

        /// <summary>
        /// The general group.
        /// </summary>
        General = 1,

        /// <summary>
        /// The details group.
        /// </summary>
        Details = 2,

        /// <summary>
        /// Bitflag for all groups.
        /// </summary>
        All = 3,
    }
}
