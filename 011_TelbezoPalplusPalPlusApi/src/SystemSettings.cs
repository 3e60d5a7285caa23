/*
 * Groups the machine's device name, time zone and culture settings with its network settings,
 * which neither constructor leaves null.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System.Net;

   /// <summary>
   /// The system settings of the machine.
   /// </summary>
   public class SystemSettings
   {
      public SystemSettings()
      {
         Network = new NetworkSettings();
      }

      public SystemSettings(NetworkSettings network)
      {
         // A null argument gets default network settings, as the parameterless constructor does;
         // the Network setter still accepts null.
         Network = network ?? new NetworkSettings();
      }

      /// <summary>
      /// Gets or sets the network settings of the machine.
      /// </summary>
      public NetworkSettings Network { get; set; }
      public string DeviceName { get; set; }
      public string TimeZone { get; set; }
      public bool AutoDst { get; set; }
      public string Culture { get; set; }
      public string UICulture { get; set; }

      /// <summary>
      /// The network settings of the machine.
      /// </summary>
      public class NetworkSettings
      {
         public NetworkSettings()
         {
            // Addresses start as IPAddress.None rather than null, while DHCP and dynamic name
            // servers start off and the MAC address stays null.
            IPAddress = IPAddress.None;
            SubnetMask = IPAddress.None;
            DefaultGateway = IPAddress.None;
            NameServer1 = IPAddress.None;
            NameServer2 = IPAddress.None;
         }

         public IPAddress IPAddress { get; set; }

         public IPAddress SubnetMask { get; set; }

         public IPAddress DefaultGateway { get; set; }
         public bool UseDHCP { get; set; }
         public string MacAddress { get; set; }
         public IPAddress NameServer1 { get; set; }
         public IPAddress NameServer2 { get; set; }
         public bool UseDynamicNameservers { get; set; }
      }
   }
}
