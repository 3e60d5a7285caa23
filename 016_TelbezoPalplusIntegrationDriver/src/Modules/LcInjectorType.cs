/*
 * Gives typed, read-only access to an LC injector type module, whose values sit in the inherited
 * DynamicModule store under string keys. Each getter hands its own name to TryGetValue and returns
 * null on failure. Its penetration, sealing and index keys are the same names that LcInjector and
 * InjectorLcStandAlone read. It also has flags and tolerances that those two injector modules do
 * not expose.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// TypeName must return the same string as this attribute, since Metadata reads the attribute
    /// and TypeName is a separate literal.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "LcInjectorTypeDescription")]
    public class LcInjectorType : DynamicModule {
        
        internal LcInjectorType() {
        }
        
        public static string TypeName {
            get {
                return "LcInjectorTypeDescription";
            }
        }
        
        /// <summary>
        /// Reflection on every call, scoped by inherit false to this class only; index 0 is present
        /// because of the attribute.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(LcInjectorType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
            }
        }
        
        /// <summary>
        /// Both flags are nullable: null means the key was absent, which callers must not treat as
        /// false.
        /// </summary>
        public bool? IsImmutable {
            get {
                bool internalValue;
                if (this.TryGetValue("IsImmutable", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        public bool? IsEmbeddedResource {
            get {
                bool internalValue;
                if (this.TryGetValue("IsEmbeddedResource", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// ZTolerance and PositionTolerance appear here and on OcInjector under the same keys, but
        /// not on the LC injector modules.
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
        
        /// <summary>
        /// DefNdlPenetrDepth and MaxNdlPenetrDepth are independent keys; neither getter compares
        /// them, so nothing here keeps the default within the maximum.
        /// </summary>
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
        
        public Quantity SealingForce {
            get {
                Quantity internalValue;
                if (this.TryGetValue("SealingForce", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Returns null when absent rather than zero, so a module with no stored index differs from
        /// one holding 0.
        /// </summary>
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
    }
}
