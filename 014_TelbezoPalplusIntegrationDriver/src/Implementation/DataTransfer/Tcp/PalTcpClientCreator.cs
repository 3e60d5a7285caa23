/*
 * Carries a host name and port and passes itself to the initializer. The initializer's TCP
 * overload builds a client for that address, starts it connecting and returns it as the sender.
 */
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp
{
    public class PalTcpClientCreator : IPalDataTransferClientCreator<Stream>
    {
        public PalTcpClientCreator(string hostname, int port)
        {
            Hostname = hostname;
            Port = port;
        }

        public string Hostname { get; }

        public int Port { get; }

        public IPalDataSender<Stream> Create(IPalDataTransferInitializer initializer)
        {
            return initializer.CreateClient(this);
        }
    }
}
