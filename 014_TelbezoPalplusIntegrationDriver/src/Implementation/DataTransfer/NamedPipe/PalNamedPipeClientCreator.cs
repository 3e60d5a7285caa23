/*
 * Carries a pipe name and passes itself to the initializer. The initializer's named-pipe overload
 * builds a client around that name, starts it connecting and returns it as the sender.
 */
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe
{
    public class PalNamedPipeClientCreator : IPalDataTransferClientCreator<Stream>
    {
        public PalNamedPipeClientCreator(string pipeName)
        {
            PipeName = pipeName;
        }

        public string PipeName { get; }

        public IPalDataSender<Stream> Create(IPalDataTransferInitializer initializer)
        {
            return initializer.CreateClient(this);
        }
    }
}
