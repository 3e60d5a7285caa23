/*
 * Supplies HTTP endpoint addresses and a WSHttpBinding for connections without callback or session
 * support. Negative ports become 64000. The binding is unsecured, uses UTF-8 text, and has no
 * cookies, no proxy and no transaction flow, with five-minute timeouts.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal class HttpTransportFactory : ITransportFactory
    {
        #region - properties -

        public bool SupportsCallback {
            get { return false; }
        }

        public bool SupportsSession {
            get { return false; }
        }

        #endregion

        #region - methods -

        public Uri GetEndpointUri(string host, int port, string path) {
            if (host == null) {
                throw new ArgumentNullException("host");
            }

            var uriBuilder = new UriBuilder {Host = host, Port = port < 0 ? 64000 : port, Path = path ?? string.Empty, Scheme = "http"};
            return uriBuilder.Uri;
        }

        public Binding CreateBinding() {
            var defaultTimeout = new TimeSpan(0, 0, 5, 0);
   
            // UseDefaultWebProxy is false, so requests go straight to the host. The reader quotas
            // match the net.tcp factories, and MaxReceivedMessageSize is uncapped.
            return new WSHttpBinding {
                OpenTimeout = defaultTimeout,
                ReceiveTimeout = defaultTimeout,
                SendTimeout = defaultTimeout,
                AllowCookies = false,
                BypassProxyOnLocal = true,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                TextEncoding = Encoding.UTF8,
                UseDefaultWebProxy = false,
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

        public TransportProtocol TransportProtocol {
            get {
                return TransportProtocol.Http;
            }
        }
    }
}
