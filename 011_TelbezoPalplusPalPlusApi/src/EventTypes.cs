using System.Collections.Generic;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Unique identifiers for event message types.
    /// </summary>
    public static class EventTypes
    {
        /// <summary>
        /// Event raised when the Machine's operation mode (i.e. INIT, PREP, READY) has changed.
        /// </summary>
        public const string OperationModeChanged = "OperationModeChanged";
        
        /// <summary>
        /// Event raised whenever the Machine's status message has changed.
        /// </summary>
        public const string StatusMessageChanged = "StatusMessageChanged";
        
        /// <summary>
        /// Event raised whenever the Machine has received a system message.
        /// </summary>
        public const string NotificationReceived = "NotificationReceived";
        
        /// <summary>
        /// Event raised whenever new system alarms have been registered in the system.
        /// </summary>
        public const string SystemAlarmsChanged = "SystemAlarmsChanged";

        /// <summary>
        /// Event raised whenever a Machine Object is updated.
        /// </summary>
        public const string MachineObjectChanged = "MachineObjectChanged";

        /// <summary>
        /// Event raised when the machine has been stopped at the next activity.
        /// </summary>
        public const string StoppedAtNextActivity = "StoppedAtNextActivity";
        
        /// <summary>
        /// Event raised whenever a schedule is updated.
        /// </summary>
        public const string ScheduleUpdated = "ScheduleUpdated";
        
        /// <summary>
        /// Event raised whenever a schedule execution step has changed.
        /// </summary>
        public const string ScheduleExecutionEvent = "ScheduleExecutionEvent";
        
        /// <summary>
        /// Event raised when sample state has changed.
        /// </summary>
        public const string SampleStateChanged = "SampleStateChanged";

        /// <summary>
        /// Event raised when a sequence has been aborted.
        /// </summary>
        public const string SequenceAborted = "SequenceAborted";

        /// <summary>
        /// Event raised when a sequence has been started.
        /// </summary>
        public const string SequenceStarted = "SequenceStarted";

        /// <summary>
        /// Event raised when a sequence has finished.
        /// </summary>
        public const string SequenceFinished = "SequenceFinished";

        /// <summary>
        /// Event raised when an activity has changed.
        /// </summary>
        public const string ActivityChanged = "ActivityChanged";

        /// <summary>
        /// Event raised when an injected signal has been set.
        /// </summary>
        public const string InjectedSignalSet = "InjectedSignalSet";

        /// <summary>
        /// Event raised when a logbook entry has been added.
        /// </summary>
        public const string LogbookEntryAdded = "LogbookEntryAdded";

        /// <summary>
        /// Returns the event types used when no explicit list is given. It yields ten of the
        /// fifteen constants. SequenceStarted, SequenceFinished, ActivityChanged, InjectedSignalSet
        /// and LogbookEntryAdded are left out, so a caller only gets those by asking for them by
        /// name. The sequence is built lazily, so each enumeration yields the same values in the
        /// same order.
        /// </summary>
        public static IEnumerable<string> GetDefaultEventTypes()
        {
            yield return OperationModeChanged;
            yield return NotificationReceived;
            yield return StatusMessageChanged;
            yield return SystemAlarmsChanged;
            yield return MachineObjectChanged;
            yield return StoppedAtNextActivity;
            yield return SampleStateChanged;
            yield return ScheduleUpdated;
            yield return SequenceAborted;
            yield return ScheduleExecutionEvent;
        }
    }
}
