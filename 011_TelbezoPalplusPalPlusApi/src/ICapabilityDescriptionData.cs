namespace Telbezo.Palplus.PalPlusApi
{
   using System.Collections.Generic;
   using System.Xml.Serialization;

   /// <summary>
   /// Contract for a capability description that can be written to and read from XML. Inheritance
   /// and implementation are looked up by capability name or by description, and a machine object
   /// description can be tested for whether it implements the capability.
   /// </summary>
   public interface ICapabilityDescriptionData : IDescriptionData, IXmlSerializable
   {
      /// <summary>
      ///    Gets the name of the machine object.
      /// </summary>
      string Name { get; }

      /// <summary>
      ///    Gets the inhertited capabilities.
      /// </summary>
      IEnumerable<string> InheritedCapabilities { get; }

      /// <summary>
      ///    Checks if this capability inherits another capability, identified by its name
      /// </summary>
      /// <param name="capabilityName">the name of the capability to look fr</param>
      /// <returns>true if this capability inherits the specified capability</returns>
      bool InheritsFrom(string capabilityName);

      /// <summary>
      ///    Checks if this capability inherits another capability.
      /// </summary>
      /// <param name="capabilityDescription">the capability to compare this with</param>
      /// <returns>true if this capability inherits from the capability passed along</returns>
      bool InheritsFrom(ICapabilityDescriptionData capabilityDescription);

      /// <summary>
      ///    Checks if this capability is implemented by a machine object description.
      /// </summary>
      /// <param name="machineObjectDescription">the machine object description to look for</param>
      /// <returns>true if this capability is implemented by the machine object description</returns>
      bool ImplementedBy(IMachineObjectDescriptionData machineObjectDescription);

      /// <summary>
      ///    Checks if this capability is implemented by another capability, identified by its name.
      /// </summary>
      /// <param name="capabilityName">the name of the capability to look for</param>
      /// <returns>true if this capability is implemented by the other capability</returns>
      bool Implements(string capabilityName);

      /// <summary>
      ///    Checks if this capability is implemented by another capability.
      /// </summary>
      /// <param name="capabilityDescription">the other capability to compare this instance to</param>
      /// <returns>true if this capability is implemented by the other capability</returns>
      bool Implements(ICapabilityDescriptionData capabilityDescription);
   }
}
