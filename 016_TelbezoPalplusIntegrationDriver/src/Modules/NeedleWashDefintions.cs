using System;
using System.Reflection;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Properties;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The dynamic SAMI module representing a wash station.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// IWashStation, IMoveTarget, IWashSource, IWasteTarget guarantee mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "NeedleWashGantryDescription")]
    public class NeedleWashGantry : DynamicModule, IWashStation
    {
        /// <summary>
        /// The constructor is internal and kept parameterless for the dynamic module mechanism.
        /// </summary>
        internal NeedleWashGantry()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            // This string must stay identical to the name given in the DriverModelObjectAttribute
            // on this class.
            get { return "NeedleWashGantryDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            // The attribute on the class must be present, or [0] throws IndexOutOfRangeException.
            get
            {
                // mandatory for dynamic modules
                return typeof(NeedleWashGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Contains the absolute path to the equipment dialog plugin.
        /// </summary>
        public string Type
        {
            get
            {
                string v;
                if (base.TryGetValue("Type", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Number of wash vials at this station
        /// </summary>
        public int? WashVialCount
        {
            // WashVialCount and MaxIndex are stored separately. Neither is computed from the
            // other, and either may be null.
            get
            {
                int v;
                if (base.TryGetValue("WashVialCount", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Maximum index of a wash vial at this station
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int v;
                if (base.TryGetValue("MaxIndex", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing a wash station.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// IWashStation, IMoveTarget, IWashSource, IWasteTarget guarantee mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "NeedleWashDXGantryDescription")]
    public class NeedleWashDXGantry : DynamicModule, IWashStation
    {
        /// <summary>
        /// NeedleWashDXGantry mirrors NeedleWashGantry and differs only in its type name, so a
        /// property change usually belongs in both classes.
        /// </summary>
        internal NeedleWashDXGantry()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            // This string must stay identical to the name given in the DriverModelObjectAttribute
            // on this class.
            get { return "NeedleWashDXGantryDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(NeedleWashDXGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Contains the absolute path to the equipment dialog plugin.
        /// </summary>
        public string Type
        {
            get
            {
                string v;
                if (base.TryGetValue("Type", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Number of wash vials at this station
        /// </summary>
        public int? WashVialCount
        {
            get
            {
                int v;
                if (base.TryGetValue("WashVialCount", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Maximum index of a wash vial at this station
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int v;
                if (base.TryGetValue("MaxIndex", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing a pause position of a gantry axis.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// ITeachTarget guarantees mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "PausePositionDescription")]
    internal class PausePosition : DynamicModule, ITeachTarget
    {
        /// <summary>
        /// The class is internal, so only this assembly can refer to the type directly. It exposes
        /// only what DynamicModule and ITeachTarget provide.
        /// </summary>
        internal PausePosition()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "PausePositionDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            // The attribute on the class must be present, or [0] throws IndexOutOfRangeException.
            get
            {
                // mandatory for dynamic modules
                return typeof(PausePosition).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
    }
}
