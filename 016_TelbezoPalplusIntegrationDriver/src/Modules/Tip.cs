namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "TipDescription"; the private Metadata property depends on this attribute.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "TipDescription")]
    public class Tip : DynamicModule, IVolatileObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tip"/> class
        /// inside the module.
        /// </summary>
        internal Tip() { }

        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            get { return "TipDescription"; }
        }

        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(Tip).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Height of tip. Value is taken from Tip instance.
        /// </summary>
        public Quantity Height
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("Height", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Index of last defined position. Value is taken from Tip instance.
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // The int? result keeps an unset MaxIndex apart from index 0.
                return this.TryGetValue("MaxIndex", out value) ? (int?)value : null;
            }
        }

        /// <summary>
        /// Additional Z Tolerance of the tip (used in FastPick mode). Value is taken from Tip instance.
        /// </summary>
        public Quantity ZTolerance
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("ZTolerance", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Diameter of tip. Value is taken from Tip instance.
        /// </summary>
        public Quantity Diameter
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("Diameter", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Handle to the TipType assigned to the Tip. It provides access to the module representation of TipType.
        /// </summary>
        public IModuleReference TipType
        {
            get
            {
                IModuleReference moduleReference;
                // Returns only a reference to the TipType, or null when none is assigned.
                return this.TryGetValue("TipType", out moduleReference) ? moduleReference : null;
            }
        }

        /// <summary>
        /// Type of tip
        /// <c>true</c> if tip can be disposed in waste after pipetting without restoring in its original place.
        /// </summary>
        public bool? DisposeInWasteContainer
        {
            get
            {
                bool value;
                // Null means the setting is absent; only an explicit true allows a tip to be
                // discarded without being put back in its place.
                return this.TryGetValue("DisposeInWasteContainer", out value) ? (bool?)value : null;
            }
        }
    }
}
