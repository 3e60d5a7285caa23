using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.PalPlusApi.Serialization;

namespace Telbezo.Palplus.Integration.Driver.DataExchange
{
    /// <summary>
    /// Base of the data packages exchanged between a driver and its clients (controls, client
    /// drivers, method transfers). A package travels as the XML of its data members, written
    /// with the type names, so the receiver gets the same derived package back.
    /// </summary>
    [DataContract]
    public abstract class ExchangeDataPackage
    {
        /// <summary>
        /// The state of the exchange this package belongs to.
        /// </summary>
        public ExchangeMode ExchangeState
        {
            get { return ExchangeStateInternal; }
        }

        [DataMember]
        internal ExchangeMode ExchangeStateInternal { get; set; }

        /// <summary>
        /// The binary representation of the package: the configuration it carries (the machine
        /// data of its offline control configuration), as a configuration is written.
        /// </summary>
        public byte[] ToByteArray()
        {
            return ((OfflineControlConfiguration)((UserControlDataPacket)this).Configuration).MachineData;
        }

        /// <summary>
        /// Creates a package from its binary representation (a configuration as it is written):
        /// the client configuration package of that configuration.
        /// </summary>
        public static ExchangeDataPackage FromByteArray(byte[] byteArray)
        {
            return new UserControlDataPacket(new ClientConfiguration { MachineData = byteArray });
        }

        /// <summary>
        /// Creates a package from the xml contained in the given stream.
        /// </summary>
        public static ExchangeDataPackage FromXml(Stream aStream)
        {
            return (ExchangeDataPackage)new PalPlusDataContractSerializer().ReadObject(aStream);
        }

        /// <summary>
        /// Creates a package from an xml file.
        /// </summary>
        public static ExchangeDataPackage FromXml(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return FromXml(stream);
            }
        }

        /// <summary>
        /// Creates a package from the xml contained in the given document.
        /// </summary>
        public static ExchangeDataPackage FromXml(XmlDocument xmlDocument)
        {
            using (var stream = new MemoryStream())
            {
                xmlDocument.Save(stream);
                stream.Position = 0;
                return FromXml(stream);
            }
        }
    }
}
