namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The operation state of the machine (see StateDescription). Operational and ServiceLocked are
    /// other names for ActivityExecution and ServiceLock.
    /// </summary>
    public enum MachineOperationState
    {
        Off,
        ActivityExecution,
        OperationSetup,
        BackupRestore,
        ServiceLock,
        Operational = ActivityExecution,
        ServiceLocked = ServiceLock
    }
}
