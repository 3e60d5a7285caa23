/*
 * Holds one valve drive configuration file, its name and raw bytes, serializable as XML.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Xml.Schema;
   using System.Xml.Serialization;

   public interface IValveDriveConfigurationData : IXmlSerializable
   {
      String FileName { get; }

      Byte[] Data { get; }
   }
}
