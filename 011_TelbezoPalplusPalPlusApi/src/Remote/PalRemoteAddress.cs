using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.PalPlusApi.Remote {
    /// <summary>
    ///     Encapsulates a Pal Remote Address, consisting of apps node name, port and transport protocol
    /// </summary>
    [DataContract]
    public class PalRemoteAddress {
        #region - fields -

        private string host;

        private int port;

        #endregion

        #region - ctors -

        /// <summary>
        ///     Initializes a new instance of the <see cref="PalRemoteAddress" />  class.
        /// </summary>
        public PalRemoteAddress() {
            // The parameterless instance has an empty host, port 64000 and the NetTcp protocol.
            this.Host = string.Empty;
            this.Port = 64000;
            this.TransportProtocol = TransportProtocol.NetTcp;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PalRemoteAddress" />  class.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="port">The port.</param>
        /// <param name="protocol">The transport protocol.</param>
        public PalRemoteAddress(string host, int port, TransportProtocol protocol) {
            this.Host = host;
            this.TransportProtocol = protocol;

            // -1 means automatic. For example, ("plc1", -1, NetTcp) gives port 64001. Any other
            // protocol with -1 reaches the Port setter and throws ArgumentOutOfRangeException.
            if(port == -1) {
                // Auto choice for the port
                switch(protocol) {
                    case TransportProtocol.Http:
                        port = 64000;
                        break;
                    case TransportProtocol.NetTcp:
                        port = 64001;
                        break;
                }
            }
            this.Port = port;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PalRemoteAddress" />  class.
        /// </summary>
        /// <param name="uri">The URI from which the properties are parsed.</param>
        public PalRemoteAddress(Uri uri)
            : this(uri.Host, uri.Port, (TransportProtocol) Enum.Parse(typeof(TransportProtocol), uri.Scheme.Replace(".", string.Empty), true)) {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="PalRemoteAddress" />.
        /// </summary>
        /// <param name="address">The Pal remote address to be cloned.</param>
        public PalRemoteAddress(PalRemoteAddress address)
            : this(address.Host, address.Port, address.TransportProtocol) {}

        #endregion

        #region - properties -

        /// <summary>
        ///     Gets or sets the host name.
        /// </summary>
        /// <value>The host.</value>
        [DataMember]
        public string Host {
            get { return this.host; }
            set {
                if(this.host != value) {
                    // Null is stored as an empty string, so Host never returns null.
                    this.host = value ?? string.Empty;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the port.
        /// </summary>
        /// <value>The port of the transport protocol.</value>
        [DataMember]
        public int Port {
            get { return this.port; }
            set {
                // For example, 0, -1 or 70000 throw. A -1 therefore has to be resolved before it
                // reaches this setter.
                if(value > 65535 || value < 1) {
                    throw new ArgumentOutOfRangeException("value");
                }

                this.port = value;
            }
        }

        /// <summary>
        ///     Gets or sets the transport protocol.
        /// </summary>
        /// <value>The transport protocol.</value>
        public TransportProtocol TransportProtocol { get; set; }

        #endregion

        #region - methods -

        /// <summary>
        ///     Sets the properties from a given string.
        /// </summary>
        /// <param name="addressText">The address text.</param>
        /// <param name="address">The address to be created from the address text.</param>
        /// <returns>
        ///     Returns true if the Pal Plus Remote Address object could be created, otherwise false.
        /// </returns>
        public static bool TryParse(string addressText, out PalRemoteAddress address) {
            address = null;
            try {
                // A null addressText throws here, is caught, and the method returns false.
                if(addressText.Contains("://")) {
                    address = new PalRemoteAddress(new Uri(addressText));
                    return true;
                } else {
                    // Text without "://" goes to the legacy parser.
                    address = ParseEndpointOldFormat(addressText);
                    return true;
                }
            } catch(Exception) {
                return false;
            }
        }

        /// <summary>
        ///     Tries to parse the address from the given string array.
        ///     It should match the old host,port,protocol format or the URI style address text.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <param name="address">The parsed address from the given string array</param>
        /// <returns>Returns true if the given array contained an address.</returns>
        public static bool TryParse(string[] arguments, out PalRemoteAddress address) {
            address = null;
            // Only the first element is tried, and an empty array returns false. A null array
            // throws from FirstOrDefault because it lies outside the try.
            var availableArgument = arguments.FirstOrDefault();

            if(availableArgument != null) {
                if(TryParse(availableArgument, out address)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Converts a given URI to a Pal remote address.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        public static PalRemoteAddress FromUri(Uri uri) {
            return new PalRemoteAddress(uri);
        }

        /// <summary>
        ///     Parses both the old endpoint format which was only hold by a remote connection string
        ///     and the new URI style like format.
        /// </summary>
        /// <param name="endpointString">The endpoint string.</param>
        /// <returns></returns>
        private static PalRemoteAddress ParseEndpointOldFormat(string endpointString) {
            // The defaults treat the whole string as the host, with port -1 and Http. For example,
            // "plc1" becomes http with port 64000.
            var hostName = endpointString;
            var port = -1;
            var transportProtocol = TransportProtocol.Http;

            // For example, "plc1:5000:NetTcp" gives host plc1, port 5000 and NetTcp, and
            // "plc1:Auto" gives Http with port 64000. A non-numeric port such as "abc" leaves -1.
            // An overflowing number throws OverflowException, which TryParse turns into false.
            if(endpointString.Contains(":")) {
                // "[HostName]:[Port]:[Protocol]"                
                var tokens = endpointString.Split(new[] {':'});

                if(tokens.Length > 1) {
                    hostName = tokens[0];
                    var portToken = tokens[1];
                    // All legacy values ord mean '-1' which is a value could not be parsed
                    if(string.Equals(portToken, "Auto", StringComparison.InvariantCultureIgnoreCase)) {
                        port = -1;
                    } else {
                        try {
                            port = int.Parse(portToken);
                        } catch(FormatException) {}
                    }
                }

                if(tokens.Length > 2) {
                    var protocol = tokens[2];
                    try {
                        // An unknown name such as "ftp" makes Enum.Parse throw ArgumentException
                        // rather than FormatException. That exception reaches TryParse, which
                        // returns false.
                        transportProtocol = (TransportProtocol) Enum.Parse(typeof(TransportProtocol), protocol, true);
                    } catch(FormatException) {}
                }
            }

            // A port still at -1 is resolved by the constructor.
            return new PalRemoteAddress(hostName, port, transportProtocol);
        }

        /// <summary>
        ///     Creates a new URI based on the current instance of this Pal remote address.
        /// </summary>
        /// <returns>The created URI.</returns>
        public Uri ToUri() {
            return new Uri(string.Format("{0}://{1}:{2}", this.TransportProtocol.ToString().ToLower(), this.Host, this.Port));
        }

        #endregion                                     

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override String ToString() {
            // This is the same format as ToUri, but it is built without Uri validation.
            return string.Format("{0}://{1}:{2}", this.TransportProtocol.ToString().ToLower(), this.Host, this.Port);
        }
    }
}
