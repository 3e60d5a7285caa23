/*
 * Presents a rectangular tray plate as a slot count plus three slot configuration strings. It has
 * the same shape as TrayHolderRectangle but is registered under its own type name. Each getter
 * queries the inherited DynamicModule store by key and returns null when the value is absent, so
 * SlotCount and each SlotNConfig can be null.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// Represents a general implementation of a rectangular tray plate. It can be used in a tray holder, or a tray cooler to hold up to three trays on top of each other.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayPlateRectangleDescription")]
	public class TrayPlateRectangle : DynamicModule, I3SlotTrayHolder
    {

        #region Constructors

        /// <summary>
        /// Internal constructor. No fields are added here, so all data lives in the base module.
        /// </summary>
        internal TrayPlateRectangle() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Matches the attribute's name argument, so the type can be named without reflection.
        /// </summary>
        public static String TypeName { get { return "TrayPlateRectangleDescription"; } }

        /// <summary>
        /// Reflection lookup of the DriverModelObjectAttribute on this class only, returning the
        /// first entry.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayPlateRectangle).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>Value of the SlotCount property.
        /// Available from version 2.0.
        /// </summary>
        public Int32? SlotCount
        { get { Int32 val; if (base.TryGetValue<Int32>("SlotCount", out val)) return val; return null; } }
        /// <summary>Value of the Slot1Config property.
        /// Available from version 2.0.
        /// </summary>
        public String Slot1Config
        { get { String val; if (base.TryGetValue<String>("Slot1Config", out val)) return val; return null; } }
        /// <summary>Value of the Slot2Config property.
        /// Available from version 2.0.
        /// </summary>
        public String Slot2Config
        { get { String val; if (base.TryGetValue<String>("Slot2Config", out val)) return val; return null; } }
        /// <summary>Value of the Slot3Config property.
        /// Available from version 2.0.
        /// </summary>
        public String Slot3Config
        { get { String val; if (base.TryGetValue<String>("Slot3Config", out val)) return val; return null; } }

        #endregion
        

    }

}
