/*
 * Walks the simulated remote machine through its connection life cycle and records every
 * ConnectionStateChanged state in order.
 */
using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi.Remote;
using Xunit;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class SimulatedRemoteTests
    {
        [Fact]
        public void SimulatedRemoteMachinePreConnectsConnectsAndDisconnects()
        {
            var factory = PalPlusMachineServiceFactory.CreateSimulatedRemoteOffline(null);
            var remote = factory.GetService<IMachineRemoteService>();
            var states = new List<ConnectionState>();
            remote.ConnectionStateChanged += (s, e) => states.Add(e.State);

            // PreConnect takes the shipped configuration stream, disposed right after, and is the
            // step that raises the Offline state.
            using (var configuration = ShippedMachine.OpenConfiguration())
            {
                Assert.True(remote.PreConnect(configuration));
            }
            remote.Connect("127.0.0.1", 64001, "Driver", "test");
            Assert.True(remote.IsConnected);
            Assert.Equal("PAL Simulation", factory.GetService<IMachineDataService>().GetSystemInformation().Name);
            remote.Disconnect();

            // The three states must arrive in call order, with nothing in between.
            Assert.Equal(new List<ConnectionState> { ConnectionState.Offline, ConnectionState.Connected, ConnectionState.Disconnected }, states);
        }
    }
}
