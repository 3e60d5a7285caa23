/*
 * Adapts a direct, in-process service to the driver's API layer. The connection methods Connect,
 * CheckConnect and Recover are empty here. Busy and processing state come from the assigned
 * DirectService. That property must be set before Attach, which subscribes to the service's
 * execution-state event so each change is relayed to the driver as a status change. Disconnect and
 * Dispose end the service and remove that subscription.
 */
using System;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    internal class DirectApiLayer : BaseApiLayer
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public PalPlusDriverDirectService DirectService { get; set; }

        public DirectApiLayer(PalPlusDriver driver)
            : base(driver)
        {
        }

        public void Attach()
        {
            // Attaching without a service fails at once, before any event subscription is made.
            if (DirectService == null)
            {
                throw new NullReferenceException("DirectService not assigned!");
            }
            DirectService.ExecutingStateChanged += DirectService_IsProcessing;
        }

        private void DirectService_IsProcessing(object sender, EventArgs e)
        {
            Driver.FireOnDriverStatusChanged();
        }

        public override void UpdateBusyState(bool fireDriverStatusChanged)
        {
        }

        /// <summary>
        /// IsBusy is fixed at false in this layer; only IsProcessing reflects work, and it is read
        /// live from the service.
        /// </summary>
        public override bool IsBusy => false;

        public override bool IsProcessing
        {
            get
            {
                if (DirectService == null)
                {
                    return false;
                }
                return DirectService.IsExecutingActivities;
            }
        }

        /// <summary>
        /// With verifyLock the method tries to take the maintenance lock and returns whether that
        /// succeeded; without it, it only reports whether the service already holds that lock.
        /// </summary>
        public override bool AllowMaintenanceAccess(bool verifyLock)
        {
            if (verifyLock)
            {
                return DirectService.Lock(PalPlusResourceLockType.Maintenance);
            }
            if (DirectService.HasLock(PalPlusResourceLockType.Maintenance))
            {
                return true;
            }
            return false;
        }

        public override void Recover(Guid previousClientId)
        {
        }

        public override void Connect(string host, int port, string role)
        {
        }

        public override void CheckConnect(string host, int port, string role)
        {
        }

        public override void Disconnect()
        {
            if (DirectService != null)
            {
                DirectService.Disconnect();
                DirectService.ExecutingStateChanged -= DirectService_IsProcessing;
            }
            UpdateBusyState(fireDriverStatusChanged: true);
        }

        public override void Dispose()
        {
            if (DirectService != null)
            {
                DirectService.Dispose();
                DirectService.ExecutingStateChanged -= DirectService_IsProcessing;
            }
        }
    }
}
