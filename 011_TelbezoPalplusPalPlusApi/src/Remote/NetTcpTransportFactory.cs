/*
 * Supplies net.tcp endpoint addresses and a binding for session and callback capable connections.
 * Negative ports become 64001. The binding is an unsecured NetTcpBinding with reliable sessions,
 * five-minute timeouts, uncapped message size and transaction flow disabled.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal class NetTcpTransportFactory : ITransportFactory
    {
        #region - properties -

        public bool SupportsCallback {
            get { return true; }
        }

        public bool SupportsSession {
            get { return true; }
        }

        #endregion

        #region - methods -

        public Uri GetEndpointUri(string host, int port, string path) {
            if (host == null) {
                throw new ArgumentNullException("host");
            }
             
            var uriBuilder = new UriBuilder {Host = host, Port = port < 0 ? 64001 : port, Path = path ?? string.Empty, Scheme = "net.tcp"};
            return uriBuilder.Uri;
        }

        public Binding CreateBinding() {
            // TimeSpan(0,0,5,0) is five minutes and is shared by the open, receive and send
            // timeouts.
            var defaultTimeout = new TimeSpan(0, 0, 5, 0);

            // Attention! MakeConnection Duplex-Channel has nothing todo with a Duplex-Channel.
            // This mean a client channel which accepted messages comming from the server.
            // Even so with no session and only for one time... 

            return new NetTcpBinding(SecurityMode.None, true) {
                OpenTimeout = defaultTimeout,
                ReceiveTimeout = defaultTimeout,
                SendTimeout = defaultTimeout,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = {
                    MaxDepth = 64,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 16384,
                    MaxBytesPerRead = 962144,
                    MaxNameTableCharCount = 32768
                },
                Security = {
                    Mode = SecurityMode.None
                },
                TransactionFlow = false
            };
        }

        #endregion

        /// <summary>
        /// Reports NetTcp, which is the protocol name PalRemoteAddress uses for the net.tcp scheme.
        /// </summary>
        public TransportProtocol TransportProtocol {
            get {
                return TransportProtocol.NetTcp;
            }
        }
    }
}
