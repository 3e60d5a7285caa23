/*
 * Keeps one process-wide table, shared through static members, that maps each activity name to its
 * UpdateDurationMeasurement observer.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Performance
{
    public class ActivityDurationMeasurement
    {
        private static readonly IDictionary<string, UpdateDurationMeasurement> dictionary = 
            new ConcurrentDictionary<string, UpdateDurationMeasurement>();

        public static void AddOrUpdateObserver(string activityName, UpdateDurationMeasurement observer)
        {
            // Registering a name again replaces its observer, so each name has at most one.
            if (!dictionary.ContainsKey(activityName))
            {
                dictionary.Add(activityName, observer);
            }
            else
            {
                dictionary[activityName] = observer;
            }
        }

        public static bool TryGetObserver(string activityName, out UpdateDurationMeasurement observer)
        {
            // For an unregistered name, returns false and sets observer to null.
            return dictionary.TryGetValue(activityName, out observer);
        }
    }
}
