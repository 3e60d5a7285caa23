/*
 * Starts and stops data transfer endpoints by double dispatch: StartServer and StartClient hand
 * this object to the creator, and the creator calls back the CreateServer or CreateClient overload
 * that matches its own concrete type. Each overload wraps a named-pipe or TCP transport in a
 * PalStreamTransferServer or PalStreamTransferClient and starts its background loop before
 * returning it. The caller therefore gets an endpoint that is already listening or connecting.
 * Stopping closes the connection first and then disposes.
 */
using System;
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{

    internal class PalPlusDataTransferServiceInternal : IPalPlusDataTransferService,  IPalDataTransferInitializer
    {


        public IPalDataReceiver<T> StartServer<T>(IPalDataTransferServerCreator<T> serverCreator)
        {
            return serverCreator.Create(this);
        }

        public IPalDataSender<T> StartClient<T>(IPalDataTransferClientCreator<T> clientCreator)
        {
            return clientCreator.Create(this);
        }

        public void StopClient<T>(IPalDataSender<T> client)
        {
            // Only senders that also implement IPalDataTransferClient can be stopped; anything
            // else gives an ArgumentException naming the sender. A null client throws
            // NullReferenceException when its Name is read.
            var pipeClient = client as IPalDataTransferClient<T>;
            if (!(client is IPalDataTransferClient<T>))
                throw new ArgumentException(string.Format("The Client with the name {0}, does not exist.", client.Name));
            pipeClient.CloseConnection();
            pipeClient.Dispose();
        }

        public void StopServer<T>(IPalDataReceiver<T> server)
        {
            var pipeServer = server as IPalDataTransferServer<T>;
            if (!(server is IPalDataTransferServer<T>))
                throw new ArgumentException(string.Format("The Server with the name {0}, does not exist.", server.Name));
            pipeServer.CloseConnection();
            pipeServer.Dispose();
        }

        public IPalDataReceiver<Stream> CreateServer(PalNamedPipeServerCreator creator)
        {
            var server = new PalStreamTransferServer(new PalNamedPipeStreamTransferServer(creator.PipeName));
            server.StartListening();
            return server;
        }

        public IPalDataSender<Stream> CreateClient(PalNamedPipeClientCreator creator)
        {
            var client = new PalStreamTransferClient(new PalNamedPipeStreamTransferClient(creator.PipeName));
            client.StartConnecting();
            return client;
        }

        public IPalDataReceiver<Stream> CreateServer(PalTcpServerCreator creator)
        {
            // The TCP server's constructor already starts listening on the port, so a port that
            // cannot be bound fails here before any receiver is returned.
            var server = new PalStreamTransferServer(new PalTcpStreamTransferServer(creator.Port));
            server.StartListening();
            return server;
        }

        public IPalDataSender<Stream> CreateClient(PalTcpClientCreator creator)
        {
            var client = new PalStreamTransferClient(new PalTcpStreamTransferClient(creator.Hostname, creator.Port));
            client.StartConnecting();
            return client;
        }
    }
}
