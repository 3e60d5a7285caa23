// Stands in for the instrument's server (the robot's own web service, which cannot be had): the
// simulated machine on the shipped configuration, served with WCF on the given host, on the
// ports and bindings of 011's transport factories: HTTP (HttpTransportFactory, WSHttpBinding,
// port 64000) at /PalPlusWebservice and /PalPlusSchedulerWebservice, and Net.TCP
// (NetTcpTransportFactory, NetTcpBinding, port 64001) at those and /EventingService.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Session;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Routing;

namespace InstrumentHost
{
    /// <summary>
    /// The stand-in instrument. All contracts are served by one service object in one host: under
    /// Mono each Net.TCP listen address takes a port of its own, and of two HTTP listen addresses
    /// on one port only the first is reached, so the endpoints of each transport share one listen
    /// address (the root) and are told apart by their addresses. The scheduler's contract
    /// (PalPlusSchedulerWebserviceSoap at /PalPlusSchedulerWebservice) is one more part of the
    /// service object.
    /// </summary>
    public sealed class InstrumentServer : IDisposable
    {
        /// <summary>
        /// The machine configuration that ships with the API (011).
        /// </summary>
        public const string ConfigurationResource = "Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml";

        /// <summary>
        /// The contracts served over each transport, with the path of their address.
        /// </summary>
        private static readonly KeyValuePair<Type, string>[] Contracts =
        {
            new KeyValuePair<Type, string>(typeof(PalPlusMachineWebserviceSoap), "PalPlusWebservice"),
            new KeyValuePair<Type, string>(typeof(Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoap), "PalPlusSchedulerWebservice")
        };

        /// <summary>
        /// How long a stop waits for the remote clients to close their sessions and subscriptions.
        /// </summary>
        private static readonly TimeSpan DisconnectTime = TimeSpan.FromSeconds(10);

        private readonly IServiceFactory machine;
        private readonly List<Uri> endpoints = new List<Uri>();
        private MachineWebservice webservice;
        private ServiceHost host;

        /// <summary>
        /// A stand-in for the simulated machine on the shipped configuration.
        /// </summary>
        public InstrumentServer()
            : this(LoadShippedMachine())
        {
        }

        /// <summary>
        /// A stand-in for the given machine services.
        /// </summary>
        public InstrumentServer(IServiceFactory machine)
        {
            if (machine == null)
            {
                throw new ArgumentNullException("machine");
            }
            this.machine = machine;
        }

        /// <summary>
        /// The simulated machine (011 Simulation) loaded with the shipped configuration.
        /// </summary>
        public static IServiceFactory LoadShippedMachine()
        {
            var factory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream(ConfigurationResource))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                factory.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }
            return factory;
        }

        /// <summary>
        /// Gets the machine services the stand-in hands on to.
        /// </summary>
        public IServiceFactory Machine
        {
            get { return machine; }
        }

        /// <summary>
        /// Gets the addresses served while started.
        /// </summary>
        public IEnumerable<Uri> Endpoints
        {
            get { return endpoints.ToArray(); }
        }

        /// <summary>
        /// Serves the contracts on the given host name, HTTP on the given port and Net.TCP on the
        /// other; a port of -1 takes the transport's own port.
        /// </summary>
        public void Start(string hostName, int httpPort, int netTcpPort)
        {
            if (host != null)
            {
                throw new InvalidOperationException("The instrument stand-in is already started.");
            }
            webservice = new MachineWebservice(machine);
            host = new ServiceHost(webservice);

            var http = new HttpTransportFactory();
            var httpBinding = PlainTextReplyEncodingBindingElement.Wrap(http.CreateBinding());
            var httpListenAddress = http.GetEndpointUri(hostName, httpPort, string.Empty);
            foreach (var contract in Contracts)
            {
                var address = http.GetEndpointUri(hostName, httpPort, contract.Value);
                host.AddServiceEndpoint(contract.Key, httpBinding, address, httpListenAddress);
                host.AddServiceEndpoint(typeof(IPlainTextPage), httpBinding, address, httpListenAddress).Behaviors.Add(new PlainTextPageBehavior());
                endpoints.Add(address);
            }

            var netTcp = new NetTcpTransportFactory();
            var netTcpBinding = DeferredOpenBindingElement.Wrap(netTcp.CreateBinding());
            var listenAddress = netTcp.GetEndpointUri(hostName, netTcpPort, string.Empty);
            foreach (var contract in Contracts)
            {
                AddNetTcpEndpoint(netTcp, netTcpBinding, contract.Key, hostName, netTcpPort, contract.Value, listenAddress);
            }
            AddNetTcpEndpoint(netTcp, netTcpBinding, typeof(IEventingService), hostName, netTcpPort, "EventingService", listenAddress);

            host.Open();
        }

        private void AddNetTcpEndpoint(ITransportFactory netTcp, Binding binding, Type contract, string hostName, int port, string path, Uri listenAddress)
        {
            var address = netTcp.GetEndpointUri(hostName, port, path);
            host.AddServiceEndpoint(contract, binding, address, listenAddress);
            endpoints.Add(address);
        }

        /// <summary>
        /// Stops serving. Like the instrument at its shutdown, it first asks its clients to tear
        /// down their connection (Notification.DisconnectRequested) and gives the remote clients a
        /// few seconds to close their sessions and event subscriptions; the others lose their
        /// connection.
        /// </summary>
        public void Stop()
        {
            if (host == null)
            {
                return;
            }
            var local = machine.GetService<IMachineLocalService>();
            machine.GetService<IMachineStatusService>().Notify(Notification.DisconnectRequested);
            var deadline = DateTime.Now + DisconnectTime;
            while (DateTime.Now < deadline && (webservice.HasSubscribers || local.GetClients().ToArray().Any(client => client.Location == ClientLocation.Remote)))
            {
                Thread.Sleep(100);
            }
            try
            {
                host.Close(TimeSpan.FromSeconds(2));
            }
            catch (Exception)
            {
                host.Abort();
            }
            webservice.Dispose();
            host = null;
            webservice = null;
            endpoints.Clear();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
