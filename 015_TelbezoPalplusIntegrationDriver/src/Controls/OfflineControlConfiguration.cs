using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.Integration.Controls;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// A control configuration that carries its own copy of the machine data (an offline
    /// configuration, gzip compressed), so the control works on it without a connection.
    /// </summary>
    [DataContract]
    public abstract class OfflineControlConfiguration : ControlConfiguration
    {
        internal OfflineControlConfiguration()
            : base(null)
        {
        }

        /// <summary>
        /// The machine data of the configuration, as written by <see cref="SaveMachineDataToArray"/>.
        /// </summary>
        [DataMember]
        internal byte[] MachineData { get; set; }

        /// <summary>
        /// Names of the parameters the caller has to supply.
        /// </summary>
        public abstract IEnumerable<string> RequiredParameterNames { get; }

        /// <summary>
        /// Machine objects the control needs besides the configuration.
        /// </summary>
        public abstract IEnumerable<MachineObjectReference> RequestMachineDataObjects { get; }

        /// <summary>
        /// Loads <see cref="MachineData"/> into a new offline machine, which becomes the
        /// <see cref="ControlConfiguration.DataService"/> of this configuration.
        /// </summary>
        protected internal override void InitializeMachineData()
        {
            var factory = PalPlusMachineServiceFactory.CreateOffline();
            var offlineService = factory.GetService<IMachineOfflineService>();
            offlineService.SynchronizedParameterFragment = ParameterFragment.All;
            LoadMachineData(offlineService);
            ServiceFactory = factory;
        }

        /// <summary>
        /// Writes the machine data (changed by the control) back into the result when it is
        /// retained; otherwise the result goes without machine data.
        /// </summary>
        public override UserControlDataPacket SaveResult(bool retainMachineData)
        {
            if (!retainMachineData)
            {
                MachineData = null;
            }
            else if (ServiceFactory != null)
            {
                MachineData = SaveMachineDataToArray(ServiceFactory.GetService<IMachineOfflineService>());
            }
            return base.SaveResult(retainMachineData);
        }

        /// <summary>
        /// A data source for the control: a simulated machine running on the machine data of this
        /// configuration (offline simulation).
        /// </summary>
        internal IControlDataSource GetControlOfflineDataSource()
        {
            var factory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            var offlineService = factory.GetService<IMachineOfflineService>();
            offlineService.SynchronizedParameterFragment = ParameterFragment.All;
            LoadMachineData(offlineService);
            return new ConfigurationOfflineDataSource(factory);
        }

        internal override void LoadMachineData(IMachineOfflineService offlineService)
        {
            if (MachineData == null)
            {
                return;
            }
            using (var stream = new MemoryStream(MachineData))
            {
                LoadMachineDataFromStream(offlineService, stream);
            }
        }

        /// <summary>
        /// Writes the configuration of the offline service into a gzip compressed byte array.
        /// </summary>
        internal static byte[] SaveMachineDataToArray(IMachineOfflineService offlineService)
        {
            using (var stream = new MemoryStream())
            {
                using (var provider = new GZipOfflineDataProvider(stream))
                {
                    offlineService.WriteConfiguration(provider);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads a configuration (gzip compressed or plain XML) from the stream into the offline
        /// service.
        /// </summary>
        internal static void LoadMachineDataFromStream(IMachineOfflineService offlineService, Stream stream)
        {
            using (var provider = new GZipOfflineDataProvider(stream))
            {
                offlineService.ReadConfiguration(provider);
            }
        }
    }
}
