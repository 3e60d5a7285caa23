using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines provisions to obtain and return robot locks.
    /// </summary>
    public interface IResourceLocking
    {
        /// <summary>
        /// Informs about an obtainable robot lock.
        /// </summary>
        event Action RobotLockFree;

        /// <summary>
        /// Obtains a robot lock for the scheduler that shares the robot.
        /// </summary>
        /// <returns>true, if the lock has been obtained, false otherwise.</returns>
        bool AcquireLock();

        /// <summary>
        /// Returns a robot lock for the scheduler that shares the robot.
        /// </summary>
        void ReturnLock();

        /// <summary>
        /// Retrieves a value indicating whether we currently hold the discrete hypothetical critical section
        /// for access to the (physical) robot.
        /// </summary>
        bool HasRobotLock();
    }
}
