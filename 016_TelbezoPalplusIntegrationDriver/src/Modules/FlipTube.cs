namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;

    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "FlipTubeDescription"; the private Metadata property depends on this
    /// attribute being present.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "FlipTubeDescription")]
    public class FlipTube : DynamicModule, IVolatileObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FlipTube"/> class
        /// inside the module.
        /// </summary>
        internal FlipTube() { }


        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            get { return "FlipTubeDescription"; }
        }


        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(FlipTube).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Index of last defined position of tube
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // Null here means no MaxIndex is set, which is distinct from a last index of 0.
                return this.TryGetValue("MaxIndex", out value) ? (int?)value : null;
            }
        }

        /// <summary>
        /// Height of tube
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
        /// Handle to the FlipTubeType of FlipTube. It provides an access to the module representation of FlipTubeType.
        /// </summary>
        public IModuleReference FlipTubeType
        {
            get
            {
                IModuleReference moduleReference;
                // Returns the reference, not the FlipTubeType module, and null when no type is
                // assigned.
                return this.TryGetValue("FlipTubeType", out moduleReference) ? moduleReference : null;
            }
        }

        /// <summary>
        /// Actual fill level inside of tube
        /// </summary>
        public Quantity ActualLiquidVolume
        {
            get
            {
                Quantity quantity;
                // Null means the fill level is unknown, which callers must not treat as an empty
                // tube.
                return this.TryGetValue("ActualLiquidVolume", out quantity) ? quantity : null;
            }
        }
    }
}
