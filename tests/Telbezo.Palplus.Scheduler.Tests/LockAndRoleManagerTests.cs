/*
 * Drives LockAndRoleManager against a simulated machine: clients connect by opening sessions, and
 * the manager hears of them through ClientStateChanged. Each test gets a fresh machine and
 * manager, since xUnit builds a new instance per test. The settings provider keeps settings in
 * memory, so a test changes the access mode by editing what ReadSettings returns.
 */
using System;
using Telbezo.Palplus.Base.Session;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scheduler.Implementation;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Xunit;

namespace Telbezo.Palplus.Scheduler.Tests
{
    public class LockAndRoleManagerTests
    {
        private sealed class SettingsProvider : ISchedulerSettingsProvider
        {
            /// <summary>
            /// ReadSettings hands out this same instance until WriteSettings replaces it.
            /// </summary>
            private ISchedulerSettings settings = SchedulerSettings.Default;

            public ISchedulerSettings ReadSettings() => settings;

            public ISchedulerSettings WriteSettings(ISchedulerSettings newSettings) => settings = newSettings;
        }

        private readonly IMachineLocalService machine;
        private readonly SettingsProvider settings = new SettingsProvider();
        private readonly LockAndRoleManager manager;

        public LockAndRoleManagerTests()
        {
            var services = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            machine = services.GetService<IMachineLocalService>();
            // The 2 is the number of locks the first test expects to be granted at once.
            manager = new LockAndRoleManager(2, services.GetService<IMachineControlService>(), settings);
            // The handler is attached before the scheduler's session opens, so the manager sees
            // that session too.
            machine.ClientStateChanged += (sender, e) => manager.OnClientStateChanged(e.Client, e.State);
            machine.OpenClientSession(MachineAccessHelper.SchedulerClientId, ClientLocation.InProcess, "Scheduler", "Scheduler");
        }

        private string Connect(string role)
        {
            var clientId = Guid.NewGuid();
            // Each client needs its own role, since a role in use refuses another session; the id
            // is returned as a string, the form the manager takes.
            machine.OpenClientSession(clientId, ClientLocation.Remote, role, role + " desktop");
            return clientId.ToString();
        }

        [Fact]
        public void LockIsGrantedToTheAllowedNumberOfClientsAndRefusedToTheNext()
        {
            var first = Connect("CDS1");
            var second = Connect("CDS2");
            var third = Connect("CDS3");
            bool changed;

            Assert.True(manager.Lock(first, "first", out changed));
            Assert.True(changed);
            Assert.True(manager.Lock(second, "second", out changed));
            Assert.False(manager.Lock(third, "third", out changed));
            Assert.False(changed);
            Assert.Equal(2, manager.NumberOfReservedLocks);

            Assert.True(manager.Unlock(first));
            // Unlocking the first client frees a slot for the third.
            Assert.True(manager.Lock(third, "third", out changed));
        }

        [Fact]
        public void ConnectedClientsCanBeListedWhileAClientUnlocks()
        {
            var first = Connect("CDS1");
            var second = Connect("CDS2");
            bool changed;
            manager.Lock(first, "first", out changed);
            manager.Lock(second, "second", out changed);

            // The enumeration must survive an Unlock midway; the unlocked client stays listed
            // because its session is still open.
            using (var ids = manager.GetConnectedClientsId().GetEnumerator())
            {
                Assert.True(ids.MoveNext());
                Assert.True(manager.Unlock(second));

                Assert.True(ids.MoveNext());
                Assert.Equal(second, ids.Current);
            }
        }

        [Fact]
        public void ExclusiveAccessLetsOnlyOneClientLock()
        {
            settings.ReadSettings().AccessMode = SchedulerAccessMode.Exclusive;
            var first = Connect("CDS1");
            var second = Connect("CDS2");
            bool changed;

            Assert.True(manager.Lock(first, "first", out changed));
            Assert.False(manager.CanLock(second));
        }
    }
}
