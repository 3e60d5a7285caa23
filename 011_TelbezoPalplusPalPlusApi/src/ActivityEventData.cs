/*
 * Represents an event raised within an activity session as a name, a time stamp and an ordered
 * list of name and value arguments. Both classes are read-only after construction, and ToString
 * renders an event as Name(a=1, b=2).
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   /// <summary>
   /// An event emitted within an activity session, with its named arguments.
   /// </summary>
   public class ActivityEventData
   {
      public ActivityEventData(string eventName, IEnumerable<ActivityEventArgumentData> eventArguments, DateTime timeStamp)
      {
         // A null name and an empty name both throw ArgumentNullException.
         if (string.IsNullOrEmpty(eventName))
         {
            throw new ArgumentNullException("eventName");
         }
         EventName = eventName;
         // The arguments are copied to an array, so later changes to the caller's collection do
         // not show here. A null sequence becomes no arguments, which prints as Name().
         EventArguments = (eventArguments ?? Enumerable.Empty<ActivityEventArgumentData>()).ToArray();
         TimeStamp = timeStamp;
      }

      public string EventName { get; private set; }

      public IEnumerable<ActivityEventArgumentData> EventArguments { get; private set; }

      public DateTime TimeStamp { get; private set; }

      public override string ToString()
      {
         return EventName + "(" + string.Join(", ", EventArguments.Select(a => a.ToString()).ToArray()) + ")";
      }
   }

   /// <summary>
   /// A named argument of an activity event.
   /// </summary>
   public class ActivityEventArgumentData
   {
      public ActivityEventArgumentData(string name, string value)
      {
         Name = name;
         Value = value;
      }

      public string Name { get; private set; }

      public string Value { get; private set; }

      public override string ToString()
      {
         return Name + "=" + Value;
      }
   }
}
