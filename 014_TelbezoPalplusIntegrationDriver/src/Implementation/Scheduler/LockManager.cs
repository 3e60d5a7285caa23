using System;
using System.ServiceModel;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler {
	/// <summary>
	/// Responsible to acquire, request and release locks
	/// </summary>
	internal class LockManager : ILockManagerInternal {

		private static readonly Logger logger = LogManager.GetLogger(typeof (LockManager).FullName); 

		/// <summary>
		/// Returns whether lock for maintenance is acquired or not.
		/// </summary>
		public bool HasMaintenanceLock { get; private set; }

		/// <summary>
		/// Returns whether lock for scheduler is acquired or not.
		/// </summary>
		public bool HasOperationLock { get; private set; }

		#region Private members

		/// <summary>
		/// Machine control service, used to communicate with the driver.
		/// </summary>
		private IMachineControlService machineControlService;

		/// <summary>
		/// Scheduler service, used to communicate with the scheduler.
		/// </summary>
		private ISchedulerAdministrationService schedulerAdministrationService;

		/// <summary>
		/// Indicates whether maintenance lock was successfully acquired or not.
		/// </summary>
		private bool maintenanceLock;

		/// <summary>
		/// Indicates whether operation lock was successfully acquired or not.
		/// </summary>
		private bool operationLock;

		private string _roleName;

		#endregion

		/// <summary>
		/// Attaches the manager to the specified services
		/// </summary>
		/// <param name="machineControlService">The driver maintenance interface</param>
		/// <param name="schedulerAdministrationService">The schedulerAdministrationService for lock release and scheduler interface</param>
		/// <exception cref="ArgumentNullException">If either service is null</exception>
		public void Attach(IMachineControlService machineControlService,
			ISchedulerAdministrationService schedulerAdministrationService) {
			// Both services are checked before either is stored, so a rejected call keeps the
			// services attached before.
			if (machineControlService == null)
				throw new ArgumentNullException("machineControlService");

			if (schedulerAdministrationService == null)
				throw new ArgumentNullException("schedulerAdministrationService");

			this.machineControlService = machineControlService;
			this.schedulerAdministrationService = schedulerAdministrationService;
		}

		/// <summary>
		/// Detaches the manager
		/// </summary>
		public void Detach() {
			// After this, lock and release helpers return false. CanLock and
			// LimitNumberOfAllowedCds may use the services directly, so they need a new Attach.
			machineControlService = null;
			schedulerAdministrationService = null;
		}

		/// <summary>
		/// Checks whether a lock can be acquired.
		/// </summary>
		/// <param name="lockType">Lock to check</param>
		/// <returns>
		/// 	<c>true</c> If lock could be acquired
		/// 	<c>false</c> If lock could not be acquired
		/// </returns>
		public bool CanLock(PalPlusLockType lockType) {
			switch(lockType) {
				// Returns true only when this manager holds neither lock. No service is asked.
				case PalPlusLockType.MaintainanceLock:
					if(operationLock)			
				   		return false;
					
					if(maintenanceLock)
				   		return false;

					return true;

				case PalPlusLockType.ResourceControlLock:
					if(operationLock)
						return false;

					if(maintenanceLock)
						return true;

					// Only reached when neither lock is held here. The driver service decides, and
					// it must be attached.
					return machineControlService.CanLockResource(ClientId, RobotResources.Maintenance);

				case PalPlusLockType.SchedulerLock:
					if(maintenanceLock)
						return false;

					if(operationLock)
						return true;

					return schedulerAdministrationService.CanLock(ClientId.ToString());
			}

			// Unknown enum values are refused.
			return false;
		}

		/// <summary>
		/// Tries to acquire the specified lock
		/// </summary>
		/// <returns>
		/// 	<c>true</c> If Lock has been acquired
		/// 	<c>false</c> If lock could not be acquired
		/// </returns>
		public bool AcquireLock(PalPlusLockType lockType) {
			if(IsLocked) {
				// Holding the scheduler lock refuses the maintenance lock, and holding the
				// maintenance lock refuses the scheduler lock, so the driver never holds both.
				// Asking again for the lock already held goes on to the service call.
				if(IsSameLock(lockType, PalPlusLockType.ResourceControlLock) && operationLock)
					return false;

				if(IsSameLock(lockType, PalPlusLockType.SchedulerLock) && maintenanceLock)
					return false;

			}
		
			// Any other lock type, MaintainanceLock included, falls through to false. A
			// PalException is logged and gives false. Communication and timeout failures are
			// rethrown as DriverCommunicationException.
			try {
				if(IsSameLock(lockType,PalPlusLockType.ResourceControlLock))
					return (maintenanceLock = AcquireMaintenanceLock());

			   	if(IsSameLock(lockType, PalPlusLockType.SchedulerLock))
					return operationLock = AcquireOperationLock();
				
			} catch(PalException ex) {
				logger.ErrorException("Cannot acquire lock", ex);
			}
			catch(CommunicationException e) {
				throw new DriverCommunicationException("Communication error.", e);
			}
			catch(TimeoutException e) {
				throw new DriverCommunicationException("Communication error.", e);
			}

			return false;
		}

		/// <summary>
		/// Tries to lock the specified resource
		/// </summary>
		/// <returns>True has been acquired, otherwise false</returns>
		public bool AssureLock(PalPlusLockType lockType) {
			try {
				// This sets only the public Has properties, not the private fields that CanLock,
				// IsLocked and ReleaseLock read. It also skips the check against the other lock.
				if(IsSameLock(lockType,PalPlusLockType.ResourceControlLock))
					return HasMaintenanceLock = LockMaintenance();

				if(IsSameLock(lockType,PalPlusLockType.SchedulerLock))
					return HasOperationLock = LockScheduler();
			}
			catch(PalException) { }
			catch(CommunicationException e) {
				throw new DriverCommunicationException("Communication error.",e);
			}
			catch(TimeoutException e) {
				throw new DriverCommunicationException("Communication error.", e);
			}

			return false;
		}

		/// <summary>
		/// Releases the specified lock.
		/// </summary>
		/// <param name="lockObject">Maintenance or scheduler lock to release</param>
		/// <returns>True if the lock was successfully unlocked</returns>
		public bool ReleaseLock(PalPlusLockType lockObject) {
			if(IsSameLock(lockObject, PalPlusLockType.ResourceControlLock)) {
				if(ReleaseMaintenanceLock()) {
					// Both flags are cleared because AcquireLock lets at most one be set. If the
					// release fails, or no service is attached, both flags stay as they were.
					maintenanceLock = false;
					operationLock = false;
					HasMaintenanceLock = false;
					return true;
				}
			} else if(IsSameLock(lockObject, PalPlusLockType.SchedulerLock)) {
				if(ReleaseOperationLock()) {
					maintenanceLock = false;
					operationLock = false;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Release both maintenance and scheduler lock
		/// </summary>
		public void ReleaseLocks() {
			// Each release is tried on its own and its result is discarded, so a failed release is
			// not reported.
			ReleaseLock(PalPlusLockType.ResourceControlLock);
			ReleaseLock(PalPlusLockType.SchedulerLock);
		}

		/// <summary>
		/// Limits the number of allowed concurrent carrier objects.
		/// </summary>
		/// <param name="newLimit">Maximum number of allowed CDs</param>
		/// <returns>True if the mode could be changed</returns>
		public bool LimitNumberOfAllowedCds(int newLimit) {
			// A limit below one throws. A limit of 1 selects SingleCd and any larger limit selects
			// ParallelCds, so 4 gives ParallelCds. The number itself is never sent to the
			// scheduler.
			if(newLimit < 1)
				throw new ArgumentOutOfRangeException("newLimit");
			
			try {
			    // Needs Attach first, since the service is not null-checked here. Only a
			    // PalException becomes false.
			    schedulerAdministrationService.SetAccessMode(ClientId.ToString(),
									  newLimit <= 1 ? SchedulerAccessMode.Exclusive : SchedulerAccessMode.Shared);

				return true;
			}
			catch(PalException) { }

			return false;
		}

		/// <summary>
		/// Internal method to lock the resource.
		/// </summary>
		/// <returns>True if lock could be acquired</returns>
		private bool AcquireMaintenanceLock() {
			try {
				return HasMaintenanceLock = LockMaintenance();
			}
			catch(PalException ex) {
				logger.ErrorException("Internal error while acquiring a maintenance lock.", ex);
			}

			return false;
		}

		/// <summary>
		/// Internal method to lock the scheduler.
		/// </summary>
		/// <returns>True if lock could be acquired</returns>
		private bool AcquireOperationLock() {
			try {
				return HasOperationLock = LockScheduler();
			}
			catch(PalException) {
				return false;
			}
		}

		/// <summary>
		/// Releases (previously acquired) resource control lock
		/// </summary>
		/// <returns>True if lock could be released</returns>
		private bool ReleaseMaintenanceLock() {
			// After Detach this returns false, so ReleaseLock leaves its flags set.
			if(machineControlService == null)
				return false;

			try {
				return machineControlService.UnlockResource(ClientId, RobotResources.Maintenance);
			}
			catch(PalException) {
				return false;
			}
		}

		/// <summary>
		/// Releases (previously acquired) scheduler lock
		/// </summary>
		/// <returns>True if the scheduler has been unlocked, otherwise false</returns>
		private bool ReleaseOperationLock() {
			if(schedulerAdministrationService == null)
				return false;
			
			try {
				UnlockScheduler();
				HasOperationLock = false;
			}
			catch(PalException) {
				logger.Error("Unlock operation failed.");
			}

			// Returns false without touching state when the scheduler service is not attached.
			return !HasOperationLock;
		}

		/// <summary>
		/// Returns if the driver has locked something
		/// </summary>
		/// <returns>True if any lock has been acquired before, otherwise false</returns>
		public bool IsLocked {
			get { return operationLock || maintenanceLock; }
		}

		/// <summary>
		/// Returns true if locks are equal
		/// </summary>
		/// <param name="lock">The lock to compare to</param>
		/// <param name="other">The other lock to compare to</param>
		/// <returns>True if both types are equal</returns>
		private static bool IsSameLock(PalPlusLockType @lock, PalPlusLockType other) {
			return @lock == other;
		}

		/// <summary>
		/// Gets or sets the client id.
		/// </summary>
		public Guid ClientId { get; set; }

		/// <summary>
		/// Gets or sets the name of the role.
		/// </summary>
		public string RoleName {
			get { return _roleName; }
			set { _roleName = value; }
		}

		#region Service calls

		private bool LockScheduler() {
			try {
				return schedulerAdministrationService != null ? 
					schedulerAdministrationService.Lock(ClientId.ToString(),"PALplus Driver " + RoleName) : false;
			}
			catch(CommunicationException e) {
				logger.ErrorException("Cannot acquire lock due to communication error.",e); 
			}
			catch(TimeoutException e) {
				logger.ErrorException("Cannot acquire lock due to communication error.",e);
			}
			catch(PalException e) {
				logger.ErrorException("Lock operation failed.",e);
			}

			return false;
		}

		private bool LockMaintenance() {
			try {
				// Every listed error is swallowed and gives false.
				return machineControlService.LockResource(ClientId, RobotResources.Maintenance);
			}
			catch(TimeoutException) { }
			catch(CommunicationException) { }
			catch(PalException) { }

			return false;
		}

		private void UnlockScheduler() {
			try {
				if(schedulerAdministrationService != null)
					schedulerAdministrationService.Unlock(ClientId.ToString());
			}
			catch(PalException e) {
				logger.ErrorException("Unlock operation failed.",e);
				throw;
			}
		}

		#endregion
	}
}
