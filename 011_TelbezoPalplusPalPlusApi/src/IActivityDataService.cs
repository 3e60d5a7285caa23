namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// Access to the activity descriptions of the machine.
   /// </summary>
   public interface IActivityDataService
   {
      /// <summary>
      /// Gets the descriptions of the activities available on the machine.
      /// </summary>
      IEnumerable<IActivityDescriptionData> GetActivityDescriptions();

      /// <summary>
      /// Gets the activity descriptions, with includeUnavailable also those of activities the
      /// machine cannot execute in its current configuration.
      /// </summary>
      IEnumerable<IActivityDescriptionData> GetActivityDescriptions(bool includeUnavailable);

      /// <summary>
      /// Gets the description of an available activity, null if there is none of that name.
      /// </summary>
      IActivityDescriptionData GetActivityDescription(string activityName);

      /// <summary>
      /// Gets the description of an activity, with includeUnavailable also if it is unavailable.
      /// </summary>
      IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable);

      /// <summary>
      /// Returns true if the activity of the given name is available.
      /// </summary>
      bool CheckActivityAvailability(string activityName);

      /// <summary>
      /// Gets the utility activities that can be executed on the given machine object.
      /// </summary>
      IEnumerable<IActivityDescriptionData> GetUtilityActivities(MachineObjectReference machineObjectReference);

      /// <summary>
      /// Gets the version of the activity descriptions.
      /// </summary>
      Version GetActivityDataVersion();
   }

   /// <summary>
   /// Access to the capability descriptions of the machine.
   /// </summary>
   public interface ICapabilityDataService
   {
      IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions();

      ICapabilityDescriptionData GetCapabilityDescription(string capabilityName);
   }
}
