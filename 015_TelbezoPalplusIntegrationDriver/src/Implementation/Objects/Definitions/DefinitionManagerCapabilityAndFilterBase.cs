/*
 * Turns the descriptions reported by the machine data service into driver definitions, with one
 * manager per kind of description. The base class owns the flow. Initialize asks the subclass for
 * description containers, and CreateDefinition builds a definition from each one with its
 * parameters, capabilities, namespace and visibility; the results are stored by name. When the
 * visibility filter is on, non-public parameters are dropped while building and non-public
 * definitions are hidden from the client lookups. DefinitionCapabilityManager builds capability
 * definitions without a capability manager. DefinitionModuleManager is given one so its modules
 * can expand inherited capabilities, so the capability manager must be initialized before those
 * are enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// Builds and holds the driver definitions of one kind of PalPlus description (modules,
    /// activities or capabilities). With the visibility filter, only public descriptions and
    /// parameters are client definitions.
    /// </summary>
    internal abstract class DefinitionManagerCapabilityAndFilterBase<T> : IEnumerable<T>
        where T : DriverParameterDefinitionContainer, new()
    {
        /// <summary>
        /// The constructor rejects null, so subclasses can use the service without checking it.
        /// </summary>
        protected readonly IMachineDataService machineDataService;
        /// <summary>
        /// Handed to every created definition so it can expand inherited capabilities; null for the
        /// capability manager itself.
        /// </summary>
        protected readonly DefinitionCapabilityManager capabilityManager;
        protected readonly bool applyVisabilityFilter;

        /// <summary>
        /// Keyed by definition name and replaced as a whole by Initialize, never edited in place.
        /// </summary>
        private Dictionary<string, T> definitions = new Dictionary<string, T>();

        protected DefinitionManagerCapabilityAndFilterBase(IMachineDataService machineDataService,
            DefinitionCapabilityManager capabilityManager, bool applyVisabilityFilter)
        {
            if (machineDataService == null) throw new ArgumentNullException("machineDataService");
            this.machineDataService = machineDataService;
            this.capabilityManager = capabilityManager;
            this.applyVisabilityFilter = applyVisabilityFilter;
        }

        internal bool IsInitialized { get; private set; }

        /// <summary>
        /// Reads the descriptions from the machine data service and builds the definitions anew.
        /// </summary>
        internal void Initialize()
        {
            // Building into a new dictionary means that if a container or CreateDefinition throws,
            // the previous definitions and IsInitialized stay as they were; a repeated Initialize
            // also drops definitions that are no longer reported.
            var newDefinitions = new Dictionary<string, T>();
            foreach (var container in ProvideDescriptionContainers())
            {
                var definition = CreateDefinition(container);
                // Null definitions are skipped, and for a repeated name the first container wins,
                // so two descriptions named "Axis" leave only the first.
                if (definition != null && !newDefinitions.ContainsKey(definition.Name))
                {
                    newDefinitions[definition.Name] = definition;
                }
            }
            definitions = newDefinitions;
            IsInitialized = true;
        }

        /// <summary>
        /// All definitions.
        /// </summary>
        internal IEnumerable<T> Definitions
        {
            // Returns a list snapshot, so a later Initialize does not affect a caller that is
            // still enumerating it.
            get { return definitions.Values.ToList(); }
        }

        /// <summary>
        /// The definitions offered to driver clients.
        /// </summary>
        internal IEnumerable<T> ClientDefinitions
        {
            // With the filter off, every definition counts as a client definition.
            get { return definitions.Values.Where(IsClientDefinition).ToList(); }
        }

        /// <summary>
        /// The definition of the given name; null when there is none.
        /// </summary>
        internal T GetDefinition(string name)
        {
            T definition;
            // The null check is needed because Dictionary throws on a null key; a null name simply
            // yields null.
            if (name != null && definitions.TryGetValue(name, out definition))
            {
                return definition;
            }
            return null;
        }

        /// <summary>
        /// The definition of the given name if it is offered to driver clients; else null.
        /// </summary>
        internal T GetClientDefinition(string name)
        {
            var definition = GetDefinition(name);
            return definition != null && IsClientDefinition(definition) ? definition : null;
        }

        private bool IsClientDefinition(T definition)
        {
            return !applyVisabilityFilter || definition.Visability == VisibilityLevels.Public;
        }

        protected virtual T CreateDefinition(IParameterDescriptionContainer descriptionContainer)
        {
            var parameterDefinitions = new List<DriverParameterDefinition>();
            foreach (var parameter in ProvideParameters(descriptionContainer))
            {
                var visability = GetParameterVisability(parameter);
                // Filtered parameters never enter the definition, so even HasParameter reports
                // them missing. Without the filter, each parameter keeps its own visibility in its
                // DriverParameterDefinition.
                if (applyVisabilityFilter && visability != VisibilityLevels.Public)
                {
                    continue;
                }
                parameterDefinitions.Add(new DriverParameterDefinition(parameter, visability));
            }
            // T is created with its parameterless constructor and only then filled by Initialize,
            // which is why T is constrained to new().
            var definition = new T();
            definition.Initialize(descriptionContainer.DescriptionName, GetContainerNamespace(descriptionContainer),
                GetContainerVisability(descriptionContainer), parameterDefinitions, ProvideCapabilities(descriptionContainer), capabilityManager);
            return definition;
        }

        protected abstract IEnumerable<IParameterDescriptionContainer> ProvideDescriptionContainers();

        protected abstract IEnumerable<string> ProvideCapabilities(IParameterDescriptionContainer container);

        protected abstract VisibilityLevels GetContainerVisability(IParameterDescriptionContainer container);

        protected virtual string GetContainerNamespace(IParameterDescriptionContainer container)
        {
            return string.Empty;
        }

        protected virtual IEnumerable<IParameterDescription> ProvideParameters(IParameterDescriptionContainer container)
        {
            return container.ParameterDescriptions;
        }

        protected virtual VisibilityLevels GetParameterVisability(IParameterDescription parameter)
        {
            return parameter.Visibility;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the snapshot from Definitions, so every definition is listed, whether or
            // not it is a client definition.
            return Definitions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Builds the driver definitions of the PalPlus capabilities.
    /// </summary>
    internal class DefinitionCapabilityManager : DefinitionManagerCapabilityAndFilterBase<DriverCapabilityDefinition>
    {
        internal DefinitionCapabilityManager(IMachineDataService machineDataService, bool applyVisabilityFilter)
            : base(machineDataService, null, applyVisabilityFilter)
        {
        }

        protected override IEnumerable<IParameterDescriptionContainer> ProvideDescriptionContainers()
        {
            return this.machineDataService.GetCapabilityDescriptions();
        }

        protected override IEnumerable<string> ProvideCapabilities(IParameterDescriptionContainer container)
        {
            // Every container from GetCapabilityDescriptions must be an
            // ICapabilityDescriptionData, or this cast throws InvalidCastException.
            var capability = (ICapabilityDescriptionData)container;
            // The list starts with the capability's own name, followed by its inherited ones
            // without duplicates, and a null inherited list is tolerated; "Gripper" inheriting
            // ["Tool", "Tool"] gets ["Gripper", "Tool"].
            return new[] { capability.Name }.Concat(capability.InheritedCapabilities ?? Enumerable.Empty<string>()).Distinct();
        }

        /// <summary>
        /// Capabilities carry no visibility of their own; all are offered.
        /// </summary>
        protected override VisibilityLevels GetContainerVisability(IParameterDescriptionContainer container)
        {
            return VisibilityLevels.Public;
        }

        protected override DriverCapabilityDefinition CreateDefinition(IParameterDescriptionContainer descriptionContainer)
        {
            var definition = base.CreateDefinition(descriptionContainer);
            // Setting Manager lets DriverCapabilityDefinition look up the capabilities it inherits
            // when it decides which parameters are inherited.
            definition.Manager = this;
            return definition;
        }
    }

    /// <summary>
    /// Builds the driver definitions of the PalPlus machine object (module) descriptions.
    /// </summary>
    internal class DefinitionModuleManager : DefinitionManagerCapabilityAndFilterBase<DriverParameterDefinitionContainer>
    {
        internal DefinitionModuleManager(IMachineDataService machineDataService,
            DefinitionCapabilityManager capabilityManager, bool applyVisabilityFilter)
            : base(machineDataService, capabilityManager, applyVisabilityFilter)
        {
        }

        /// <summary>
        /// The definition of the driver object's type; null when there is none.
        /// </summary>
        internal DriverParameterDefinitionContainer GetDefinition(DriverObject driverObject)
        {
            // The object's TypeName is matched against the description names the definitions are
            // keyed by.
            return driverObject == null ? null : GetDefinition(driverObject.TypeName);
        }

        internal DriverParameterDefinitionContainer GetClientDefinition(DriverObject driverObject)
        {
            return driverObject == null ? null : GetClientDefinition(driverObject.TypeName);
        }

        protected override IEnumerable<IParameterDescriptionContainer> ProvideDescriptionContainers()
        {
            return this.machineDataService.GetMachineObjectDescriptions();
        }

        protected override IEnumerable<string> ProvideCapabilities(IParameterDescriptionContainer container)
        {
            // Module capabilities are passed on as reported; null or empty names are removed later
            // by DriverParameterDefinitionContainer.Initialize.
            return ((IMachineObjectDescriptionData)container).Capabilities;
        }

        protected override VisibilityLevels GetContainerVisability(IParameterDescriptionContainer container)
        {
            // Module visibility comes from the description itself, so the filter can hide whole
            // modules from clients.
            return ((IMachineObjectDescriptionData)container).Visibility;
        }
    }
}
