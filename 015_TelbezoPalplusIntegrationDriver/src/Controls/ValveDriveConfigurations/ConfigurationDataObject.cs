using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.ValveDriveConfigurations
{
    /// <summary>
    /// A named valve drive connection configuration file and its (ASCII) content.
    /// </summary>
    [DataContract]
    public class ConfigurationDataObject
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Configuration { get; set; }
    }
}
