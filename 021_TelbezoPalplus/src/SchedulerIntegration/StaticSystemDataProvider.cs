/*
 * Implements IStaticSystemDataProvider by forwarding every call to the IMachineDataService given
 * to the constructor, so each lookup answers with whatever that service returns at call time. Only
 * GetMachineObjectByName changes a result, narrowing the service's sequence to its first element.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Scheduler.Remote;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerIntegration
{
    /// <summary>
    /// Provides default implementation for the IStaticSystemDataProvider that grabs values from a IMachineDataService implementation.
    /// </summary>
    public class StaticSystemDataProvider : IStaticSystemDataProvider
    {
        /// <summary>
        /// Set once in the constructor and used by every lookup.
        /// </summary>
        private readonly IMachineDataService _dataService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataService">Instance for data service implementation</param>
        public StaticSystemDataProvider(IMachineDataService dataService)
        {
            _dataService = dataService;
        }

        /// <summary>
        /// The service's sequence is passed through unchanged.
        /// </summary>
        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
        {
            return _dataService.GetCapabilityDescriptions();
        }

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
        {
            return _dataService.GetMachineObjectDescriptions();
        }

        /// <summary>
        /// Name-based lookups pass the name straight through, so what an unknown name yields
        /// depends on the service.
        /// </summary>
        public ICapabilityDescriptionData GetCapabilityDescription(string capabilityName)
        {
            return _dataService.GetCapabilityDescription(capabilityName);
        }

        public IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName)
        {
            return _dataService.GetMachineObjectDescription(descriptionName);
        }

        /// <summary>
        /// This overload does not pass includeUnavailable; the two-argument overload below does.
        /// </summary>
        public IActivityDescriptionData GetActivityDescription(string activityName)
        {
            return _dataService.GetActivityDescription(activityName);
        }

        /// <summary>
        /// Provides a description of a specified activity.
        /// </summary>
        /// <param name="activityName">The activity name.</param>
        /// <param name="includeUnavailable">Passed on to the data service.</param>
        /// <returns>IActivityDescriptionData</returns>
        public IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable)
        {
            return _dataService.GetActivityDescription(activityName, includeUnavailable);
        }

        public IMachineObjectData GetMachineObjectByName(string name)
        {
            // The service can return several objects for one name. Only the first is kept, and an
            // empty result gives null.
            return _dataService.GetMachineObjectByName(name).FirstOrDefault();
        }

        public IMachineObjectData GetMachineObject(Telbezo.Palplus.Base.MachineObjectReference machineObjectReference)
        {
            return _dataService.GetMachineObject(machineObjectReference);
        }
    }
}
