using System.Runtime.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// Base of the configurations the driver hands to its user controls in a
    /// <see cref="UserControlDataPacket"/>.
    /// </summary>
    [DataContract]
    public abstract class ControlConfiguration
    {
        private IServiceFactory serviceFactory;

        /// <summary>
        /// Creates a configuration working on the machine services of the given factory (may be
        /// null when the configuration brings its own).
        /// </summary>
        internal ControlConfiguration(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// The machine data the configuration works on.
        /// </summary>
        public IMachineDataService DataService
        {
            get { return serviceFactory == null ? null : serviceFactory.GetService<IMachineDataService>(); }
        }

        /// <summary>
        /// The factory of the machine services the configuration works on.
        /// </summary>
        internal IServiceFactory ServiceFactory
        {
            get { return serviceFactory; }
            set { serviceFactory = value; }
        }

        /// <summary>
        /// Initializes the machine data.
        /// </summary>
        /// <remarks>Called when all properties of the configuration have been de-serialized.</remarks>
        protected internal virtual void InitializeMachineData()
        {
        }

        /// <summary>
        /// Validates the configured values; throws when a required value is missing.
        /// </summary>
        public abstract void ValidateParameters();

        /// <summary>
        /// Saves the results of the configuration into a packet in Result state.
        /// </summary>
        /// <param name="retainMachineData">if set to <c>true</c> the machine data goes with the result.</param>
        public virtual UserControlDataPacket SaveResult(bool retainMachineData)
        {
            return new UserControlDataPacket(this) { ExchangeStateInternal = DataExchange.ExchangeMode.Result };
        }

        /// <summary>
        /// Loads the machine data carried by this configuration into the given offline service.
        /// </summary>
        internal virtual void LoadMachineData(IMachineOfflineService offlineService)
        {
        }
    }
}
