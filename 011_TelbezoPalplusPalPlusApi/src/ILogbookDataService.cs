namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base.Logbook;
   using Telbezo.Palplus.Base.Messaging;
   using System.Collections.Generic;
   using System;

   /// <summary>
   /// Read and delete access to the logbook. Entries can be filtered by severity, by day, or as the
   /// newest or oldest N entries, and NewEntryAdded is raised when an entry is added.
   /// </summary>
   public interface ILogbookDataService : IService
   {
      /// <summary>
      ///   New LogbookEntry has been added
      /// </summary>
      event EventHandler<LogbookEntryCreatedEventArgs> NewEntryAdded;

      /// <summary>
      /// Tries to delete an entry from the log book
      /// </summary>
      /// <param name="entryId">Id of the Logbook entry</param>
      /// <returns>Returns true if the entry was deleted</returns>
      bool TryDeleteEntry(Guid entryId);

      /// <summary>Returns all entries from logbook</summary>
      IEnumerable<ILogbookEntry> GetAllEntries();

      /// <summary>
      /// Returns dates on which entries in the logbook are present
      /// </summary>
      IEnumerable<DateTime> GetActivityDates();

      /// <summary>Returns all entries from logbook</summary>
      IEnumerable<ILogbookEntry> GetAllEntriesOfType(SystemMessageSeverity type);

      /// <summary>Returns the newest entries of all types</summary>
      IEnumerable<ILogbookEntry> GetNewestEntries(int count);

      /// <summary>Returns newest entries of a specific type</summary>
      IEnumerable<ILogbookEntry> GetNewestEntriesOfType(int count, SystemMessageSeverity type);

      /// <summary>Returns the oldest entries of all types</summary>
      IEnumerable<ILogbookEntry> GetOldestEntries(int count);

      /// <summary>Returns oldest entries of a specific type</summary>
      IEnumerable<ILogbookEntry> GetOldestEntriesOfType(int count, SystemMessageSeverity type);

      /// <summary>Returns entries from one specific day</summary>
      IEnumerable<ILogbookEntry> GetEntriesFromDay(DateTime day);
   }
}
