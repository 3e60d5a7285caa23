/*
 * Session client with an id, location, role and description; it registers and unregisters resource
 * objects, records the event types it supports, and reports its age and the time since it timed
 * out.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Session
{
    public interface IClient
    {
        Guid ClientId { get; }
        ClientLocation Location { get; }
        String Role { get; }
        String Description { get; }
        void Register(Object value);
        void Unregister(Object value);
        IEnumerable<Object> Resources { get; }
        void RegisterEventTypes(IEnumerable<String> eventTypes);
        IEnumerable<string> SupportedEventTypes { get; }
        TimeSpan Age { get; }
        TimeSpan TimedOutSince { get; }
    }
}
