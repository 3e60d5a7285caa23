namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "FlipTubeTypeDescription"; the private Metadata property indexes this
    /// attribute at position 0 and throws if it is missing.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "FlipTubeTypeDescription")]
    public class FlipTubeType : DynamicModule, IRackItemType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FlipTubeType"/> class
        /// inside the module.
        /// </summary>
        internal FlipTubeType() { }


        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            get { return "FlipTubeTypeDescription"; }
        }


        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(FlipTubeType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// true: rack item type is immutable (PYP can prohibit inserting to such item). If omitted default value 'false' is used.
        /// </summary>
        public bool? IsImmutable
        {
            get
            {
                bool value;
                // Returns null when unset; the documented default of false has to be applied by
                // the caller, since this getter does not apply it.
                return this.TryGetValue("IsImmutable", out value) ? (bool?)value : null;
            }
        }

        /// <summary>
        /// true: object is an embedded resource and cannot be created and removed during run (e.g. a fixed rack integrated in pipetting instrument). If omitted default value 'false' is used.
        /// </summary>
        public bool? IsEmbeddedResource
        {
            get
            {
                bool value;
                // As with IsImmutable, a missing value comes back as null, not false.
                return this.TryGetValue("IsEmbeddedResource", out value) ? (bool?)value : null;
            }
        }

        /// <summary>
        /// The default needle penetration depth. If omitted the default value '-1' is taken.
        /// </summary>
        public Quantity DefNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // The documented default of -1 is not substituted here; an unset depth returns
                // null.
                return this.TryGetValue("DefNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Max. safe penetrate depth. If omitted the measured length of needle is taken.
        /// </summary>
        public Quantity MaxNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // Null means unset, and the fallback to the measured needle length described above
                // is left to the caller.
                return this.TryGetValue("MaxNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Diameter of the embedded cartridge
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
        /// Height of the main part of the embedded cartridge. By HT embedded cartridge is assumed to be a cylinder.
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
        /// The vertical position of the white center inside the embedded tube (and thus the +Z offset of the RackItem in relation to Holder).
        /// </summary>
        public Quantity AnchorOffset
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("AnchorOffset", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Nominal volume of the embedded tube.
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
        /// Cartridge penetration speed. Value is taken from Injector instance.
        /// </summary>
        public Quantity PenetrationSpeed
        {
            get
            {
                Quantity quantity;
                // Although the summary says Injector, this getter reads the value stored on this
                // flip tube type.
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
        /// Additional Z height tolerance. ZTolerance is added to the minimum penetration depth minimum Z height before pPcik.Pipet to prevent DNH collisions and container movement in FastPick mode.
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
        /// true, if the operation system must dispose this embedded cartridge in the waste container if it is inserted
        /// in a flip tube. false, if the operation system must restore the cartridge in the rack. This feature can be implemented
        /// by Papc by using appropriate flip movements of the probe or the flip cartridge which need locations where there is
        /// nodepthNearHorzMovements near these locations.
        /// </summary>
        public bool? DisposeInWasteContainer
        {
            get
            {
                bool value;
                // Null means not set, which is separate from an explicit false that selects
                // restoring the cartridge to the rack.
                return this.TryGetValue("DisposeInWasteContainer", out value) ? (bool?)value : null;
            }
        }

        /// <summary>
        /// If <see cref="DisposeInWasteContainer"/> is false, UnlockSearchDistance (>0) is the search distance of the PResources\interfaces\PAPC\component\pipetting_features\manual_carrier\ "\58-  Aux\06-  Needle key\00-  Unload\" Sequence to unload a cartridge in a holder.
        /// </summary>
        public Quantity UnlockSearchDistance
        {
            get
            {
                Quantity quantity;
                // Only meaningful when DisposeInWasteContainer is false; this getter returns
                // whatever is stored no matter that flag, and does not check that the value is
                // greater than zero.
                return this.TryGetValue("UnlockSearchDistance", out quantity) ? quantity : null;
            }
        }


        /// <summary>
        /// The position offsets by which the Z-Safe-Position of the inner cartridge type instance must be moved to get the
        /// same X,Y,Z position for a closed flip tube and a flip tube with CartridgeState_Closed set to false (CartridgeState was active before).
        /// This value must be taken into account by the driver at the opening/closing flip tube positions.
        /// </summary>
        public EuclideanVector UnlockPositionOffset
        {
            get
            {
                EuclideanVector euclideanVector;
                // Null when unset, so callers applying this offset at open or close positions must
                // decide how to handle a missing vector.
                return this.TryGetValue("UnlockPositionOffset", out euclideanVector) ? euclideanVector : null;
            }
        }

        /// <summary>
        /// Distance by which the embedded tube is opened fully.
        /// </summary>
        public Quantity OpenFullyDistance
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("OpenFullyDistance", out quantity) ? quantity : null;
            }
        }


        /// <summary>
        /// The position offsets by which the Z-Safe-Position of the inner cartridge type instance must be moved to get the same
        /// X, Y, Z position for a closed flip tube and a flip tube with CartridgeState = Open.This value must be taken into account
        /// at the opening/closing positions.
        /// </summary>
        public EuclideanVector OpenFullyPositionOffset
        {
            get
            {
                EuclideanVector euclideanVector;
                // Like UnlockPositionOffset, but this offset is for the fully open state rather
                // than the unlocked one.
                return this.TryGetValue("OpenFullyPositionOffset", out euclideanVector) ? euclideanVector : null;
            }
        }


        /// <summary>
        /// The diameter of the cap of the embedded tube.
        /// </summary>
        public Quantity CapDiameter
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("CapDiameter", out quantity) ? quantity : null;
            }
        }


        /// <summary>
        /// Handle to the InteriorGeometry of embedded tube.
        /// </summary>
        public IModuleReference InteriorGeometry
        {
            get
            {
                IModuleReference moduleReference;
                // Only a module reference is returned; null means no geometry is assigned.
                return this.TryGetValue("InteriorGeometry", out moduleReference) ? moduleReference : null;
            }
        }
    }
}
