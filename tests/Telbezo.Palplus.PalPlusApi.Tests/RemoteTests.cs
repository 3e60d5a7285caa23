/*
 * Runs the remote client against an instrument server in three ways. An in-process server is
 * reached over Http: the test connects, compares object lists, runs an activity in a session and
 * waits for the status message it emits. A server run as a separate process is killed while a
 * Net.TCP client polls data logging, and the client must leave the connected state. A connect to a
 * free port where nothing listens must fail with a communication error.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using InstrumentHost;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class RemoteTests
    {
        /// <summary>
        /// Projects every object from GetMachineObjects to its container name in the order
        /// returned, so comparing two arrays also compares their order.
        /// </summary>
        private static string[] Names(IMachineDataService data)
        {
            return data.GetMachineObjects(ParameterFragment.All, true).Select(o => ((IParameterContainer)o).Name).ToArray();
        }

        [Fact]
        public void RemoteClientConnectsListsExecutesAndReceivesStatusEvents()
        {
            var port = Ports.FreePort();
            using (var instrument = new InstrumentServer())
            {
                // The client port is the second argument; a further free port is passed as the
                // third.
                instrument.Start("127.0.0.1", port, Ports.FreePort());
                var factory = PalPlusMachineServiceFactory.CreateRemote(TransportProtocol.Http);
                var remote = factory.GetService<IMachineRemoteService>();
                var data = factory.GetService<IMachineDataService>();
                // Status events can arrive on another thread; the blocking collection lets the
                // test thread wait for them with a timeout.
                var messages = new BlockingCollection<StatusMessage>();
                // The handler is attached before Connect, so no message raised after connecting is
                // missed.
                factory.GetService<IMachineStatusService>().StatusMessageChanged += (s, e) => messages.Add(e.StatusMessage);

                remote.Connect("127.0.0.1", port, "RemoteTest", "remote test");
                try
                {
                    Assert.Equal(ConnectionState.Connected, remote.ConnectionState);
                    // The client's data service must list the same objects, in the same order, as
                    // the server's own machine.
                    Assert.Equal(Names(instrument.Machine.GetService<IMachineDataService>()), Names(data));

                    var tray = data.GetMachineObjectByName("Tray1").Single();
                    var execution = factory.GetService<IMachineExecutionService>();
                    using (var session = execution.BeginActivitySession(factory.GetService<IMachineControlService>().ClientId, RobotResources.LeftHead, "RemoteTest"))
                    {
                        var activity = new ActivityData(data.GetActivityDescription("GetObjectPosition"));
                        activity.SetValue("Target", tray.GetReference());
                        Assert.False(session.ExecuteActivity(activity).HasFailed);
                        // The status message is emitted while the session is still open, before
                        // disposal ends it.
                        session.EmitStatusMessage(new StatusMessage("RemoteTest.Done", "position read"));
                    }

                    StatusMessage message;
                    // TryTake waits up to 10 seconds and returns false if no message arrived.
                    Assert.True(messages.TryTake(out message, TimeSpan.FromSeconds(10)));
                    Assert.Equal("position read", message.Message);
                }
                finally
                {
                    // Disconnect runs in finally, before the server is disposed, even when an
                    // assertion fails.
                    remote.Disconnect();
                }
            }
        }

        /// <summary>
        /// A Net.TCP client polling data logging loses its instrument (the stand-in's process is
        /// killed): the client leaves the connected state instead of failing on its polling thread.
        /// </summary>
        [Fact]
        public void RemoteClientThatLosesItsInstrumentLeavesTheConnectedState()
        {
            var port = Ports.FreePort();
            // The program's own folder, not a shadow copy of the assembly.
            var program = new Uri(typeof(InstrumentServer).Assembly.CodeBase).LocalPath;
            // On Mono the program is started through the mono runtime, with its path quoted as the
            // first argument.
            var onMono = Type.GetType("Mono.Runtime") != null;
            // The client port comes last in the argument line.
            var arguments = "127.0.0.1 " + Ports.FreePort() + " " + port;
            var start = new ProcessStartInfo(onMono ? "mono" : program, (onMono ? "\"" + program + "\" " : string.Empty) + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var instrument = Process.Start(start))
            {
                // Lines are read until one starts with "Press Ctrl+C", so the client connects only
                // once the server has reached that point.
                while (!instrument.StandardOutput.ReadLine().StartsWith("Press Ctrl+C"))
                {
                }
                var factory = PalPlusMachineServiceFactory.CreateRemote(TransportProtocol.NetTcp);
                var remote = factory.GetService<IMachineRemoteService>();
                // With reconnection off, the client cannot return to Connected after the
                // instrument is gone.
                remote.AutoReconnect = false;
                remote.Connect("127.0.0.1", port, "RemoteTest", "remote test");
                var left = new ManualResetEventSlim();
                // The handler is attached after Connect, so only changes after the connection set
                // the event.
                remote.ConnectionStateChanged += (sender, e) => left.Set();
                // The subscription to temperatures with a handler that ignores its values makes
                // the client poll, so it meets the lost connection.
                factory.GetService<IMachineStatusService>().AddDataLoggingSubscription(factory.GetService<IMachineControlService>().ClientId,
                    new StatusSubscriptionData(DataLoggerEndpoint.CreateLocal(value => { }), SubscriptionTopics.Temperatures));

                instrument.Kill();

                // Waits up to 30 seconds for a state change; the next line checks that the new
                // state is not Connected.
                Assert.True(left.Wait(TimeSpan.FromSeconds(30)));
                Assert.NotEqual(ConnectionState.Connected, remote.ConnectionState);
            }
        }

        [Fact]
        public void ConnectingWhereNoInstrumentServesFailsWithTheClientsConnectionError()
        {
            var remote = PalPlusMachineServiceFactory.CreateRemote(TransportProtocol.Http).GetService<IMachineRemoteService>();

            // Assert.Throws requires exactly CommunicationException, not a derived type.
            var error = Assert.Throws<CommunicationException>(() => remote.Connect("127.0.0.1", Ports.FreePort(), "RemoteTest", "remote test"));

            Assert.Contains("not responding", error.Message);
            // After the failed attempt the client must not report itself connected.
            Assert.False(remote.IsConnected);
        }
    }
}
