/*
 * Gives a typed, read-only view of an I/O interface module's values, which are held in the
 * inherited DynamicModule store and read by string key through TryGetValue. Every getter uses a
 * key equal to its own name and returns null when the key is absent, for value types and reference
 * types alike. DeviceState_Enum and BeepVolume_Enum turn raw integer codes into nested enums by
 * parsing the codes' decimal text. DeviceState_Enum falls back to Startup when the state is
 * absent, while BeepVolume_Enum throws.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// The attribute's string must match TypeName's literal; reflection in Metadata sees only the
    /// attribute, so a rename has to touch both.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "IOInterfaceDescription")]
    internal class IOInterface : DynamicModule {
        
        internal IOInterface() {
        }
        
        public static string TypeName {
            get {
                return "IOInterfaceDescription";
            }
        }
        
        /// <summary>
        /// Reflection runs on every access; inherit false restricts the lookup to this class, and
        /// index 0 is present because of the attribute above.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(IOInterface).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
            }
        }
        
        public int? DeviceError {
            get {
                int internalValue;
                if (this.TryGetValue("DeviceError", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public string DeviceErrorName {
            get {
                string internalValue;
                if (this.TryGetValue("DeviceErrorName", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum {
            get {
                // A stored 2 becomes "2" and parses to Enabled, while an unlisted code such as 7
                // becomes an unnamed value rather than an error; a stored 0 and an absent state
                // both give Startup.
                return this.DeviceState.HasValue ? ((DeviceStateOptions)(System.Enum.Parse(typeof(DeviceStateOptions), this.DeviceState.ToString()))) : DeviceStateOptions.Startup;
            }
        }
        
        public int? DeviceState {
            get {
                int internalValue;
                if (this.TryGetValue("DeviceState", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public int? DeviceWriteMapId {
            get {
                int internalValue;
                if (this.TryGetValue("DeviceWriteMapId", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// There is no absent fallback, so a missing BeepVolume makes Enum.Parse throw
        /// ArgumentException. The named codes are not contiguous: only 2, 3, 5, 8 and 33 have
        /// names, so a stored 4 parses to an unnamed value.
        /// </summary>
        public BeepVolumeOptions BeepVolume_Enum {
            get {
                return ((BeepVolumeOptions)(System.Enum.Parse(typeof(BeepVolumeOptions), this.BeepVolume.ToString())));
            }
        }
        
        public int? BeepVolume {
            get {
                int internalValue;
                if (this.TryGetValue("BeepVolume", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? BeepBeforeMove {
            get {
                bool internalValue;
                if (this.TryGetValue("BeepBeforeMove", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public int? ReferencePointId {
            get {
                int internalValue;
                if (this.TryGetValue("ReferencePointId", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? CreateReferencePointId {
            get {
                bool internalValue;
                if (this.TryGetValue("CreateReferencePointId", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Reference-typed getters return whatever object TryGetValue supplies, or null when the
        /// key is absent; TeachingReference and TeachingReferenceRightArm are read under separate
        /// keys and never fall back to each other.
        /// </summary>
        public EuclideanVector TeachingReference {
            get {
                EuclideanVector internalValue;
                if (this.TryGetValue("TeachingReference", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public EuclideanVector TeachingReferenceRightArm {
            get {
                EuclideanVector internalValue;
                if (this.TryGetValue("TeachingReferenceRightArm", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity CpuTemperature {
            get {
                Quantity internalValue;
                if (this.TryGetValue("CpuTemperature", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// The option names only number the five allowed codes in ascending order; the codes are
        /// what BeepVolume stores, and BeepVolume_Enum depends on them matching.
        /// </summary>
        public enum BeepVolumeOptions {
            
            Option1 = 2,
            
            Option2 = 3,
            
            Option3 = 5,
            
            Option4 = 8,
            
            Option5 = 33,
        }
        
        /// <summary>
        /// These are the same codes as the DeviceStateOptions nested in the other module classes,
        /// but a distinct type, so values from two modules compare only after a cast or through the
        /// int DeviceState properties.
        /// </summary>
        public enum DeviceStateOptions {
            
            Startup = 0,
            
            Disabled = 1,
            
            Enabled = 2,
            
            Error = 3,
        }
    }
}
