namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "WellDescription"; unlike the other modules here, this class implements no
    /// further interfaces.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "WellDescription")]
    public class Well : DynamicModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Well"/> class
        /// inside the module.
        /// </summary>
        internal Well() { }

        /// <summary>
        /// Gets the type name for the module.
        /// </summary>
        public static string TypeName
        {
            get { return "WellDescription"; }
        }

        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(Well).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Actual fill level inside of tube
        /// </summary>
        public Quantity ActualLiquidVolume
        {
            get
            {
                Quantity quantity;
                // Null means the volume is unknown, not that the well is empty.
                return this.TryGetValue("ActualLiquidVolume", out quantity) ? quantity : null;
            }
        }
    }
}
