using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Helpers;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// The driver definitions of the capabilities, modules and activities of a machine
    /// configuration, and the naming rule from PalPlus description names to driver classes.
    /// </summary>
    internal class DefinitionsManager
    {
        /// <summary>
        /// Namespace of the driver's module classes.
        /// </summary>
        internal const string ModulesNamespace = "Telbezo.Palplus.Integration.Driver.Modules";

        private const string DescriptionSuffix = "Description";

        internal DefinitionsManager(IMachineDataService machineDataService)
            : this(machineDataService, true)
        {
        }

        /// <summary>
        /// With applyVisabilityFilter only public descriptions and parameters are offered to
        /// driver clients.
        /// </summary>
        internal DefinitionsManager(IMachineDataService machineDataService, bool applyVisabilityFilter)
        {
            if (machineDataService == null) throw new ArgumentNullException("machineDataService");
            Capabilities = new DefinitionCapabilityManager(machineDataService, applyVisabilityFilter);
            Modules = new DefinitionModuleManager(machineDataService, Capabilities, applyVisabilityFilter);
            Activities = new DefinitionActivityManager(machineDataService, Capabilities, applyVisabilityFilter);
        }

        internal DefinitionCapabilityManager Capabilities { get; private set; }

        internal DefinitionModuleManager Modules { get; private set; }

        internal DefinitionActivityManager Activities { get; private set; }

        internal bool IsInitialized { get; private set; }

        /// <summary>
        /// Reads all definitions from the machine data service; capabilities first, as modules and
        /// activities refer to them.
        /// </summary>
        internal void InitializeDefinitions()
        {
            lock (this)
            {
                Capabilities.Initialize();
                Modules.Initialize();
                Activities.Initialize();
                IsInitialized = true;
            }
        }

        /// <summary>
        /// The driver class name of a PalPlus description name: the name without its
        /// "Description" suffix, made a legal C# name; with fullName in the modules namespace.
        /// Example: "AttachableDescription" gives "Attachable".
        /// </summary>
        internal static string ToModuleClassName(string descriptionName, bool fullName)
        {
            if (descriptionName == null) throw new ArgumentNullException("descriptionName");
            // A module class that names its description in its DriverModelObjectAttribute wins,
            // e.g. GasChromatograph for "GCDescription".
            Type declared;
            if (DeclaredModuleClasses.Value.TryGetValue(descriptionName, out declared))
            {
                return fullName ? declared.FullName : declared.Name;
            }
            var name = descriptionName;
            if (name.EndsWith(DescriptionSuffix, StringComparison.Ordinal) && name.Length > DescriptionSuffix.Length)
            {
                name = name.Substring(0, name.Length - DescriptionSuffix.Length);
            }
            name = DriverObjectsCreationHelper.ToCSharpLegitimString(name, null);
            return fullName ? ModulesNamespace + "." + name : name;
        }

        private static readonly Lazy<System.Collections.Generic.Dictionary<string, Type>> DeclaredModuleClasses = new Lazy<System.Collections.Generic.Dictionary<string, Type>>(() =>
        {
            var classes = new System.Collections.Generic.Dictionary<string, Type>();
            foreach (var type in typeof(DefinitionsManager).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsAbstract && type.Namespace == ModulesNamespace)
                {
                    var attribute = (DriverModelObjectAttribute)Attribute.GetCustomAttribute(type, typeof(DriverModelObjectAttribute), false);
                    if (attribute != null && attribute.ObjectType == DriverModelObjectType.Module && !classes.ContainsKey(attribute.Name))
                    {
                        classes.Add(attribute.Name, type);
                    }
                }
            }
            return classes;
        });

        internal static string ToModuleClassName(IMachineObjectData machineObject, bool fullName)
        {
            if (machineObject == null) throw new ArgumentNullException("machineObject");
            return ToModuleClassName(machineObject.DescriptionName, fullName);
        }
    }
}
