/*
 * Supplies the activity-specific hooks for the generic capability-and-filter definition manager.
 * It enumerates activity descriptions from the machine data service and skips any that carry the
 * "IInternal" or "IUtilityActivity" capability. For each remaining activity it extracts the
 * capabilities, visibility, namespace and parameter descriptions that the base class asks for.
 * Every hook casts the container it receives to an activity description type, so it works only
 * with containers produced by ProvideDescriptionContainers.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    internal class DefinitionActivityManager : DefinitionManagerCapabilityAndFilterBase<DriverActivityDefinition>
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(DefinitionActivityManager).FullName);

        internal DefinitionActivityManager(IMachineDataService machineDataService,
                                           DefinitionCapabilityManager capabilityManager, bool applyVisabilityFilter)
            : base(machineDataService, capabilityManager, applyVisabilityFilter)
        {
        }
        protected override IEnumerable<string> ProvideCapabilities(IParameterDescriptionContainer container)
        {
            return ((IActivityDescriptionData)container).Capabilities;
        }

        protected override IEnumerable<IParameterDescriptionContainer> ProvideDescriptionContainers()
        {
            // This is an iterator, so the filtering runs lazily, one description at a time, as the
            // base class enumerates the result.
            foreach (var activity in this.machineDataService.GetActivityDescriptions(true))
            {
                // An activity is yielded only when it has neither capability; having either one is
                // enough to exclude it.
                if (!activity.HasCapability("IInternal") && !activity.HasCapability("IUtilityActivity"))
                {
                    yield return activity;
                }
            }
        }

        protected override DriverActivityDefinition CreateDefinition(IParameterDescriptionContainer descriptionContainer)
        {
            var activity = (IActivityDescriptionData) descriptionContainer;
            // The base class builds the common definition first, and the activity-only flag is
            // then set on that object.
            var result =  base.CreateDefinition(descriptionContainer);
            result.CanRunOnNoHeadContext = activity.HasCharacteristic(ActivityCharacteristics.CALLABLE_WITHOUT_ACTIVE_DEVICE);
            return result;
        }

        protected override VisibilityLevels GetContainerVisability(IParameterDescriptionContainer container)
        {
            return ((IActivityDescriptionData)container).Visibility;
        }

        protected override string GetContainerNamespace(IParameterDescriptionContainer container)
        {
            // This casts to the concrete ActivityDescriptionData class, not to the interface. A
            // null namespace is turned into an empty string, so callers never receive null.
            return ((ActivityDescriptionData) container).Namespace ?? string.Empty;
        }

        protected override IEnumerable<IParameterDescription> ProvideParameters(
            IParameterDescriptionContainer container)
        {
            // The container is cast to the activity interface and back to the container interface
            // before ParameterDescriptions is read.
            return ((IParameterDescriptionContainer)(IActivityDescriptionData)container).ParameterDescriptions;
        }

        protected override VisibilityLevels GetParameterVisability(IParameterDescription parameter)
        {
            return parameter.Visibility;
        }


    }
}
