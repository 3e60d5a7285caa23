/*
 * Holds the driver definition of one description: its parameters in their original order with a
 * lookup by name, and the capability names it declares. A definition manager creates it with the
 * parameterless constructor and then fills it once through Initialize. Type and capability
 * questions go through InheritedCapabilities, which expands each declared capability through the
 * capability manager at the time it is enumerated. DriverCapabilityDefinition adds questions about
 * inheritance between capabilities using the manager that created it, and DriverActivityDefinition
 * adds a flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// Driver definition of a PalPlus description (module, activity or capability): its
    /// parameters and capabilities.
    /// </summary>
    internal class DriverParameterDefinitionContainer : IParameterDefinitionContainer
    {
        /// <summary>
        /// parameterList keeps the order for enumeration and parameterMap serves lookups;
        /// Initialize keeps the two in step.
        /// </summary>
        private readonly List<DriverParameterDefinition> parameterList = new List<DriverParameterDefinition>();
        private readonly Dictionary<string, DriverParameterDefinition> parameterMap = new Dictionary<string, DriverParameterDefinition>();
        private List<string> capabilities = new List<string>();
        /// <summary>
        /// Null for capability definitions, because their manager is created without a capability
        /// manager, so their capabilities are not expanded further.
        /// </summary>
        private DefinitionCapabilityManager capabilityManager;

        /// <summary>
        /// Sets the content; called once by the definition manager that creates the definition.
        /// </summary>
        internal void Initialize(string name, string ns, VisibilityLevels visability, IEnumerable<DriverParameterDefinition> parameterDefinitions,
            IEnumerable<string> capabilityNames, DefinitionCapabilityManager capabilities)
        {
            Name = name;
            Namespace = ns ?? string.Empty;
            Visability = visability;
            foreach (var parameterDefinition in parameterDefinitions)
            {
                // A repeated parameter name keeps its first definition, and the later one is left
                // out of both the list and the map.
                if (parameterMap.ContainsKey(parameterDefinition.Name))
                {
                    continue;
                }
                parameterList.Add(parameterDefinition);
                parameterMap[parameterDefinition.Name] = parameterDefinition;
            }
            // Null or empty capability names are dropped, and a null sequence gives an empty list.
            this.capabilities = capabilityNames == null ? new List<string>() : capabilityNames.Where(c => !string.IsNullOrEmpty(c)).ToList();
            this.capabilityManager = capabilities;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The namespace of the PalPlus description; empty when it has none.
        /// </summary>
        internal string Namespace { get; private set; }

        internal VisibilityLevels Visability { get; private set; }

        public IParameterDefinition this[string parameterName]
        {
            get { return GetParameterDefinition(parameterName); }
        }

        public bool HasParameter(string parameterName)
        {
            // Null is answered with false because Dictionary rejects a null key.
            return parameterName != null && parameterMap.ContainsKey(parameterName);
        }

        public int ParameterCount
        {
            get { return parameterList.Count; }
        }

        /// <summary>
        /// The definition of the named parameter; null when there is none.
        /// </summary>
        public IParameterDefinition GetParameterDefinition(string parameterName)
        {
            DriverParameterDefinition parameterDefinition;
            if (parameterName != null && parameterMap.TryGetValue(parameterName, out parameterDefinition))
            {
                return parameterDefinition;
            }
            return null;
        }

        public bool IsType<T>() where T : IModule
        {
            var attribute = DriverModelObjectAttributeOf(typeof(T));
            if (attribute == null)
            {
                return false;
            }
            // Types marked as capabilities are checked only against capabilities. Other marked
            // types match by name or by capability, and an unmarked type never matches.
            if (attribute.ObjectType == DriverModelObjectType.Capability)
            {
                return HasCapability(attribute.Name);
            }
            return IsType(attribute.Name);
        }

        public bool IsType(string typeDescription)
        {
            // The name must match exactly: description "Axis" is of type "Axis" and of every
            // capability it has, but not of type "axis".
            return string.Equals(Name, typeDescription, StringComparison.InvariantCulture) || HasCapability(typeDescription);
        }

        public bool HasCapability(string capabilityName)
        {
            return capabilityName != null && InheritedCapabilities.Contains(capabilityName);
        }

        public bool HasCapability<T>() where T : ICapability
        {
            var attribute = DriverModelObjectAttributeOf(typeof(T));
            return attribute != null && HasCapability(attribute.Name);
        }

        /// <summary>
        /// The capabilities of the description with all the capabilities they inherit from.
        /// </summary>
        public IEnumerable<string> InheritedCapabilities
        {
            get
            {
                // Depth-first, so each declared capability comes before what its definition lists.
                // A module declaring ["Gripper"], whose definition lists ["Gripper", "Tool"],
                // yields Gripper, Gripper, Tool, so duplicates are possible. A capability unknown
                // to the manager yields only its own name.
                foreach (var capability in capabilities)
                {
                    yield return capability;
                    if (capabilityManager == null)
                    {
                        continue;
                    }
                    // Resolved at enumeration time, so the result depends on the definitions the
                    // capability manager holds at that moment.
                    var capabilityDefinition = capabilityManager.GetDefinition(capability);
                    if (capabilityDefinition == null)
                    {
                        continue;
                    }
                    foreach (var inherited in capabilityDefinition.InheritedCapabilities)
                    {
                        yield return inherited;
                    }
                }
            }
        }

        internal IEnumerable<string> DisinctInheritedCapabilities
        {
            // The same sequence with duplicates removed, keeping first occurrences.
            get { return InheritedCapabilities.Distinct(); }
        }

        public IEnumerator<IParameterDefinition> GetEnumerator()
        {
            // Parameters come out in the order they were added, each name once.
            return parameterList.Cast<IParameterDefinition>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return string.Format("[Definition: {0}, parameters={1}]", Name, ParameterCount);
        }

        private static DriverModelObjectAttribute DriverModelObjectAttributeOf(Type type)
        {
            var attributes = type.GetCustomAttributes(typeof(DriverModelObjectAttribute), true);
            // Attributes inherited from base types count because inherit is true; only the first
            // one found is used.
            return attributes.Length > 0 ? attributes[0] as DriverModelObjectAttribute : null;
        }
    }

    /// <summary>
    /// Driver definition of a PalPlus activity.
    /// </summary>
    internal class DriverActivityDefinition : DriverParameterDefinitionContainer, IActivityDefinition
    {
        public bool CanRunOnNoHeadContext { get; internal set; }
    }

    /// <summary>
    /// Driver definition of a PalPlus capability.
    /// </summary>
    internal class DriverCapabilityDefinition : DriverParameterDefinitionContainer, global::Telbezo.Palplus.Integration.Driver.Objects.Definitions.IDriverCapabilityDefinition
    {
        /// <summary>
        /// Set by DefinitionCapabilityManager when it creates the definition; while it is null,
        /// IsInheritedParameter returns false for every parameter.
        /// </summary>
        internal DefinitionCapabilityManager Manager { get; set; }

        /// <summary>
        /// The parameters no capability this one inherits from defines.
        /// </summary>
        public IEnumerable<IParameterDefinition> GetNoneInheritedParameters()
        {
            return this.Where(parameter => !IsInheritedParameter(parameter.Name));
        }

        public bool IsInheritedParameter(string parameterName)
        {
            if (Manager == null)
            {
                return false;
            }
            foreach (var capability in InheritedCapabilities)
            {
                // A capability's own name is in its inherited list, so skipping it keeps the
                // capability's own parameters from counting as inherited.
                if (capability == Name)
                {
                    continue;
                }
                var definition = Manager.GetDefinition(capability);
                if (definition != null && definition.HasParameter(parameterName))
                {
                    return true;
                }
            }
            return false;
        }

        public bool InheritsFrom(string capabilityName)
        {
            // The own name is excluded here although HasCapability would accept it: "Gripper"
            // listing ["Gripper", "Tool"] inherits from "Tool" but not from "Gripper", while
            // Implements accepts both.
            return capabilityName != Name && HasCapability(capabilityName);
        }

        public bool Implements(string capabilityName)
        {
            return capabilityName == Name || HasCapability(capabilityName);
        }
    }
}
