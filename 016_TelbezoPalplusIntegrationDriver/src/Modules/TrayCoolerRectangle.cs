/*
 * Exposes a rectangular tray cooler with only two typed properties, SlotCount and Slot1Config.
 * Each is read by key from the inherited DynamicModule store and is null when the lookup fails.
 * Unlike TrayCooler, it has no temperature properties and does not implement ITemperatureControl.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>Base driver object type for a tray cooler with up to 3 rectangular tray slots.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayCoolerRectangleDescription")]
	public class TrayCoolerRectangle : DynamicModule, I3SlotTrayHolder
    {

        #region Constructors

        /// <summary>
        /// Internal constructor with no fields of its own.
        /// </summary>
        internal TrayCoolerRectangle() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Returns the attribute's name literal without reflection.
        /// </summary>
        public static String TypeName { get { return "TrayCoolerRectangleDescription"; } }

        /// <summary>
        /// Reads this class's own DriverModelObjectAttribute by reflection and takes index 0.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayCoolerRectangle).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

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

        #endregion
        

    }

}
