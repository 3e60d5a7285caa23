/*
 * Gives a tray holder configured from custom settings two typed, read-only properties: a reference
 * to its container type and its slot count. Both read a named key from the inherited DynamicModule
 * store and return null when the lookup fails, so an unset SlotCount is null rather than 0.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// General driver object for a tray holder, using custom config file settings.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayContainerCustomDescription")]
	public class TrayContainerCustom : DynamicModule, TrayContainer
    {

        #region Constructors

        /// <summary>
        /// Internal constructor that adds no state beyond what the base module holds.
        /// </summary>
        internal TrayContainerCustom() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Repeats the attribute's name literal so callers can get the type name without
        /// reflection.
        /// </summary>
        public static String TypeName { get { return "TrayContainerCustomDescription"; } }

        /// <summary>
        /// Reads, by reflection on every access, the single DriverModelObjectAttribute declared
        /// directly on this class.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayContainerCustom).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>Reference to a TrayContainerType.
        /// Available from version 1.1.
        /// </summary>
        public IModuleReference TrayContainerType
        { get { IModuleReference val; if (base.TryGetValue<IModuleReference>("TrayContainerType", out val)) return val; return null; } }
        /// <summary>The number of tray slots in this tray holder.
        /// Available from version 1.1.
        /// </summary>
        public Int32? SlotCount
        { get { Int32 val; if (base.TryGetValue<Int32>("SlotCount", out val)) return val; return null; } }

        #endregion
        

    }

}
