/*
 * Builds Stream-based servers and clients for two transports, named pipe and TCP. There is one
 * overload per creator type, so the type of the creator passed in selects the transport.
 */
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp;
using System.IO;

namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferInitializer
    {
        IPalDataReceiver<Stream> CreateServer(PalNamedPipeServerCreator creator);
        IPalDataSender<Stream>   CreateClient(PalNamedPipeClientCreator creator);

        IPalDataReceiver<Stream> CreateServer(PalTcpServerCreator creator);
        IPalDataSender<Stream>   CreateClient(PalTcpClientCreator creator);
    }
}
