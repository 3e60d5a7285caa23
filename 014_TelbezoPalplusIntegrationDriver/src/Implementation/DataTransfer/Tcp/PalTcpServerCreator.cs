/*
 * Carries a port and passes itself to the initializer, whose TCP overload opens a listener on that
 * port and returns the started receiver.
 */
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp
{
    public class PalTcpServerCreator : IPalDataTransferServerCreator<Stream>
    {
        public PalTcpServerCreator(int port)
        {
            Port = port;
        }

        public int Port { get; }

        public IPalDataReceiver<Stream> Create(IPalDataTransferInitializer initializer)
        {
            return initializer.CreateServer(this);
        }
    }
}
