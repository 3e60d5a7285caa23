/*
 * Carries a pipe name and passes itself to the initializer. The initializer's named-pipe overload
 * builds a server on that name, starts it listening and returns it as the receiver.
 */
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe
{
    public class PalNamedPipeServerCreator : IPalDataTransferServerCreator<Stream>
    {
        public PalNamedPipeServerCreator(string pipeName)
        {
            PipeName = pipeName;
        }

        public string PipeName { get; }

        public IPalDataReceiver<Stream> Create(IPalDataTransferInitializer initializer)
        {
            return initializer.CreateServer(this);
        }
    }
}
