/*
 * Gives typed, read-only access to an I/O extension module's values, which live in the inherited
 * DynamicModule store under string keys. Every getter calls the inherited TryGetValue with a key
 * equal to its own name and returns the value, or null when TryGetValue fails. The _Enum getters
 * pass a raw integer code through its decimal text to Enum.Parse to map it onto one of the nested
 * enums. Only DeviceState_Enum has a fallback for an absent code; the direction and axis
 * conversions throw instead. The class has no setters, so values enter only through the base.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// The attribute's second argument must stay equal to the literal returned by TypeName, because
    /// Metadata reads the attribute by reflection while TypeName is a separate string; changing one
    /// without the other makes them disagree.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "IOExtensionModuleDescription")]
    public class IOExtensionModule : DynamicModule {
        
        /// <summary>
        /// Internal, so only code in the same assembly can create this module; callers outside it
        /// receive instances rather than build them.
        /// </summary>
        internal IOExtensionModule() {
        }
        
        public static string TypeName {
            get {
                return "IOExtensionModuleDescription";
            }
        }
        
        /// <summary>
        /// Looks the attribute up by reflection on every access, with inherit false so only the
        /// attribute on this exact class counts; index 0 exists because the class carries the
        /// attribute.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(IOExtensionModule).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
            }
        }
        
        /// <summary>
        /// A failed TryGetValue becomes null, so null means the key is absent rather than zero: a
        /// stored 0 returns 0 and a missing key returns null.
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
        /// Converts the code through its decimal text. When DeviceState is absent, not yet read
        /// from the device, this is Startup. A code outside 0..3, for example 7, parses without
        /// error into an unnamed value (DeviceStateOptions)7.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum {
            get {
                // Codes 0 to 3 map to Startup, Disabled, Enabled and Error; because an absent
                // state also maps to Startup, a stored 0 and an unread state look the same here,
                // and only DeviceState tells them apart.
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
        
        public string Function {
            get {
                string internalValue;
                if (this.TryGetValue("Function", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Same text conversion as DeviceState_Enum, but an absent TTL1Direction throws, and any
        /// code other than 0 or 1 yields an unnamed value.
        /// </summary>
        public TTL1DirectionOptions TTL1Direction_Enum {
            get {
                // The int? is not unwrapped first, so a present 1 becomes the text "1" and parses
                // to Output, while an absent value gives no digits and Enum.Parse raises
                // ArgumentException.
                return ((TTL1DirectionOptions)(System.Enum.Parse(typeof(TTL1DirectionOptions), this.TTL1Direction.ToString())));
            }
        }
        
        public int? TTL1Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL1Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// TTL2 through TTL6 repeat TTL1's conversion against their own enum types: 0 gives Input,
        /// 1 gives Output, a code such as 2 gives an unnamed value, and an absent code throws
        /// ArgumentException. Each channel has a separate enum type, so comparing two channels'
        /// directions needs the int properties or a cast.
        /// </summary>
        public TTL2DirectionOptions TTL2Direction_Enum {
            get {
                return ((TTL2DirectionOptions)(System.Enum.Parse(typeof(TTL2DirectionOptions), this.TTL2Direction.ToString())));
            }
        }
        
        public int? TTL2Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL2Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public TTL3DirectionOptions TTL3Direction_Enum {
            get {
                return ((TTL3DirectionOptions)(System.Enum.Parse(typeof(TTL3DirectionOptions), this.TTL3Direction.ToString())));
            }
        }
        
        public int? TTL3Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL3Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public TTL4DirectionOptions TTL4Direction_Enum {
            get {
                return ((TTL4DirectionOptions)(System.Enum.Parse(typeof(TTL4DirectionOptions), this.TTL4Direction.ToString())));
            }
        }
        
        public int? TTL4Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL4Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public TTL5DirectionOptions TTL5Direction_Enum {
            get {
                return ((TTL5DirectionOptions)(System.Enum.Parse(typeof(TTL5DirectionOptions), this.TTL5Direction.ToString())));
            }
        }
        
        public int? TTL5Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL5Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public TTL6DirectionOptions TTL6Direction_Enum {
            get {
                return ((TTL6DirectionOptions)(System.Enum.Parse(typeof(TTL6DirectionOptions), this.TTL6Direction.ToString())));
            }
        }
        
        public int? TTL6Direction {
            get {
                int internalValue;
                if (this.TryGetValue("TTL6Direction", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Three states: true, false, or null when the key is absent, so callers must not read null
        /// as false.
        /// </summary>
        public bool? UseTempController {
            get {
                bool internalValue;
                if (this.TryGetValue("UseTempController", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Unlike DeviceState_Enum there is no fallback, so a missing AxisState throws from
        /// Enum.Parse and callers need AxisState.HasValue first; codes 0 to 4 have names, and a
        /// stored 5, for example, gives an unnamed value.
        /// </summary>
        public AxisStateOptions AxisState_Enum {
            get {
                return ((AxisStateOptions)(System.Enum.Parse(typeof(AxisStateOptions), this.AxisState.ToString())));
            }
        }
        
        public int? AxisState {
            get {
                int internalValue;
                if (this.TryGetValue("AxisState", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public int? AxisError {
            get {
                int internalValue;
                if (this.TryGetValue("AxisError", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// The member numbers are the raw codes AxisState holds, and AxisState_Enum relies on that
        /// match; renumbering a member changes which name a stored code parses to.
        /// </summary>
        public enum AxisStateOptions {
            
            Disabled = 0,
            
            Enabling = 1,
            
            Standstill = 2,
            
            Moving = 3,
            
            Stopping = 4,
        }
        
        public enum DeviceStateOptions {
            
            Startup = 0,
            
            Disabled = 1,
            
            Enabled = 2,
            
            Error = 3,
        }
        
        /// <summary>
        /// Each TTL channel has its own enum with Input 0 and Output 1, and each TTLnDirection_Enum
        /// getter returns only its own channel's type.
        /// </summary>
        public enum TTL1DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
        
        public enum TTL2DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
        
        public enum TTL3DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
        
        public enum TTL4DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
        
        public enum TTL5DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
        
        public enum TTL6DirectionOptions {
            
            Input = 0,
            
            Output = 1,
        }
    }
}
