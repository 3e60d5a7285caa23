namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Messaging;
   
   /// <summary>
   /// Gives users System information
   /// </summary>
   public interface ISystemInformation
   {
      /// <summary>
      /// Gets the name of the system.
      /// </summary>
      /// <value>The name of the system</value>
      String Name { get; }

      /// <summary>
      /// Gets the product id of the system.
      /// </summary>
      /// <value>The product ID.</value>
      String ProductId { get; }

      /// <summary>
      /// Gets the serial number of the system.
      /// </summary>
      /// <value>The serial number.</value>
      String SerialNumber { get; }

      /// <summary>
      /// Gets the software version.
      /// </summary>
      /// <value>The software version in the format A.B.C.D</value>
      Version SoftwareVersion { get; }

      /// <summary>
      /// Gets the product version as a free-form string. Unlike SoftwareVersion, it is not a
      /// Version value.
      /// </summary>
      String ProductVersion { get; }

      /// <summary>
      /// Gets the protocol version.
      /// </summary>
      /// <value>The protocol version.</value>
      Version ProtocolVersion { get; }

      /// <summary>
      /// Gets the subversion revision number the cte5 system was built.
      /// </summary>
      String ChangeSet { get; }

      /// <summary>
      /// Gets the edition.
      /// </summary>
      /// <value>The edition.</value>
      string Edition { get; }

      /// <summary>
      /// Gets the encryption.
      /// </summary>
      /// <value>The encryption.</value>
      string Encryption { get; }
   }
}
