/*
 * Describes a rectangular tray holder by a slot count and three slot configuration strings, each
 * read from the inherited DynamicModule store under a key equal to the property name. A getter
 * returns null when base.TryGetValue fails, so an unused slot or an unset count reads as null;
 * SlotCount is Int32? for that reason. Slot1Config to Slot3Config are plain strings rather than
 * IModuleReference values, so any link to a slot definition is carried as text.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// The general description of a tray holder that can hold a tray like the rectangle tray, but hold at most 3 trays, such as a heated tray holder.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayHolderRectangleDescription")]
	public class TrayHolderRectangle : DynamicModule, I3SlotTrayHolder
    {

        #region Constructors

        /// <summary>
        /// Internal: instances are created only inside this assembly, and the class keeps no state
        /// beyond the base module.
        /// </summary>
        internal TrayHolderRectangle() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Same literal as the name passed to DriverModelObjectAttribute on this class, available
        /// without an instance.
        /// </summary>
        public static String TypeName { get { return "TrayHolderRectangleDescription"; } }

        /// <summary>
        /// Finds the attribute declared directly on this class, ignoring inherited ones, and
        /// returns the first. Reflection runs on every access because nothing is cached.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayHolderRectangle).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>The number of tray slots in this tray holder.
        /// Available from version 1.1.
        /// </summary>
        public Int32? SlotCount
        { get { Int32 val; if (base.TryGetValue<Int32>("SlotCount", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot1Config
        { get { String val; if (base.TryGetValue<String>("Slot1Config", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the 2nd lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot2Config
        { get { String val; if (base.TryGetValue<String>("Slot2Config", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the 3rd lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot3Config
        { get { String val; if (base.TryGetValue<String>("Slot3Config", out val)) return val; return null; } }

        #endregion
        

    }

}
