/*
 * Describes one tray slot of the thermal mixer by its offset from its parent and its X and Y
 * extent, read from the DynamicModule store. Each getter performs one base TryGetValue under its
 * own name and returns null when that lookup fails.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using System.Runtime.CompilerServices;

    [DriverModelObject(DriverModelObjectType.Module, "ThermalMixerTraySlotDescription")]
    public class ThermalMixerTraySlot : DynamicModule, ITraySlot, IModule, IModuleReference, ICapability
    {
        internal ThermalMixerTraySlot()
        {
        }

        /// <summary>
        /// Must stay equal to the attribute's name text above.
        /// </summary>
        public static string TypeName =>
            "ThermalMixerTraySlotDescription";

        /// <summary>
        /// Looks up the attribute on this class only. Index [0] needs that attribute to remain on
        /// the class.
        /// </summary>
        private static DriverModelObjectAttribute Metadata =>
            (typeof(ThermalMixerTraySlot).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public EuclideanVector OffsetFromParent
        {
            get
            {
                EuclideanVector vector;
                // EuclideanVector is a reference type here, so absence comes back as plain null.
                // OffsetFromParent, ExtensionX and ExtensionY are separate lookups, and any of
                // them can be missing independently.
                return (base.TryGetValue<EuclideanVector>("OffsetFromParent", out vector) ? vector : null);
            }
        }

        public Quantity ExtensionX
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("ExtensionX", out quantity) ? quantity : null);
            }
        }

        public Quantity ExtensionY
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("ExtensionY", out quantity) ? quantity : null);
            }
        }
    }
}
