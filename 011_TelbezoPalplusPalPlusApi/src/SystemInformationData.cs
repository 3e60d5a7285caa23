/*
 * Holds a machine's identity and version details as values fixed at construction, taken either
 * from individual arguments or copied from any ISystemInformation.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   /// <summary>
   /// The name, product, serial number and version information of a machine.
   /// </summary>
   public class SystemInformationData : ISystemInformation
   {
      /// <summary>
      /// Stores the values as given, without checks; nulls are kept.
      /// </summary>
      public SystemInformationData(string name, string productId, string serialNumber, Version softwareVersion,
         string productVersion, Version protocolVersion, string changeSet, string edition, string encryption)
      {
         Name = name;
         ProductId = productId;
         SerialNumber = serialNumber;
         SoftwareVersion = softwareVersion;
         ProductVersion = productVersion;
         ProtocolVersion = protocolVersion;
         ChangeSet = changeSet;
         Edition = edition;
         Encryption = encryption;
      }

      /// <summary>
      /// Copies the information of another instance.
      /// </summary>
      public SystemInformationData(ISystemInformation other)
         : this(other.Name, other.ProductId, other.SerialNumber, other.SoftwareVersion, other.ProductVersion,
                other.ProtocolVersion, other.ChangeSet, other.Edition, other.Encryption)
      {
      }

      /// <summary>
      /// Setters are private, so an instance never changes after construction.
      /// </summary>
      public string Name { get; private set; }

      public string ProductId { get; private set; }

      public string SerialNumber { get; private set; }

      public Version SoftwareVersion { get; private set; }

      public string ProductVersion { get; private set; }

      public Version ProtocolVersion { get; private set; }

      public string ChangeSet { get; private set; }

      public string Edition { get; private set; }

      public string Encryption { get; private set; }

      public override string ToString()
      {
         // Uses four of the values: name M1, product version 2.1, serial 42 and version 1.0.0 give
         // "M1 2.1 S/N 42 (1.0.0)".
         return String.Format("{0} {1} S/N {2} ({3})", Name, ProductVersion, SerialNumber, SoftwareVersion);
      }
   }
}
