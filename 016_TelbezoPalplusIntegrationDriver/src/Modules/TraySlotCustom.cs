/*
 * Describes one custom tray slot. It holds the slot's offset from the parent holder as an
 * EuclideanVector, its X and Y extension as Quantity values, and module references to a slot type
 * and a slot definition. All five properties are read by key from the inherited DynamicModule
 * store and return null when the lookup fails. The property documentation bounds the extensions by
 * the parent holder's maximum extension; these getters only return what is stored and compare
 * nothing.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    ///<summary>
    /// Describes a custom tray slot and its intended extension from the parent point of the owning TrayHolder.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TraySlotCustomDescription")]
	public class TraySlotCustom : DynamicModule, ITraySlot
    {

        #region Constructors

        /// <summary>
        /// Internal, so only this assembly can construct a slot. There is no state apart from the
        /// base store.
        /// </summary>
        internal TraySlotCustom() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Same literal as the attribute's name argument, so the type name can be read statically.
        /// </summary>
        public static String TypeName { get { return "TraySlotCustomDescription"; } }

        /// <summary>
        /// Reads the DriverModelObjectAttribute declared on this class, with inherit false, and
        /// returns element 0. The attribute above ensures that element exists.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TraySlotCustom).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>How 3D offsets should be repersented during transfer.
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
        /// <summary>Value of the SlotType property.
        /// Available from version 2.0.
        /// </summary>
        public IModuleReference SlotType
        { get { IModuleReference val; if (base.TryGetValue<IModuleReference>("SlotType", out val)) return val; return null; } }
        /// <summary>Value of the SlotDef property.
        /// Available from version 2.0.
        /// </summary>
        public IModuleReference SlotDef
        { get { IModuleReference val; if (base.TryGetValue<IModuleReference>("SlotDef", out val)) return val; return null; } }

        #endregion
        

    }

}
