/*
 * Exposes a stand-alone LC injector's settings as typed, read-only properties over values stored
 * in the inherited DynamicModule. Each getter reads the key named like itself through TryGetValue
 * and returns null when it is absent. The class reads the same index, penetration and sealing keys
 * as LcInjectorType and also holds a reference to such a type module. No getter resolves one value
 * through another, so each returns only what this module itself holds.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// The attribute's string must stay equal to TypeName's literal, because Metadata reads the
    /// attribute while TypeName is a separate constant.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "InjectorLcStandAloneDescription")]
    public class InjectorLcStandAlone : DynamicModule, INeedleGuideDependentTeachTarget, IModule, IModuleReference, ICapability, ITeachTarget, IConstForceInjector, IInjector, IMoveTarget {
        
        internal InjectorLcStandAlone() {
        }
        
        public static string TypeName {
            get {
                return "InjectorLcStandAloneDescription";
            }
        }
        
        /// <summary>
        /// A per-access reflection lookup limited by inherit false to this class; index 0 exists
        /// because the class carries the attribute.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(InjectorLcStandAlone).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
            }
        }
        
        /// <summary>
        /// Null here means the key is absent, not an index of zero; a stored 0 comes back as 0.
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
        /// Returns the referenced module only as an IModuleReference, not as LcInjectorType. None
        /// of the other getters consult it, so SealingForce and the speeds come only from this
        /// module's own keys, even when the referenced type holds values under the same names.
        /// </summary>
        public IModuleReference LcInjectorType {
            get {
                IModuleReference internalValue;
                if (this.TryGetValue("LcInjectorType", out internalValue)) {
                    return internalValue;
                }
                else {
                    return null;
                }
            }
        }
    }
}
