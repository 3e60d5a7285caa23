/*
 * Defines the configuration a client carries in client-server scenarios and helpers that pull it
 * out of an exchange package. The configuration holds the host's remote address and the client's
 * role as serialized data members. A package yields a configuration only when it is a
 * UserControlDataPacket whose Configuration is a ClientConfiguration. The Try-style helpers return
 * false otherwise, while ToClientConfiguration throws.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Driver.ClientServer
{ 
    // creates a serializable agent for client server scenarios.
    // Localh clients do not need such an agent

    [DataContract]
    internal sealed class ClientConfiguration
        : OfflineControlConfiguration
    {
        internal ClientConfiguration()
        {
        }

        [DataMember]
        internal PalRemoteAddress HostAddress { get; set; }
        [DataMember]
        internal string ClientRole { get; set; }

        /// <summary>
        /// Accepts any object: a value that is not an ExchangeDataPackage, including null, returns
        /// false with clientConfiguration left null.
        /// </summary>
        internal static bool TryGet(object configurationAsExchangeDataPackage, out ClientConfiguration clientConfiguration)
        {
            clientConfiguration = null;

            var exchangeDataPackage = configurationAsExchangeDataPackage as ExchangeDataPackage;
            if (exchangeDataPackage == null)
                return false;

            return exchangeDataPackage.TryGetClientConfiguration(out clientConfiguration);
        }

        /// <summary>
        /// There is nothing to check, because this configuration declares no required parameters
        /// and requests no machine data objects, as the two empty iterators below show.
        /// </summary>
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

    internal static class ClientConfigurationExtensions
    {
        /// <summary>
        /// Throws DriverException with a different message for each failure: the package is not a
        /// UserControlDataPacket, or its Configuration is null or of another type.
        /// </summary>
        internal static ClientConfiguration ToClientConfiguration(this ExchangeDataPackage clientConfiguration)
        {
            var controlData = clientConfiguration as UserControlDataPacket;
            if (!(clientConfiguration is UserControlDataPacket))
                throw new DriverException("Not a UserControlDataPacket Client Configuration Package!");

            var result = controlData.Configuration as ClientConfiguration;
            if (result == null)
                throw new DriverException("Not a ClientConfiguration Package!");
			
            return result;
        }

        /// <summary>
        /// Does the same checks as ToClientConfiguration without throwing; configData stays null
        /// whenever false is returned.
        /// </summary>
        internal static bool TryGetClientConfiguration(this ExchangeDataPackage clientConfiguration, out ClientConfiguration configData)
        {
            configData = null;

            var controlData = clientConfiguration as UserControlDataPacket;
            if (controlData == null)
                return false;

            configData = controlData.Configuration as ClientConfiguration;
            if (configData == null) return false;

            return true;
        }
    }
}
