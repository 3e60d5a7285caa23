/*
 * Drives the simulated offline machine, loaded with the shipped configuration, through its public
 * services: listing, saving and teaching machine objects, running activities in sessions, status
 * delivery, renaming and client roles. Every test builds its own factory, so no state passes
 * between tests. Activities run only inside a session opened with the control service's client id
 * and a robot head.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Xunit;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class SimulatedMachineTests
    {
        [Fact]
        public void SimulatedMachineListsSavesTeachesExecutesAndReportsStatus()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var execution = factory.GetService<IMachineExecutionService>();
            var status = factory.GetService<IMachineStatusService>();
            var changes = new List<MachineObjectEventArgs>();
            var messages = new List<StatusMessage>();
            // Handlers are attached before any call below, so every change and status message the
            // test causes is recorded.
            data.MachineObjectChanged += (s, e) => changes.Add(e);
            status.StatusMessageChanged += (s, e) => messages.Add(e.StatusMessage);

            // Each object is cast to IParameterContainer to read its name; only these five names
            // are checked, not the whole list.
            var names = data.GetMachineObjects(ParameterFragment.All, true).Select(o => ((IParameterContainer)o).Name).ToList();
            Assert.Contains("RobotArmLeft", names);
            Assert.Contains("LS1", names);
            Assert.Contains("Tray1", names);
            Assert.Contains("WashStation1", names);
            Assert.Contains("ParkStation1", names);

            var tray = data.GetMachineObjectByName("Tray1").Single();
            // The change is made on an update object and stored by SaveMachineObject; reading the
            // object again by reference shows the stored value 7.
            var update = tray.CreateUpdateObject();
            update.SetValue<int>("CurrentIndex", 7);
            data.SaveMachineObject(update);
            Assert.Equal(7, data.GetMachineObject(tray.GetReference()).GetValue<int>("CurrentIndex"));

            var position = new Vector(131.5, 84.0, 41.0, "mm");
            // Teaching one left-head point returns the updated object, whose left-head teach
            // points then hold exactly that vector.
            var taught = data.Teach(RobotResources.LeftHead, tray.GetReference(), new[] { position });
            Assert.Equal(position, taught.TeachPointsLeftHead.Single());

            // GetObjectPosition run in this session returns the point taught above, so teaching
            // and execution share one simulated state.
            using (var session = execution.BeginActivitySession(factory.GetService<IMachineControlService>().ClientId, RobotResources.LeftHead, "SimulationTest"))
            {
                var activity = new ActivityData(data.GetActivityDescription("GetObjectPosition"));
                activity.SetValue("Target", tray.GetReference());
                var result = session.ExecuteActivity(activity);
                Assert.False(result.HasFailed);
                Assert.Equal(position, result.GetValue<Vector>("ReturnValue"));
                session.EmitStatusMessage(new StatusMessage("SimulationTest.Done", "position read"));
            }

            // Exactly two change events, both for Tray1, are expected from the save, the teach and
            // the session together.
            Assert.Equal(new[] { "Tray1", "Tray1" }, changes.Select(c => ((IParameterContainer)c.ModifiedMachineObject).Name));
            // The session's own EmitStatusMessage is the only status message seen, so the activity
            // raised none on this event.
            Assert.Equal("position read", messages.Single().Message);
        }

        /// <summary>
        /// The status update an activity causes reaches a subscriber that takes packets on threads
        /// of its own (as the terminal does) before the activity's result: the tool taken off by
        /// hand is reported absent when the activity returns.
        /// </summary>
        [Fact]
        public void StatusUpdateOfAnActivityReachesAnAsynchronousSubscriberBeforeItsResult()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var clientId = factory.GetService<IMachineControlService>().ClientId;
            var handled = new List<DataLoggingPacket>();
            // The handler sleeps to act as a slow subscriber and locks the list because packets
            // arrive on other threads.
            var endpoint = DataLoggerEndpoint.CreateLocal(packet =>
            {
                Thread.Sleep(200);
                lock (handled)
                {
                    handled.Add((DataLoggingPacket)packet);
                }
            }, true);
            // Subscribed before the session opens, so the state change the activity makes is
            // delivered to this endpoint.
            factory.GetService<IMachineStatusService>().AddDataLoggingSubscription(clientId, new StatusSubscriptionData(endpoint, SubscriptionTopics.States));

            using (var session = factory.GetService<IMachineExecutionService>().BeginActivitySession(clientId, RobotResources.LeftHead, "unmount"))
            {
                var activity = new ActivityData(data.GetActivityDescription("UnmountManuallyTool"));
                activity.SetValue("machineObject", data.GetMachineObjectByName("RobotArmLeft").Single().GetReference());
                session.ExecuteActivity(activity);
            }

            var toolControl = data.GetMachineObjectByName("ToolControl1").Single();
            // Nothing waits here: the packet must already be in the list when the session closes,
            // despite the 200 ms delay in the handler.
            lock (handled)
            {
                // Data is held as an object, so false.Equals is used; a null or non-bool value
                // just fails the match instead of throwing on a cast.
                Assert.Contains(handled, packet => packet.ObjectId == toolControl.ObjectId && packet.ParameterName == "ToolPresent" && false.Equals(packet.Data));
            }
        }

        /// <summary>
        /// Checking a module's teach position moves the arm there: afterwards the arm reports its
        /// tool at the teach point.
        /// </summary>
        [Fact]
        public void CheckingATeachPositionMovesTheToolThere()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var execution = factory.GetService<IMachineExecutionService>();
            var holder = data.GetMachineObjectByName("FlipTubeHolder1").Single();

            using (var session = execution.BeginActivitySession(factory.GetService<IMachineControlService>().ClientId, RobotResources.LeftHead, "check"))
            {
                var activity = new ActivityData(data.GetActivityDescription("CheckTeachPosition"));
                activity.SetValue("Target", holder.GetReference());
                session.ExecuteActivity(activity);
            }

            // Single requires exactly one left-head teach point on the holder; the arm's tool
            // position read from the execution service must equal it.
            Assert.Equal(holder.GetTeachPoints(RobotResources.LeftHead).Single(), execution.GetToolPosition(data.GetMachineObjectByName("RobotArmLeft").Single().GetReference()));
        }

        [Fact]
        public void ActivityRejectsParametersItsDescriptionDoesNotHave()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var activity = new ActivityData(factory.GetService<IMachineDataService>().GetActivityDescription("ChangeTool"));

            // ChangeTool's description has no Target parameter, so SetValue refuses the name; the
            // cast only gives the null a type, the value plays no part.
            Assert.Throws<Base.Exceptions.PalResourceNotAvailableException>(() => activity.SetValue("Target", (object)null));
        }

        [Fact]
        public void SavingAnUnknownObjectOrAValueOutOfRangeIsRefused()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var tray = data.GetMachineObjectByName("Tray1").Single();

            // A fresh Guid makes an object the machine does not know, even though it reuses the
            // tray's description.
            var stranger = new MachineObjectData(tray.MachineObjectDescription, Guid.NewGuid(), "Stranger", null, null, null);
            Assert.Throws<Base.Exceptions.PalResourceNotAvailableException>(() => data.SaveMachineObject(stranger));

            var update = tray.CreateUpdateObject();
            // 99 lies outside the Rows range; SetValue on the update object refuses it before any
            // save, and the exception type is not pinned, so the stored value stays 6.
            Assert.ThrowsAny<Exception>(() => update.SetValue<int>("Rows", 99));
            Assert.Equal(6, data.GetMachineObject(tray.GetReference()).GetValue<int>("Rows"));
        }

        [Fact]
        public void RenamingToANameInUseIsRefusedAndATakenRoleCannotOpenASession()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var maintenance = factory.GetService<IMachineMaintenanceService>();
            var wash1 = data.GetMachineObjectByName("Wash1").Single();

            // A name clash is reported as false, not as an exception: Wash2 is taken, Wash3 is
            // free.
            Assert.False(maintenance.RenameMachineObject(wash1.GetReference(), "Wash2"));
            Assert.True(maintenance.RenameMachineObject(wash1.GetReference(), "Wash3"));
            Assert.Equal(new[] { "WashStation1", "Wash3" }, data.GetMachineObjectPath(wash1.GetReference()));

            var local = factory.GetService<IMachineLocalService>();
            local.OpenClientSession(Guid.NewGuid(), Base.Session.ClientLocation.InProcess, "Terminal", "first");
            // The Terminal role is already held by the first session, so a second client asking
            // for it is denied despite a different id and name.
            Assert.Throws<Base.Exceptions.PalAccessDeniedException>(
                () => local.OpenClientSession(Guid.NewGuid(), Base.Session.ClientLocation.InProcess, "Terminal", "second"));
        }
    }
}
