/*
 * Declares the internal contract for taking, checking and releasing locks of a PalPlusLockType; an
 * implementation is attached to the machine control and scheduler administration services, later
 * detached, and reports through flags whether a maintenance or operation lock is held.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    using System;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface;

    internal interface ILockManagerInternal
    {
        Guid ClientId { get; set; }
        
        bool HasMaintenanceLock { get; }

        bool HasOperationLock { get; }

        bool IsLocked { get; }

        string RoleName { get; set; }

        bool AcquireLock(PalPlusLockType lockType);

        bool AssureLock(PalPlusLockType lockType);

        void Attach(IMachineControlService machineControlService, ISchedulerAdministrationService schedulerAdministrationService);

        bool CanLock(PalPlusLockType lockType);

        void Detach();

        bool LimitNumberOfAllowedCds(int newLimit);

        /// <summary>
        /// Releases one given lock type, while ReleaseLocks takes no argument.
        /// </summary>
        bool ReleaseLock(PalPlusLockType lockObject);

        void ReleaseLocks();
    }
}
