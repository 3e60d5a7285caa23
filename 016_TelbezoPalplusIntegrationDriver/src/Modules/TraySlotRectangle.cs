/*
 * Models a rectangular tray slot by its offset from the parent holder and its X and Y extension in
 * the holder's coordinate system. All three values are read by key from the inherited
 * DynamicModule store, and a getter returns null when the lookup fails. Unlike TraySlotCustom, it
 * carries no SlotType or SlotDef reference, although both implement ITraySlot.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// General definition of a rectangular tray slot.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TraySlotRectangleDescription")]
	public class TraySlotRectangle : DynamicModule, ITraySlot
    {

        #region Constructors

        /// <summary>
        /// Internal constructor that keeps no state of its own.
        /// </summary>
        internal TraySlotRectangle() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Returns the name literal used in the class attribute.
        /// </summary>
        public static String TypeName { get { return "TraySlotRectangleDescription"; } }

        /// <summary>
        /// Looks up this class's DriverModelObjectAttribute by reflection, ignoring inherited ones,
        /// and takes the first entry.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TraySlotRectangle).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>This will supply more of a hard offset value that is not supposed to be strictly calculated from the lookup that would normaly occur.
        /// Available from version 1.1.
        /// </summary>
        public EuclideanVector OffsetFromParent
        { get { EuclideanVector val; if (base.TryGetValue<EuclideanVector>("OffsetFromParent", out val)) return val; return null; } }
        /// <summary>The extension of this slot in the parent tray holders coordinate system. This must not exceed the parent tray holders maximum extension.
        /// Available from version 1.1.
        /// </summary>
        public Quantity ExtensionX
        { get { Quantity val; if (base.TryGetValue<Quantity>("ExtensionX", out val)) return val; return null; } }
        /// <summary>The extension of this slot in the parent tray holders coordinate system. This must not exceed the parent tray holders maximum extension.
        /// Available from version 1.1.
        /// </summary>
        public Quantity ExtensionY
        { get { Quantity val; if (base.TryGetValue<Quantity>("ExtensionY", out val)) return val; return null; } }

        #endregion
        

    }

}
