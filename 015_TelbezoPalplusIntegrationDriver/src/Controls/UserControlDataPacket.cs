using System.Runtime.Serialization;
using Telbezo.Palplus.Integration.Driver.DataExchange;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// Carries a control configuration between the driver and a user control: the driver answers
    /// a request with the packet (Response state), the control hands its result back (Result
    /// state) through IPalPlusUserControlsService.SaveUserControlData.
    /// </summary>
    [DataContract]
    public class UserControlDataPacket : ExchangeDataPackage
    {
        /// <summary>
        /// Required for serialization.
        /// </summary>
        public UserControlDataPacket()
        {
        }

        internal UserControlDataPacket(ControlConfiguration configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// The configuration carried by this packet.
        /// </summary>
        [DataMember]
        public ControlConfiguration Configuration { get; internal set; }

        /// <summary>
        /// Gives the carried configuration as the type the control expects, with its machine
        /// data initialized for use.
        /// </summary>
        /// <exception cref="System.InvalidCastException">The packet carries another kind of configuration.</exception>
        public T CreateConfiguration<T>() where T : ControlConfiguration
        {
            var configuration = (T)Configuration;
            if (configuration != null)
            {
                configuration.InitializeMachineData();
            }
            return configuration;
        }
    }
}
