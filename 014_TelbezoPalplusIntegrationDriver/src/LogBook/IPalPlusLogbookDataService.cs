using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Integration.Driver.Implementation.LogBook;

namespace Telbezo.Palplus.Integration.Driver.LogBook
{
    /// <summary>
    /// Read and delete access to the device logbook, plus notification of new entries.
    /// </summary>
    public interface IPalPlusLogbookDataService
    {

        /// <summary>
        /// Returns false instead of throwing when the entry cannot be deleted.
        /// </summary>
        bool TryDeleteEntry(Guid entryId);

        /// <summary>
        /// Gets all entries in the logbook.
        /// </summary>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetAllEntries();

        /// <summary>
        /// Gets all entries of the specified type.
        /// </summary>
        /// <param name="type">Type of the message.</param>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetAllEntriesOfType(SystemMessageSeverity type);

        /// <summary>
        /// Gets a specific number of the latest entries.
        /// </summary>
        /// <param name="count">Number of entries to return. Max 1000. If 0, all entries will be returned.</param>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetNewestEntries(int count);

        /// <summary>
        ///  Gets a specific number of the latest entries of a certain type
        /// </summary>
        /// <param name="count">Number of entries to return. Max 1000. If 0, all entries will be returned.</param>
        /// <param name="type">Type of the message.</param>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetNewestEntriesOfType(int count, SystemMessageSeverity type);

        /// <summary>
        /// Gets a specific number of the latest oldest.
        /// </summary>
        /// <param name="count">Number of entries to return. Max 1000. If 0, all entries will be returned.</param>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetOldestEntries(int count);

        /// <summary>
        ///  Gets a specific number of the latest entries of a certain type
        /// </summary>
        /// <param name="count">Number of entries to return. Max 1000. If 0, all entries will be returned.</param>
        /// <param name="type">Type of the message.</param>
        /// <returns>IEnumerable collection of LogBookDataItem instances.</returns>
        IEnumerable<ILogBookDataItem> GetOldestEntriesOfType(int count, SystemMessageSeverity type);

        /// <summary>
        /// Fires when a new logbook entry is added.
        /// </summary>
        event EventHandler<LogBookEventArgs> NewEntryAdded;
    }
}
