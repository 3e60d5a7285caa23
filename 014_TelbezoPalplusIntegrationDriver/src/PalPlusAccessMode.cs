/*
 * Declares a two-value access mode enumeration: Shared or Exclusive.
 */
using System.ServiceModel;

namespace Telbezo.Palplus.Integration.Driver
{
    public enum PalPlusAccessMode
    {
        /// <summary>
        /// Value zero, so an unset field defaults to Shared.
        /// </summary>
        Shared,
        Exclusive
    }
}
