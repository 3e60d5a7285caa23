namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;

    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// The attribute registers this class under TypeName; the private Metadata property reads it
    /// back by taking index 0, so removing the attribute makes that lookup throw instead of
    /// returning null.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "CartridgeDescription")]
    public class Cartridge : DynamicModule, IPenetratorVolatileObject, ICartridge
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cartridge"/> class
        /// inside the module.
        /// </summary> 
        internal Cartridge() { }

        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            // This string is the key the attribute uses, so renaming it changes which stored
            // description this class is bound to.
            get { return "CartridgeDescription"; }
        }

        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            // Reads only attributes declared on this class itself, not inherited ones, because
            // inherit is false.
            get { return typeof(Cartridge).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Height of main part of cartridge. Value is taken from Cartridge instance.
        /// </summary>
        public Quantity Height
        {
            get
            {
                Quantity quantity;
                // Every property below follows this pattern: an unset or unreadable setting gives
                // null rather than throwing, so callers must handle null as "not configured".
                return this.TryGetValue("Height", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Index of last defined position. Value is taken from Cartridge instance.
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int value;
                // The value is widened to int? so that an unset MaxIndex is told apart from a real
                // index of 0.
                return this.TryGetValue("MaxIndex", out value) ? (int?)value : null;
            }
        }

        /// <summary>
        /// Diameter of main part of cartridge. Value is taken from Cartridge instance.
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
        /// Maximum overall height of cartridge if there is an upper additional part. Value is taken from Cartridge instance.
        /// </summary>
        public Quantity MaxUpperAdditionalHeight
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("MaxUpperAdditionalHeight", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Nominal total volume of liquid reagent. Value is taken from Cartridge instance.
        /// </summary>
        public Quantity Volume
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("Volume", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Nominal length of the Main Needle of the Cartridge. Value is taken from Cartridge instance.
        /// </summary>
        public Quantity NeedleLength
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("NeedleLength", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Nominal length of the PenetratingElement. Value is taken from Cartridge instance.
        /// </summary>
        public Quantity PenetratingElementLength
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("PenetratingElementLength", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Additional Z Tolerance of the cartridge (used in FastPick mode). Value is taken from Cartridge instance.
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
        /// Max. safe penetrate depth. Value is taken from Injector instance.
        /// </summary>
        public Quantity MaxNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // Although the summary says Injector, this getter reads the "MaxNdlPenetrDepth"
                // setting stored on this cartridge.
                return this.TryGetValue("MaxNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// The default needle penetration depth. Value is taken from Injector instance.
        /// </summary>
        public Quantity DefNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("DefNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Cartridge penetration speed. Value is taken from Injector instance.
        /// </summary>
        public Quantity PenetrationSpeed
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("PenetrationSpeed", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Cartridge depenetration speed. Value is taken from Injector instance.
        /// </summary>
        public Quantity DepenetrationSpeed
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("DepenetrationSpeed", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Handle to the CartridgeType assigned to the Cartridge. It provides access to the module representation of CartridgeType.
        /// </summary>
        public IModuleReference CartridgeType
        {
            get
            {
                IModuleReference moduleReference;
                // Only a reference is returned; the CartridgeType module itself has to be resolved
                // through it by the caller.
                return this.TryGetValue("CartridgeType", out moduleReference) ? moduleReference : null;
            }
        }
    }
}
