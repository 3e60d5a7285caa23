/*
 * Describes a custom tray slot type through its X and Y extension and the IsImmutable and
 * IsEmbeddedResource flags, all read by key from the inherited DynamicModule store. Each getter
 * returns null when base.TryGetValue fails. The flags are Boolean?, so an unset flag is distinct
 * from false.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// Describes a custom tray slot type and its extension.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TraySlotTypeCustomDescription")]
	public class TraySlotTypeCustom : DynamicModule, ITraySlotType
    {

        #region Constructors

        /// <summary>
        /// Internal, so only this assembly creates instances. No fields are added here.
        /// </summary>
        internal TraySlotTypeCustom() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Same string as the attribute's name argument, readable without reflection.
        /// </summary>
        public static String TypeName { get { return "TraySlotTypeCustomDescription"; } }

        /// <summary>
        /// Fetches the DriverModelObjectAttribute declared on this class via reflection on each
        /// call and returns index 0.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TraySlotTypeCustom).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>Value of the ExtensionX property.
        /// </summary>
        public Quantity ExtensionX
        { get { Quantity val; if (base.TryGetValue<Quantity>("ExtensionX", out val)) return val; return null; } }
        /// <summary>Value of the ExtensionY property.
        /// </summary>
        public Quantity ExtensionY
        { get { Quantity val; if (base.TryGetValue<Quantity>("ExtensionY", out val)) return val; return null; } }
        /// <summary>Value of the IsImmutable property.
        /// </summary>
        public Boolean? IsImmutable
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsImmutable", out val)) return val; return null; } }
        /// <summary>Value of the IsEmbeddedResource property.
        /// </summary>
        public Boolean? IsEmbeddedResource
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsEmbeddedResource", out val)) return val; return null; } }

        #endregion
        

    }

}
