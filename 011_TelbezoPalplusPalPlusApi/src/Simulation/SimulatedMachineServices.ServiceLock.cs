/*
 * Keeps a single service lock owner. ActivateServiceLock records the client and switches the
 * machine to ServiceLock with exclusive access, and ReleaseServiceLock returns it to Operational
 * with shared access. Both report the new state through OperationModeChanged, and Guid.Empty in
 * serviceLockOwner means no client holds the lock.
 */
using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// The service lock of the simulated machine: one client at a time puts the machine into the
    /// ServiceLock operation state, and that client releases it again.
    /// </summary>
    partial class SimulatedMachineServices
    {
        private Guid serviceLockOwner = Guid.Empty;

        public void ActivateServiceLock(Guid clientId)
        {
            // The holder itself may activate again, which sends the state change once more.
            if (!CheckServiceLockAvailable(clientId))
            {
                throw new PalInvalidOperationException("The service lock is held by another client.");
            }

            serviceLockOwner = clientId;
            SetOperationState(MachineOperationState.ServiceLock, AccessMode.Exclusive);
        }

        public void ReleaseServiceLock(Guid clientId)
        {
            // A release by any other client is ignored without error.
            if (serviceLockOwner != clientId)
            {
                return;
            }

            serviceLockOwner = Guid.Empty;
            SetOperationState(MachineOperationState.Operational, AccessMode.Shared);
        }

        public bool CheckServiceLockAvailable(Guid clientId)
        {
            return serviceLockOwner == Guid.Empty || serviceLockOwner == clientId;
        }

        private void SetOperationState(MachineOperationState operationState, AccessMode accessMode)
        {
            // Locked resources carry over and any pending action is cleared.
            _stateDescription = new StateDescription(operationState, accessMode, _stateDescription.LockedResources, MachineStatePendingAction.None);
            if (OperationModeChanged != null)
            {
                OperationModeChanged(this, new StateDescriptionEventArgs(_stateDescription));
            }
        }
    }
}
