namespace Telbezo.Palplus.PalPlusApi
{
   using System.Collections.Generic;

   using Telbezo.Palplus.Base;

   /// <summary>
   /// Machine configuration object
   /// </summary>
   public interface IMachineObjectDescriptionDataService
   {
      /// <summary>
      /// Gets the machine object descriptions.
      /// </summary>
      IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions();

      /// <summary>
      /// Gets the machine object descriptions implementing a given capability.
      /// </summary>
      IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptionsByCapability(string capability);

      /// <summary>
      /// Gets the supported machine object children.
      /// </summary>
      IEnumerable<IMachineObjectDescriptionData> GetSupportedMachineObjectChildren(MachineObjectReference reference);
      
      /// <summary>
      /// Gets the machine object description with the given device description name.
      /// </summary>
      /// <param name="descriptionName">Name of the machine object description.</param>
      IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName);

   }
}
