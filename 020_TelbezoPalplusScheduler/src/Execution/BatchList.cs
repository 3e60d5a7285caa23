/*
 * Thread-safe first-in, first-out queue of batches: Add and Insert enqueue, GetNext removes and
 * returns the oldest, and every query runs under one lock. Add, Insert, Remove and Clear raise
 * CollectionChanged after the lock is released. Remove and Clear raise it only when the list
 * actually changed; Add and Insert always raise it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.SampleLibrary;

namespace Telbezo.Palplus.Scheduler.Execution
{
  internal class BatchList : ICollectionChanged, ISampleSequence, IEnumerable<Batch>
  {
    #region Fields

    /// <summary>
    /// Static, so one lock is shared by every BatchList instance, and all instances serialize
    /// against each other.
    /// </summary>
    private static readonly object syncObject = new object();

    #endregion Fields
    #region Fields

    private readonly List<Batch> batchList = new List<Batch>();

    #endregion Fields

    #region IBatchSource

    public void Add(Batch item)
    {
      lock (syncObject)
      {
        batchList.Add(item);
      }

      NotifyBatchListChanged(CollectionChangedAction.Add);
    }

    public bool Remove(Batch item)
    {
      bool isChanged;

      lock (syncObject)
      {
        isChanged = batchList.Remove(item);
      }

      if (isChanged)
      {
        NotifyBatchListChanged(CollectionChangedAction.Remove);
      }

      return isChanged;
    }

    public void Clear()
    {
      bool isChanged;
      lock (syncObject)
      {
        int oldCount = batchList.Count;
        batchList.Clear();
        // Example: a list of 3 gives oldCount 3 against 0 afterwards, so the Clear event fires; an
        // empty list fires nothing.
        isChanged = !(oldCount == batchList.Count);
      }

      if (isChanged)
      {
        NotifyBatchListChanged(CollectionChangedAction.Clear);
      }
    }

    /// <summary>
    /// Returns null when the list is empty; otherwise returns the batch at index 0, so batches
    /// leave in the order Add appended them.
    /// </summary>
    public Batch GetNext()
    {
      lock (syncObject)
      {
        if (batchList.Count == 0)
        {
          return null;
        }

        Batch batch = batchList.ElementAt(0);

        batchList.Remove(batch);

        return batch;
      }
    }

    #region For Testing

    public void Insert(int index, Batch item)
    {
      lock (syncObject)
      {
        batchList.Insert(index, item);
      }

      NotifyBatchListChanged(CollectionChangedAction.Add);
    }

    #endregion For Testing

    public int Count
    {
      get
      {
        lock (syncObject)
        {
          return batchList.Count;
        }
      }
    }

    public bool Any(Func<Batch, bool> predicate)
    {
      lock (syncObject)
      {
        return batchList.Any(predicate);
      }
    }

    public bool Any(Func<ISample, bool> match)
    {
      lock (syncObject)
      {
        // Monitor locks are re-entrant, so the nested Any taking the same lock on this thread does
        // not block.
        return Any(batch => batch.Samples.Any(match));
      }
    }

    public IEnumerable<Batch> FindAll(Predicate<Batch> match)
    {
      lock (syncObject)
      {
        // Returns a new list, so callers may enumerate it after the lock is released.
        return batchList.FindAll(match);
      }
    }

    /// <summary>
    /// Unlike Remove, this raises no CollectionChanged event.
    /// </summary>
    public int RemoveAll(Predicate<Batch> match)
    {
      lock (syncObject)
      {
        return batchList.RemoveAll(match);
      }
    }

    #endregion IBatchSource
    #region ICollectionChanged

    public event CollectionChangedEventHandler CollectionChanged;

    private void NotifyBatchListChanged(CollectionChangedAction action)
    {
      if (CollectionChanged != null)
      {
        CollectionChanged(this, new CollectionChangedEventArgs(action));
      }
    }

    #endregion ICollectionChanged

    #region IEnumerable<Batch>

    public IEnumerator<Batch> GetEnumerator()
    {
      lock (syncObject)
      {
        // Enumerates a copy taken under the lock, so other threads may change the list meanwhile.
        return batchList.ToList().GetEnumerator();
      }
    }

    #endregion IEnumerable<Batch>
    #region IEnumerable

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #endregion IEnumerable
  }
}
