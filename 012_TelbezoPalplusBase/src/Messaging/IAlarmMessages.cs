using System;

namespace Telbezo.Palplus.Base.Messaging
{
    /// <summary>
    /// Contract for the set of currently reported alarms and how each one is resolved, individually
    /// or all at once.
    /// </summary>
    public interface IAlarmMessages
    {
        /// <summary>
        /// Carries no event data, so handlers re-read GetAlarms or GetAlarmsCount after it fires.
        /// </summary>
        event EventHandler SystemAlarmsChanged;

        /// <summary>
        /// Resolve alarm considering alarmAction or use message default handler is none defined
        /// </summary>
        /// <param name="message">the message reported on alarm</param>
        /// <param name="alarmAction">the message action defined by user</param>
        void ResolveAlarm(ISystemMessage message, MessageAction alarmAction);

        /// <summary>
        /// Resolve all alarms using its default handler
        /// </summary>
        void ResolveAllAlarms();

        /// <summary>
        /// Get reported alarms array
        /// </summary>
        /// <returns>reported alarms</returns>
        ISystemMessage[] GetAlarms();

        /// <summary>
        /// Get reported alarms count
        /// </summary>
        /// <returns>reported alarms count</returns>
        int GetAlarmsCount();

        int ErrorCount { get; }
    }
}
