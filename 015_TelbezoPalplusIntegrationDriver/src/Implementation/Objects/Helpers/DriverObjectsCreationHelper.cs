/*
 * Loads a PalPlus configuration file into a simulated offline machine service and builds driver
 * definitions from it. It then offers formatting helpers that turn those definitions into C#
 * source fragments: class names, parameter lists, type names, help lines and capability interface
 * lists. All query methods read the DefinitionsManager that the constructor fills once, so the
 * constructor must complete before anything else is used. Type names are resolved in a fixed
 * order: vector and cuboid types first, then parameters that have a unit become "Quantity", then
 * primitive keywords, with the CLR type name as the fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;


namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Helpers
{
    public class DriverObjectsCreationHelper
    {
        /// <summary>
        /// This factory holds the simulated offline machine services that the configuration is read
        /// into.
        /// </summary>
        private IServiceFactory machineServiceFactory;
        /// <summary>
        /// The definitions are built once in the constructor and serve every Get* query.
        /// </summary>
        internal DefinitionsManager definitionManager;

        public DriverObjectsCreationHelper(string configPath)
            : this(configPath, true)
        {
        }

        /// <summary>
        /// Throws FileNotFoundException, with the path as its message, when the file is missing.
        /// The configuration must be read into the offline service before DefinitionsManager is
        /// created and initialised, because the definitions are taken from that service's data.
        /// doFilter is passed on to DefinitionsManager unchanged.
        /// </summary>
        public DriverObjectsCreationHelper(string configPath, bool doFilter)
        {
            if (!File.Exists(configPath))
            {
                throw new FileNotFoundException(configPath);
            }

            this.ConfigPath = configPath;

            var dataProvider = new FilePalPlusDataProvider(this.ConfigPath);
            this.machineServiceFactory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            var offlineService = this.machineServiceFactory.GetService<IMachineOfflineService>();
            offlineService.ReadConfiguration(dataProvider);

            this.definitionManager = new DefinitionsManager(this.machineServiceFactory.GetService<IMachineDataService>(), doFilter);
            this.definitionManager.InitializeDefinitions();
        }

        public string ConfigPath { get; private set; }

        public string ToClassName(string name)
        {
            // Delegates to DefinitionsManager.ToModuleClassName with false as its second argument.
            return DefinitionsManager.ToModuleClassName(name, false);
        }


        /// <summary>
        /// Only the first character is upper-cased: "speed" becomes "Speed". An empty string
        /// throws, because Substring(0, 1) needs at least one character.
        /// </summary>
        public string ToCamelCase(string name)
        {
            return name.Substring(0, 1).ToUpper() + name.Substring(1);
        }

        /// <summary>
        /// Each parameter becomes a " ///Name" line, with "*" appended for mandatory ones, and
        /// lines are separated by "," plus a newline. For mandatory a and optional b the result is
        /// " ///a*," then a newline and " ///b". An empty container yields just " ///".
        /// </summary>
        public string ToHelpText(IParameterDefinitionContainer activityData)
        {
            var buffer = new StringBuilder();
            // Materialising the list lets Count tell which entry is last, so no separator follows
            // it.
            var descriptions = activityData.ToList();
	        if (descriptions.Count == 0)
	        {
	            return " ///";
	        }

            var counter = 0;
            foreach (var desc in descriptions)
            {
                counter++;
                buffer.AppendFormat(" ///{0}{1}", desc.Name, desc.IsMandatory ? "*" : "");
                if (counter < descriptions.Count)
                {
                    buffer.AppendLine(",");
                }
            }
            return buffer.ToString();
        }

        /// <summary>
        /// When mandatoryLoop is 0 only mandatory parameters are emitted; any other value emits all
        /// of them. For a mandatory int speed and an optional string label, 0 gives "int? speed"
        /// and 1 gives "int? speed,string label". With no matching parameters the result is an
        /// empty string.
        /// </summary>
        public string ToParameterDeclaration(IParameterDefinitionContainer activityData, int mandatoryLoop)
        {
            var buffer = new StringBuilder();


            foreach (var parameter in activityData)
            {
                if (mandatoryLoop != 0 || parameter.IsMandatory)
                {
                    buffer.AppendFormat("{0} {1}", ToParameterTypeNullableName(parameter), parameter.Name);
                    buffer.Append(",");
                }
            }
            // Every entry is written with a trailing comma, and only the last one is trimmed off
            // here.
            return buffer.ToString().Trim().TrimEnd(',');
        }

        /// <summary>
        /// Maps CLR types to the C# keyword or driver type name used in generated code.
        /// MachineObjectReference becomes "IModuleReference" and Vector becomes "EuclideanVector".
        /// Any other type falls back to Type.Name, which carries no namespace.
        /// </summary>
        public string ToParameterFunctionTypeName(Type type)
        {
            if (type == typeof(double))
            {
                return "double";
            }
            if (type == typeof(float))
            {
                return "float";
            }
            if (type == typeof(int))
            {
                return "int";
            }
            if (type == typeof(string))
            {
                return "string";
            }
            if (type == typeof(bool))
            {
                return "bool";
            }
            if (type == typeof(MachineObjectReference))
            {
                return "IModuleReference";
            }
            if (type == typeof(Vector))
            {
                return "EuclideanVector";
            }
            return type.Name;

        }

        /// <summary>
        /// The order of checks matters: a double that has a unit yields "Quantity", not "double".
        /// Vector and cuboid types win even over HasUnit.
        /// </summary>
        public string ToParameterTypeName(IParameterDefinition description)
        {
            if (description.ValueType == typeof(Vector) || description.ValueType == typeof(EuclideanVector))
            {
                return "EuclideanVector";
            }
            if (description.ValueType == typeof(Cuboid) || description.ValueType == typeof(EuclideanCuboid))
            {
                return "EuclideanCuboid";
            }
            if (description.HasUnit)
            {
                return "Quantity";
            }
            return ToParameterFunctionTypeName(description.ValueType);
        }

        /// <summary>
        /// Returns the lower-cased enum name of the container's visibility, or an empty string when
        /// the container is not a DriverParameterDefinitionContainer.
        /// </summary>
        public string GetVisabilityLevel(IParameterDefinitionContainer description)
        {
            var d = description as DriverParameterDefinitionContainer;
            if (d == null)
            {
                return string.Empty;
            }
            return d.Visability.ToString().ToLower();
        }

        /// <summary>
        /// Returns the lower-cased visibility name, or an empty string when the definition is not a
        /// DriverParameterDefinition.
        /// </summary>
        public string GetVisabilityLevel(IParameterDefinition description)
        {
            var d = description as DriverParameterDefinition;
            if (d == null)
            {
                return string.Empty;
            }
            return d.Visability.ToString().ToLower();
        }

        /// <summary>
        /// Any other IParameterDefinition implementation yields false, whatever level is asked for.
        /// </summary>
        public bool IsVisabilityLevel(IParameterDefinition description, VisibilityLevels visibilityLevel)
        {
            var d = description as DriverParameterDefinition;
            if (d == null)
            {
                return false;
            }
            return d.Visability == visibilityLevel;
        }

        /// <summary>
        /// Any other IParameterDefinitionContainer implementation yields false, whatever level is
        /// asked for.
        /// </summary>
        public bool IsVisabilityLevel(IParameterDefinitionContainer description, VisibilityLevels visibilityLevel)
        {
            var d = description as DriverParameterDefinitionContainer;
            if (d == null)
            {
                return false;
            }
            return d.Visability == visibilityLevel;
        }

        /// <summary>
        /// Makes an identifier-like string. If the whole input parses as an int, the result is the
        /// prefix plus the number, and the prefix defaults to "N_": "42" becomes "N_42". Otherwise
        /// a leading digit gets a "_" prefix, letters and digits are kept, whitespace and
        /// punctuation become "_", other characters are dropped, and trailing underscores are
        /// trimmed. So "Max speed (mm/s)" becomes "Max_speed__mm_s", and an empty string becomes
        /// "".
        /// </summary>
        public static string ToCSharpLegitimString(string anystring, string numberPreFix)
        {
            int value;
            if (int.TryParse(anystring, out value))
            {
                if (string.IsNullOrEmpty(numberPreFix))
                {
                    numberPreFix = "N_";
                }
                anystring = string.Format("{0}{1}", numberPreFix, value);
                return anystring;

            }


            var legitimName = new StringBuilder();
            if (Char.IsDigit(anystring.FirstOrDefault()))
            {
                legitimName.Append("_");
            }

            foreach (char c in anystring)
            {
                if (Char.IsLetterOrDigit(c))
                {
                    legitimName.Append(c);
                }
                else
                {
                    if (Char.IsWhiteSpace(c) || Char.IsPunctuation(c))
                    {
                        legitimName.Append('_');
                    }
                }
            }
            return legitimName.ToString().TrimEnd('_');
        }

        /// <summary>
        /// Same order of checks as ToParameterTypeName, except that any value type that falls
        /// through also gets "?". Thus int becomes "int?", bool becomes "bool?", and string stays
        /// "string". Vector, cuboid and Quantity results never get "?", because they return
        /// earlier.
        /// </summary>
        public string ToParameterTypeNullableName(IParameterDefinition description)
        {
            if (description.ValueType == typeof(EuclideanVector) || description.ValueType == typeof(Vector))
            {
                return "EuclideanVector";
            }
            if (description.ValueType == typeof(EuclideanCuboid) || description.ValueType == typeof(Cuboid))
            {
                return "EuclideanCuboid";
            }
            if (description.HasUnit)
            {
                return "Quantity";
            }
            var baseType = ToParameterFunctionTypeName(description.ValueType);
            if (description.ValueType.IsValueType)
            {
                return baseType + "?";
            }
            return baseType;

        }


        /// <summary>
        /// OfType filters lazily, so the manager's collection is read only when the caller
        /// enumerates.
        /// </summary>
        public IEnumerable<IParameterDefinitionContainer> GetMachineObjectDescriptions()
        {
            return this.definitionManager.Modules.OfType<IParameterDefinitionContainer>();
        }

        public IEnumerable<IParameterDefinitionContainer> GetActivityDescriptions()
        {
            return this.definitionManager.Activities.OfType<IParameterDefinitionContainer>();
        }

        public IEnumerable<IDriverCapabilityDefinition> GetCapabilityDescriptions()
        {
            return this.definitionManager.Capabilities.OfType<IDriverCapabilityDefinition>();
        }

        public IEnumerable<IParameterDefinition> GetNoneInheritedCapabilityParameters(IParameterDefinitionContainer capability)
        {
            // Throws InvalidCastException for any capability that is not a
            // DriverCapabilityDefinition.
            return ((DriverCapabilityDefinition)capability).GetNoneInheritedParameters();
        }

        /// <summary>
        /// Every capability is preceded by a comma, so capabilities A and B give ",A,B" and none
        /// gives "". The result is meant to be appended after an existing base list.
        /// </summary>
        public string GetCapabilityInterfacesFor(IParameterDefinitionContainer obj)
        {
            var builder = new StringBuilder();
            foreach (var cap in ((DriverParameterDefinitionContainer)obj).DisinctInheritedCapabilities)
            {
                builder.Append(',');
                builder.Append(cap);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Lists all capability names sorted by Name, each preceded by a comma, in the same form as
        /// GetCapabilityInterfacesFor.
        /// </summary>
        public string GetCapabilityInterfacesForMasterCapability()
        {
            var builder = new StringBuilder();
            foreach (var cap in this.GetCapabilityDescriptions().Distinct().OrderBy(f=>f.Name))
            {
                builder.Append(',');
                builder.Append(cap.Name);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Records the first parameter seen under a name and its value type, and Count is
        /// incremented for each later occurrence of that name.
        /// </summary>
        private class CapCounter
        {
            public int Count;
            public Type Type;
            public IParameterDefinition Parameter;

            public CapCounter(IParameterDefinition type)
            {
                Parameter = type;
                Type = type.ValueType;
            }
        }

        /// <summary>
        /// Merges parameters across all capabilities by name and keeps the first definition seen
        /// for each name. A later parameter whose ValueType differs from that first one adds its
        /// capability to expliciteTypes. A capability can be added more than once if several of its
        /// parameters conflict. Example: A has speed:double and B has speed:int, so the result
        /// holds A's speed and expliciteTypes holds [B].
        /// </summary>
        public IEnumerable<IParameterDefinition> GetMasterCapabilityParameters(out IEnumerable<IParameterDefinitionContainer> expliciteTypes)
        {
            var result = new Dictionary<string, CapCounter>();
            var explicite = new List<IParameterDefinitionContainer>();
            // This method is not an iterator, so the loop runs before it returns and
            // expliciteTypes is complete by then.
            expliciteTypes = explicite;
            foreach (var cap in this.GetCapabilityDescriptions())
            {
                foreach (var param in cap)
                {
                    var paramName = param.Name;
                    var paramType = param.ValueType;
                    CapCounter value;
                    if (!result.TryGetValue(paramName, out value))
                    {
                        result[paramName] = new CapCounter(param);
                    }
                    else
                    {
                        value.Count++;
                        if (value.Type != paramType)
                        {
                            explicite.Add(cap);
                        }
                    }
                }
            }
            // The order follows the dictionary's enumeration, which Dictionary does not guarantee.
            return result.Select(f => f.Value.Parameter);
        }
    }
}
