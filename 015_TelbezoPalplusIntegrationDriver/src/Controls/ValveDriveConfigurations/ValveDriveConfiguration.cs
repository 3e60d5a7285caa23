using System.Collections.Generic;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Driver.Controls.ValveDriveConfigurations
{
    /// <summary>
    /// Provides the valve drives and their tubing (connection) configuration files to the valve
    /// drive control, and takes back the files the user changed or removed.
    /// </summary>
    [DataContract]
    public sealed class ValveDriveConfiguration : OfflineControlConfiguration
    {
        /// <summary>
        /// Required for serialization.
        /// </summary>
        internal ValveDriveConfiguration()
        {
            UpdatedConfigurationFilenames = new List<string>();
            RemovedConfigurationFilenames = new List<string>();
        }

        /// <summary>
        /// A configuration for the given connection configurations; their files are not loaded.
        /// </summary>
        internal ValveDriveConfiguration(List<string> configurations)
            : this()
        {
            ValveDriveConnectionConfigurations = configurations;
        }

        /// <summary>
        /// The connection configurations the client asked for.
        /// </summary>
        [DataMember]
        public List<string> ValveDriveConnectionConfigurations { get; set; }

        /// <summary>
        /// The names of the configuration files stored on the instrument.
        /// </summary>
        [DataMember]
        public List<string> ValveDriveConfigurationFilenames { get; set; }

        /// <summary>
        /// The contents of the configuration files.
        /// </summary>
        [DataMember]
        public List<ConfigurationDataObject> ValveDriveConnectionConfigurationDatas { get; set; }

        /// <summary>
        /// Files changed by the user, to be written to the instrument.
        /// </summary>
        [DataMember]
        public List<string> UpdatedConfigurationFilenames { get; set; }

        /// <summary>
        /// Files removed by the user, to be deleted on the instrument.
        /// </summary>
        [DataMember]
        public List<string> RemovedConfigurationFilenames { get; set; }

        public override void ValidateParameters()
        {
        }

        public override IEnumerable<string> RequiredParameterNames
        {
            get { yield break; }
        }

        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            get { yield break; }
        }
    }
}
