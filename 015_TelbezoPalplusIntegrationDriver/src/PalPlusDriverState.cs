namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the status of a PalPlusDriver.
    /// </summary>    
    public enum PalPlusDriverState
    {
        /// <summary>
        /// System has been <b>Interrupted</b>, see corresponding events for a more detailed description
        /// </summary>        
        Interrupted = 0,

        /// <summary>
        /// System is <b>Ready</b>. It is ready to perform system activities like starting methods, etc.
        /// </summary>
        Ready = 1,

        /// <summary>
        /// System is <b>Running</b>. It is currently performing instrument activities e.g. running a method.
        /// </summary>
        Running = 2,

        /// <summary>
        /// System has encountered an <b>Error</b>. Either the user or the maintenance must resolve this error.
        /// </summary>
        Error = 3,

        /// <summary>
        /// System is <b>Busy</b>. It is performing internal activities, that are not visible to the user and that cannot be interrupted.
        /// </summary>
        Busy = 4,

        /// <summary>
        /// Interrupted is zero, so a default-initialized state reads as Interrupted, not Ready.
        /// Disconnected is 5 and Offline is 6.
        /// </summary>
        Disconnected = 5,

       /// <summary>
        /// System is <b>Offline</b>. It is not part of the terminal`s state model, but we can synchronize with the robot.
       /// </summary>
        Offline = 6,
        Connecting = 7,
        ChangingDriverMode = 8,
        DirverNotReady = 9,
        Maintenance = 10,
        EquipmentBeingMaintained = 11,
        Stop = 12
    }
}
