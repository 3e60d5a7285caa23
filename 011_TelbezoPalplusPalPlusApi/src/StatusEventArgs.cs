namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// Carries a status message emitted by the machine.
   /// </summary>
   public class StatusEventArgs : EventArgs
   {
      public StatusEventArgs(StatusMessage statusMessage)
      {
         StatusMessage = statusMessage;
      }

      public StatusMessage StatusMessage { get; private set; }
   }
}

namespace Telbezo.Palplus.Base
{
   using System;

   /// <summary>
   /// Carries a notification the machine raised.
   /// </summary>
   public class NotificationEventArgs : EventArgs
   {
      public NotificationEventArgs(Notification notificationEvent)
      {
         NotificationEvent = notificationEvent;
      }

      public Notification NotificationEvent { get; private set; }
   }
}

namespace Telbezo.Palplus.Base.Logbook
{
   using System;
   using System.Xml.Serialization;

   /// <summary>
   /// A logbook entry that can be written to and read from XML.
   /// </summary>
   public interface ISerializableLogbookEntry : ILogbookEntry, IXmlSerializable
   {
      /// <summary>
      /// Gets the offset of the time stamp to UTC in hours.
      /// </summary>
      double UtcOffsetInHours { get; }
   }

   /// <summary>
   /// Carries a logbook entry that was just added.
   /// </summary>
   public class LogbookEntryCreatedEventArgs : EventArgs
   {
      public LogbookEntryCreatedEventArgs(ILogbookEntry entry)
      {
         Entry = entry;
      }

      public ILogbookEntry Entry { get; private set; }
   }
}
