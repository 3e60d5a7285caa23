namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// represents the lock type of PalPlus lockdown mode.
    /// </summary>
    public enum PalPlusLockType
    {
        /// <summary>
        /// There are no locks set.
        /// </summary>
        None = 0,

        /// <summary>
        /// a maintenance lock has been set
        /// </summary>        
        Maintenance,

        /// <summary>
        /// a operation lock has been set 
        /// </summary>                               
        Operation,
        // The lock manager's names: the scheduler lock is the operation lock, the resource
        // control lock the maintenance lock.
        SchedulerLock = Operation,
        ResourceControlLock = Maintenance,
        MaintainanceLock = 3,
    }        
}
