using System;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Wraps the machine control service's resource locks for one client id and keeps the locks
    /// this PC is known to hold in CurrentLocks.
    /// </summary>
    internal class Locking
    {
        /// <summary>
        /// A logger for the class.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(Locking).FullName);

        // ========PERFORMANCE OPTIMIZATION START==============
        // If PC locks a resource it has to communicate with the sequencer. This is time critical and happens in
        // main thread, so it has a performance impact! Locking the same ressource again does not need to 
        // notify the sequencer about anything, because it is clear, that noone else can acquire the resource. Therefore
        // it is saved, what is currently locked per PC and only the other resources are checked. This check only needs
        // less then few ms.
        // Only give full access (all resources) if no smart agent is connected to the pc. If one is connected, the
        // check needs to be done properly.        

        /// <summary>
        /// Gets or sets the currently locked resources.
        /// </summary>
        /// <value>
        /// Currently locked resource types by this PC.
        /// </value>
        internal RobotResources CurrentLocks { get; set; }
        // ========PERFORMANCE OPTIMIZATION END==============

        private readonly Guid clientId;
        private readonly IMachineControlService controlService;
        private readonly Object syncHandle = new Object();

        public Locking(Guid clientId, IMachineControlService controlService)
        {
            if (controlService == null)
            {
                throw new ArgumentNullException("controlService");
            }

            this.clientId = clientId;
            this.controlService = controlService;
        }

        internal bool CheckMaintenanceAccess()
        {
            return CheckResourcesInternal(RobotResources.Maintenance);
        }

        internal bool CheckResources(RobotResources resources)
        {
            return CheckResourcesInternal(resources);
        }

        /// <summary>
        /// Any PalException from the service is reported as "cannot lock", the same as a refusal.
        /// </summary>
        private bool CheckResourcesInternal(RobotResources resources)
        {
            try
            {
                return controlService.CanLockResource(clientId, resources);
            }
            catch (PalException)
            {
                // No logging needed. One issue in the past was, that every time when open a method or check 
                // some access rights e.g. if the Maintenance Mode is enabled, an exception is thrown. Since logging is
                // currently on info level in the TracerageApplication.cs file and to keep the log file small, 
                // no logging in this place is needed. Please look at bug 5625 for more information.
                return false;
            }
        }

        internal bool LockMaintenanceResource()
        {
            // Lock and unlock calls are serialized through syncHandle; the check methods are not.
            // None of these methods changes CurrentLocks, so whoever sets it must keep it in step
            // with them.
            lock (syncHandle)
            {
                bool result = controlService.LockResource(clientId, RobotResources.Maintenance);
                logger.Trace("Lock Maintenace Mode : {0}", result);
                return result;
            }
        }

        internal bool LockRoboterResource(RobotResources robotResource)
        {
            lock (syncHandle)
            {
                bool result = controlService.LockResource(clientId, robotResource);
                logger.Trace("Lock resource {0} : {1}", robotResource, result);
                return result;
            }
        }

        internal bool UnlockRoboterResource(RobotResources robotResource)
        {
            lock (syncHandle)
            {
                bool result = controlService.UnlockResource(clientId, robotResource);
                logger.Trace("Unlock resource {0} : {1}", robotResource, result);
                return result;
            }
        }

        internal bool UnlockMaintenanceResource()
        {
            lock (syncHandle)
            {
                bool result = controlService.UnlockResource(clientId, RobotResources.Maintenance);
                logger.Trace("Unlock Maintenace Mode : {0}", result);
                return result;
            }
        }

        /// <summary>
        /// Returns true only if every resource not already held in CurrentLocks can be locked; if
        /// maintenance access and both robots are held, no service call is made and the result is
        /// true.
        /// </summary>
        internal bool CanAcquireAnyLock()
        {
            bool result = true;

            // look at bug 5774 for more information
            // only check if we do not have the lock, to provide good performance
            if(((int)CurrentLocks & (int)RobotResources.Maintenance) == 0)
                result &= CheckMaintenanceAccess();
            // The &= operator does not short-circuit, so every unheld resource is still queried
            // after an earlier check has failed.
            if(((int)CurrentLocks & (int)RobotResources.LeftHead) == 0)
                result &= CheckResourcesInternal(RobotResources.LeftHead);
            if(((int)CurrentLocks & (int)RobotResources.RightHead) == 0)
                result &= CheckResourcesInternal(RobotResources.RightHead);

            return result;
        }
    }
}
