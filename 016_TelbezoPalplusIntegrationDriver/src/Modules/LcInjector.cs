/*
 * Gives typed, read-only access to an LC injector's settings held in the inherited DynamicModule
 * store. Each getter passes its own name as the key to TryGetValue and returns null when nothing
 * is stored there. The class has the same interfaces and the same getters as InjectorLcStandAlone,
 * but without the LcInjectorType reference. Because of that, every value shown here comes from
 * this module's own keys.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    
    
    /// <summary>
    /// Keep this string and TypeName's literal identical; reflection in Metadata sees only the
    /// attribute.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "LcInjectorDescription")]
    public class LcInjector : DynamicModule, INeedleGuideDependentTeachTarget, IModule, IModuleReference, ICapability, ITeachTarget, IConstForceInjector, IInjector, IMoveTarget {
        
        internal LcInjector() {
        }
        
        public static string TypeName {
            get {
                return "LcInjectorDescription";
            }
        }
        
        /// <summary>
        /// The lookup runs by reflection on each access; inherit false excludes attributes declared
        /// on DynamicModule.
        /// </summary>
        private static DriverModelObjectAttribute Metadata {
            get {
                return (typeof(LcInjector).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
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
        
        /// <summary>
        /// Quantity getters return null when the key is absent, and no default force, speed or
        /// depth is put in its place, so callers choose their own fallback.
        /// </summary>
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
    }
}
