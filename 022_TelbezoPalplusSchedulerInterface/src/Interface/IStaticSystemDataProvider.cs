using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// <para>Interface to access capability and activity descriptions to validate, parse and execute sample script. </para>
    /// <para><b>DO NOT IMPLEMENT THIS INTERFACE</b></para>
    /// </summary>
    public interface IStaticSystemDataProvider
    {
        /// <summary>
        /// Gets all the currently known capability descriptions.
        /// </summary>
        /// <returns>
        ///  Non case sensitive list of capability descriptions.
        /// </returns>
        IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions();

        /// <summary>
        /// Gets all the currently known machine object descriptions.
        /// </summary>
        /// <returns>
        /// Non case sensitive list of capability descriptions.
        /// </returns>
        IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions();

        /// <summary>
        /// Gets a specific capability description by name.
        /// </summary>
        /// <param name="capabilityName">The case insensitive name of the requested capability as defined by the TELBEZO Script Language Specification.</param>
        /// <returns>
        /// The capability description object for the requested capability; null if such a 
        /// description was not found.
        /// </returns>
        ICapabilityDescriptionData GetCapabilityDescription(string capabilityName);

        /// <summary>
        /// Gets a specific machine object description by name.
        /// </summary>
        /// <param name="descriptionName">The name of the machine object description, typically the name of the type of
        /// machine object requested.</param>
        /// <returns>
        /// The machine object description object for the requested machine object; null if such a
        /// description was not found.
        /// </returns>
        IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName);

        /// <summary>
        /// Gets a specific activity description by name.
        /// </summary>
        /// <param name="activityName">Name of the activity description object to fetch.</param>
        /// <returns>
        /// The activity description object for the requested activity; null if such a description was not found.
        /// </returns>
        IActivityDescriptionData GetActivityDescription(string activityName);

        /// <summary>
        /// Gets a specific activity description by name for sample building.
        /// </summary>
        /// <param name="activityName">Name of the activity description object to fetch.</param>
        /// <param name="includeUnavailable">if true, the activity is returned, even though it's currently not available.</param>
        /// <returns>
        /// The activity description object for the requested activity; null if such a description was not found.
        /// </returns>
        IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable);

        /// <summary>
        /// Gets a machine object given by name.
        /// If more than one machine object with the same name exist,
        /// the returned machine object is unspecified.
        /// </summary>
        /// <param name="name">Name of the machine object to return.</param>
        /// <returns>
        /// An IMachineObjectData instance describing a physical object component. Returns null if there
        /// is no such machine object.
        /// </returns>
        IMachineObjectData GetMachineObjectByName(string name);

        /// <summary>
        /// Gets all machine object data currently registered for a certain type of machine object.
        /// </summary>
        /// <param name="machineObjectReference">Reference to machine object whose machine
        /// object data are requested.</param>
        /// <returns>
        /// All machine object data known for the provided machine object.
        /// </returns>
        IMachineObjectData GetMachineObject(MachineObjectReference machineObjectReference);
    }
}
