using System.Collections;
using System.Collections.Generic;
using System.Threading;
using NLog;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Safe Iterator that optimistically establishes the monitor to allow atomic atomic iteration.
	/// </summary>
	public class SafeEnumerator<T> : IEnumerator<T>
	{
		/// <summary>
		/// Holds the monitor on this object from creation until Dispose.
		/// </summary>
		private readonly object _syncObject;
		private readonly IEnumerator<T> _inner;
		private static readonly Logger Logger = LogManager.GetLogger(typeof(SafeEnumerator<T>).FullName);

		/// <summary>
		/// Create an enumerator that also locks the thread-syncObject until it gets disposed. 
		/// If the enumerator cannot be created instance a NULL is returned.
		/// </summary>
		/// <param name="collection">Enumerable that should be thread-safe enumerable</param>
		/// <param name="syncObject">The object to lock (.NET monitor). This is usually the same object that guards the collection</param>
		/// <returns>Enumerable if no lock possible otherwise NULL as long creating the lock is not possible.</returns>
		public static SafeEnumerator<T> Create(IEnumerable<T> collection, object syncObject)
		{
			// TryEnter does not wait; a thread that already holds the lock enters again, because
			// Monitor is reentrant.
			if(!Monitor.TryEnter(syncObject))
			{
				// if no lock possible return NULL
				Logger.Debug("Can't enter the monitor immediately - creation of a thread-safe enumerator failed!");
				return null;
			}
			
			// in any other case return an iterator
			return new SafeEnumerator<T>(collection, syncObject);
		}

		/// <summary>
		/// Instantiates a new instance of the <see cref="SafeEnumerator&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="collection">Enumerable that should be thread-safe enumerable</param>
		/// <param name="syncObject">The object to lock (.NET monitor). This is usually the same object that guards the collection</param>
		private SafeEnumerator(IEnumerable<T> collection, object syncObject)
		{
			// Creation happens under the monitor, so later changes made through the same lock wait
			// until disposal.
			_inner = collection.GetEnumerator();
			_syncObject = syncObject;
		}

		public void Dispose()
		{
			// Must run on the thread that created the enumerator, or Monitor.Exit throws; foreach
			// disposes it on the same thread.
			Monitor.Exit(_syncObject);
		}

		public bool MoveNext()
		{
			return _inner.MoveNext();
		}

		public void Reset()
		{
			_inner.Reset();
		}

		public T Current
		{
			get { return _inner.Current; }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}
	}
}
