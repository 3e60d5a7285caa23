/*
 * Gives typed, read-only access to an OC injector module's state and settings, all stored in the
 * inherited DynamicModule and read by string key through TryGetValue. Each getter uses its own
 * name as the key and returns null when nothing is stored. The getters cover device status codes,
 * homing flags, position, speeds, raw conversion factors and tolerances. Only DeviceState_Enum
 * converts a value, mapping the integer state onto the nested enum and falling back to Startup
 * when the state is absent. No getter combines or scales another's value.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// The attribute string and TypeName's literal must match, since reflection in Metadata sees
    /// only the attribute.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "OcInjectorDescription")]
    public class OcInjector : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability, IInjector, IMoveTarget {
        
        internal OcInjector() {
        }
        
        public static string TypeName {
            get {
                return "OcInjectorDescription";
            }
        }
        
        /// <summary>
        /// A per-access reflection lookup; inherit false keeps it to this class, and index 0 exists
        /// because the attribute is present.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(OcInjector).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
            }
        }
        
        public string Type {
            get {
                string internalValue;
                if (this.TryGetValue("Type", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public int? MaxIndex {
            get {
                int internalValue;
                if (this.TryGetValue("MaxIndex", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// DeviceError and DeviceErrorName are separate keys read independently; nothing here
        /// checks that the name belongs to the code.
        /// </summary>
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
        /// The device code is turned into text and parsed. A null DeviceState, not yet read from
        /// the device, is reported as Startup, while an out-of-range code such as 9 returns an
        /// unnamed enum value instead of failing.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum {
            get {
                // Codes parse by value, so a stored 3 becomes "3" and then Error; a stored 0 and
                // an absent DeviceState both give Startup, and only DeviceState separates them.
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
        /// Plain double? factors carry no unit, unlike the Quantity getters; null means the key is
        /// absent.
        /// </summary>
        public double? DynRedFactor {
            get {
                double internalValue;
                if (this.TryGetValue("DynRedFactor", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// IsHomed, HomingDirection, HomingPosition and Opened are three-state, so a missing
        /// IsHomed returns null, which is not the same as false.
        /// </summary>
        public bool? IsHomed {
            get {
                bool internalValue;
                if (this.TryGetValue("IsHomed", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Read anew through TryGetValue on every access; the getter keeps no cached copy.
        /// </summary>
        public Quantity ActualPosition {
            get {
                Quantity internalValue;
                if (this.TryGetValue("ActualPosition", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? HomingDirection {
            get {
                bool internalValue;
                if (this.TryGetValue("HomingDirection", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? HomingPosition {
            get {
                bool internalValue;
                if (this.TryGetValue("HomingPosition", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? Opened {
            get {
                bool internalValue;
                if (this.TryGetValue("Opened", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// GearTransmissionRatio and the three conversion factors are returned raw; no getter here
        /// multiplies ActualPosition or any speed by them, so any unit conversion happens in the
        /// caller.
        /// </summary>
        public double? GearTransmissionRatio {
            get {
                double internalValue;
                if (this.TryGetValue("GearTransmissionRatio", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public double? LengthConversionFactor {
            get {
                double internalValue;
                if (this.TryGetValue("LengthConversionFactor", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public double? VelocityConversionFactor {
            get {
                double internalValue;
                if (this.TryGetValue("VelocityConversionFactor", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public double? AccelerationConversionFactor {
            get {
                double internalValue;
                if (this.TryGetValue("AccelerationConversionFactor", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// HomeSpd, OpenSpeed, CloseSpeed, PenetrationSpeed and DepenetrationSpeed are separate
        /// keys with no fallback between them; an absent one returns null.
        /// </summary>
        public Quantity HomeSpd {
            get {
                Quantity internalValue;
                if (this.TryGetValue("HomeSpd", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity OpenSpeed {
            get {
                Quantity internalValue;
                if (this.TryGetValue("OpenSpeed", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity CloseSpeed {
            get {
                Quantity internalValue;
                if (this.TryGetValue("CloseSpeed", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity PenetrationSpeed {
            get {
                Quantity internalValue;
                if (this.TryGetValue("PenetrationSpeed", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity DepenetrationSpeed {
            get {
                Quantity internalValue;
                if (this.TryGetValue("DepenetrationSpeed", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity DefNdlPenetrDepth {
            get {
                Quantity internalValue;
                if (this.TryGetValue("DefNdlPenetrDepth", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity MaxNdlPenetrDepth {
            get {
                Quantity internalValue;
                if (this.TryGetValue("MaxNdlPenetrDepth", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Of the modules shown, only this one reads a MagnetOffset key.
        /// </summary>
        public Quantity MagnetOffset {
            get {
                Quantity internalValue;
                if (this.TryGetValue("MagnetOffset", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// These use the same key strings as LcInjectorType but read this module's own values.
        /// </summary>
        public Quantity ZTolerance {
            get {
                Quantity internalValue;
                if (this.TryGetValue("ZTolerance", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public Quantity PositionTolerance {
            get {
                Quantity internalValue;
                if (this.TryGetValue("PositionTolerance", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Only DeviceState_Enum converts into this enum, and its member numbers must stay equal to
        /// the codes DeviceState holds.
        /// </summary>
        public enum DeviceStateOptions {
            
            Startup = 0,
            
            Disabled = 1,
            
            Enabled = 2,
            
            Error = 3,
        }
    }
}
