using System;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Represent flags of allocation behavoir of vial activity parameter source and target.
    /// </summary>
    [Flags]
    public enum AllocateVialBehavoir
    {
        /// <summary>
        /// No allocation behavoir.
        /// </summary>
        None,
        /// <summary>
        /// Allow vials not engaged by plate, vial table, sample holder or tray.
        /// </summary>
        AllowNoneVolatileResources = 2,
        /// <summary>
        /// Late resolve volatile vial, able to vial, by sensor, device instruction or user action.
        /// </summary>
        LateResolveVolatileSource = 4,
        /// <summary>
        /// Reuse vial, e.g. as source for any targets, located in volatile container by origin location.
        /// </summary>
        ReuseVialsByItsOriginLocation = 8,
        /// <summary>
        /// Default behavoir, combination of allowing non volatile, late resolving and reuseing vial by origin location.
        /// </summary>
        Default = AllowNoneVolatileResources | LateResolveVolatileSource | ReuseVialsByItsOriginLocation
    }
}
