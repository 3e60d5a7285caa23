using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Represents a place where signal events are collected.
    /// </summary>
    public interface ISignalEventCollection : ISignalEventPublisher
    {
        /// <summary>
        /// Retrieves signal events which occurred in the given time frame.
        /// </summary>
        IEnumerable<SignalEvent> GetEvents(DateTime from, DateTime to);

        /// <summary>
        /// Removes the signal event from the collection.
        /// </summary>
        void RemoveEvent(SignalEvent signalEvent);

        /// <summary>
        /// Removes all earned signal events.
        /// </summary>
        void Clear();

        /// <summary>
        /// Checks if a signal event is collected which fullfills the requirements of the predicate.
        /// </summary>
        bool Contains(Func<SignalEvent, bool> predicate);

        /// <summary>
        /// Starts collecting events.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops collecting events.
        /// </summary>
        void Stop();
    }
}
