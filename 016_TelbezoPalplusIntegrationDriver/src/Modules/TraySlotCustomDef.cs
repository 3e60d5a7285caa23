/*
 * Holds the defaults for a tray slot: two flags, a reference to the slot type, and a default
 * offset and a default rotation from the parent, each as an EuclideanVector. Values come from the
 * inherited DynamicModule store by key, and each getter returns null when base.TryGetValue fails,
 * so a missing flag is null rather than false. The offset and rotation vectors can be null
 * independently, so each needs its own check.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// Represents a moduleReference pointing to a slot Type with corresponding default properties, while allowing the default properties to be altered by the moduleReference.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TraySlotCustomDefDescription")]
	public class TraySlotCustomDef : DynamicModule
    {

        #region Constructors

        /// <summary>
        /// Internal constructor. The object has no fields, and every property reads the base
        /// module.
        /// </summary>
        internal TraySlotCustomDef() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Returns the literal also given to the class attribute as its name, without any
        /// reflection.
        /// </summary>
        public static String TypeName { get { return "TraySlotCustomDefDescription"; } }

        /// <summary>
        /// Uses reflection to fetch this class's own DriverModelObjectAttribute, skipping base
        /// types, and returns the first match. The as cast yields null rather than an exception on
        /// a type mismatch.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TraySlotCustomDef).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>
        /// Available from version 1.1.
        /// </summary>
        public Boolean? IsImmutable
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsImmutable", out val)) return val; return null; } }
        /// <summary>
        /// Available from version 1.1.
        /// </summary>
        public Boolean? IsEmbeddedResource
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsEmbeddedResource", out val)) return val; return null; } }
        /// <summary>Reference to the TraySlotType of this slot. must conform to the TraySlotType defined by the parent.
        /// Available from version 1.1.
        /// </summary>
        public IModuleReference SlotType
        { get { IModuleReference val; if (base.TryGetValue<IModuleReference>("SlotType", out val)) return val; return null; } }
        /// <summary>Value of the DefaultOffsetFromParent property.
        /// Available from version 2.0.
        /// </summary>
        public EuclideanVector DefaultOffsetFromParent
        { get { EuclideanVector val; if (base.TryGetValue<EuclideanVector>("DefaultOffsetFromParent", out val)) return val; return null; } }
        /// <summary>Value of the DefaultRotationFromParent property.
        /// Available from version 2.0.
        /// </summary>
        public EuclideanVector DefaultRotationFromParent
        { get { EuclideanVector val; if (base.TryGetValue<EuclideanVector>("DefaultRotationFromParent", out val)) return val; return null; } }

        #endregion
        

    }

}
