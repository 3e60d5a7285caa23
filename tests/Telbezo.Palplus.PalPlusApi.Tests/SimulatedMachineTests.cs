using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Xunit;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class SimulatedMachineTests
    {
        [Fact]
        public void A1_SimulatedMachineListsSavesTeachesExecutesAndReportsStatus()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var execution = factory.GetService<IMachineExecutionService>();
            var status = factory.GetService<IMachineStatusService>();
            var changes = new List<MachineObjectEventArgs>();
            var messages = new List<StatusMessage>();
            data.MachineObjectChanged += (s, e) => changes.Add(e);
            status.StatusMessageChanged += (s, e) => messages.Add(e.StatusMessage);

            var names = data.GetMachineObjects(ParameterFragment.All, true).Select(o => ((IParameterContainer)o).Name).ToList();
            Assert.Contains("RobotArmLeft", names);
            Assert.Contains("LS1", names);
            Assert.Contains("Tray1", names);
            Assert.Contains("WashStation1", names);
            Assert.Contains("ParkStation1", names);

            var tray = data.GetMachineObjectByName("Tray1").Single();
            var update = tray.CreateUpdateObject();
            update.SetValue<int>("CurrentIndex", 7);
            data.SaveMachineObject(update);
            Assert.Equal(7, data.GetMachineObject(tray.GetReference()).GetValue<int>("CurrentIndex"));

            var position = new Vector(131.5, 84.0, 41.0, "mm");
            var taught = data.Teach(RobotResources.LeftHead, tray.GetReference(), new[] { position });
            Assert.Equal(position, taught.TeachPointsLeftHead.Single());

            using (var session = execution.BeginActivitySession(factory.GetService<IMachineControlService>().ClientId, RobotResources.LeftHead, "A1"))
            {
                var activity = new ActivityData(data.GetActivityDescription("GetObjectPosition"));
                activity.SetValue("Target", tray.GetReference());
                var result = session.ExecuteActivity(activity);
                Assert.False(result.HasFailed);
                Assert.Equal(position, result.GetValue<Vector>("ReturnValue"));
                session.EmitStatusMessage(new StatusMessage("A1.Done", "position read"));
            }

            Assert.Equal(new[] { "Tray1", "Tray1" }, changes.Select(c => ((IParameterContainer)c.ModifiedMachineObject).Name));
            Assert.Equal("position read", messages.Single().Message);
        }

        [Fact]
        public void ActivityRejectsParametersItsDescriptionDoesNotHave()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var activity = new ActivityData(factory.GetService<IMachineDataService>().GetActivityDescription("ChangeTool"));

            Assert.Throws<Base.Exceptions.PalResourceNotAvailableException>(() => activity.SetValue("Target", (object)null));
        }

        [Fact]
        public void SavingAnUnknownObjectOrAValueOutOfRangeIsRefused()
        {
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateSimulatedOffline());
            var data = factory.GetService<IMachineDataService>();
            var tray = data.GetMachineObjectByName("Tray1").Single();

            var stranger = new MachineObjectData(tray.MachineObjectDescription, Guid.NewGuid(), "Stranger", null, null, null);
            Assert.Throws<Base.Exceptions.PalResourceNotAvailableException>(() => data.SaveMachineObject(stranger));

            var update = tray.CreateUpdateObject();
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

            Assert.False(maintenance.RenameMachineObject(wash1.GetReference(), "Wash2"));
            Assert.True(maintenance.RenameMachineObject(wash1.GetReference(), "Wash3"));
            Assert.Equal(new[] { "WashStation1", "Wash3" }, data.GetMachineObjectPath(wash1.GetReference()));

            var local = factory.GetService<IMachineLocalService>();
            local.OpenClientSession(Guid.NewGuid(), Base.Session.ClientLocation.InProcess, "Terminal", "first");
            Assert.Throws<Base.Exceptions.PalAccessDeniedException>(
                () => local.OpenClientSession(Guid.NewGuid(), Base.Session.ClientLocation.InProcess, "Terminal", "second"));
        }
    }
}
