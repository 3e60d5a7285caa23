namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;

   using Telbezo.Palplus.Base;

   /// <summary>
   /// This interface provides read only access to the configuration
   /// of a machine object description.
   /// Use this data to setup parameter configurations of a machine object.
   /// </summary>
   public interface IMachineObjectDescriptionData : IDescriptionData, ICloneable
   {
      /// <summary>
      /// Gets the name of the machine object.
      /// </summary>
      string Name { get; }

      /// <summary>
      /// Returns true if the object supports the machine capability with the
      /// specified name.
      /// </summary>
      bool HasCapability(string name);

      /// <summary>
      /// Gets the capabilities.
      /// Each machine objects is described by capabilities. The machine object provides
      /// any functionality of the capabilities it implements.
      /// </summary>
      IEnumerable<string> Capabilities { get; }
      
      /// <summary>
      /// The minimum access role required to be able to see a machine object.
      /// </summary>
      AccessLevels AccessLevel { get; }

      /// <summary>
      /// Specifies whether a machine object is visible by default or not.
      /// Default is "always" for all machine objects.
      /// </summary>
      VisibilityLevels Visibility { get; }

      /// <summary>
      /// Gets an icon that describes the object.
      /// </summary>
      string IconCustomName { get; }

      /// <summary>
      /// Creates an updated instance of this machine object.
      /// </summary>
      /// <param name="reference">reference of the machine object to create</param>
      /// <returns>an updated instance of machine object</returns>
      IMachineObjectData CreateUpdateObject(MachineObjectReference reference);

      /// <summary>
      /// Determines if this machine object description has at least the given value as permission
      /// </summary>
      bool HasPermission(AccessLevels userRole);

      /// <summary>
      /// Returns the category as specified in the descriptors.
      /// </summary>
      string Category { get; }

   }
}
