namespace Telbezo.Palplus.PalPlusApi
{
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// Read only access to the description of an activity: its parameters, outputs, capabilities
   /// and characteristics.
   /// </summary>
   public interface IActivityDescriptionData : IDescriptionData
   {
      /// <summary>
      /// Gets the name of the activity.
      /// </summary>
      string ActivityName { get; }

      /// <summary>
      /// Gets the descriptions of the output parameters (those written by the activity).
      /// </summary>
      IEnumerable<IParameterDescription> OutputParameterDescriptions { get; }

      /// <summary>
      /// Gets a value indicating whether the activity has output parameters.
      /// </summary>
      bool HasOutput { get; }

      /// <summary>
      /// Gets the capabilities of the activity.
      /// </summary>
      IEnumerable<string> Capabilities { get; }

      /// <summary>
      /// Returns true if the activity has the capability with the given name.
      /// </summary>
      bool HasCapability(string name);

      /// <summary>
      /// Gets the characteristics of the activity (see <see cref="ActivityCharacteristics"/>).
      /// </summary>
      IEnumerable<string> Characteristics { get; }

      /// <summary>
      /// Returns true if the activity has the given characteristic.
      /// </summary>
      bool HasCharacteristic(string characteristic);

      /// <summary>
      /// Gets the visibility of the activity.
      /// </summary>
      VisibilityLevels Visibility { get; }

      /// <summary>
      /// Gets a value indicating whether the activity is available on the machine.
      /// </summary>
      bool IsAvailable { get; }
   }
}
