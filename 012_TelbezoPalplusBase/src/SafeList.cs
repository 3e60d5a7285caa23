using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// List whose members each take one private lock; calls made one after another are not atomic
	/// together.
	/// </summary>
	public class SafeList<T> : IList<T>
	{
		private readonly List<T> inner;
		private readonly object syncObject = new object();

		public SafeList()
		{
			this.inner = new List<T>();
		}

		#region IList<T> Members

		public int IndexOf(T item)
		{
			lock (syncObject)
			{
				return this.inner.IndexOf(item);
			}
		}

		public void Insert(int index, T item)
		{
			lock (syncObject)
			{
				this.inner.Insert(index, item);
			}
		}

		public void RemoveAt(int index)
		{
			lock (syncObject)
			{
				this.inner.RemoveAt(index);
			}
		}

		public T this[int index]
		{
			get
			{
				lock (syncObject)
				{
					return this.inner[index];
				}
			}
			set
			{
				lock (syncObject)
				{
					this.inner[index] = value;
				}
			}
		}

		#endregion

		#region ICollection<T> Members

		public void Add(T item)
		{
			lock (syncObject)
			{
				this.inner.Add(item);
			}
		}

		public void Clear()
		{
			lock (syncObject)
			{
				this.inner.Clear();
			}
		}

		public bool Contains(T item)
		{
			lock (syncObject)
			{
				return this.inner.Contains(item);
			}
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			lock (syncObject)
			{
				// A resized array would never reach the caller, so a small array with
				// index 0 is reported as an error.
				if(this.inner.Count > array.Length && arrayIndex == 0)
				{
					throw new ArgumentException("Destination array is too small.", "array");
				}
				this.inner.CopyTo(array, arrayIndex);
			}
		}

		public int Count
		{
			get
			{
				lock (syncObject)
				{
					return this.inner.Count;
				}
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(T item)
		{
			lock (syncObject)
			{
				return this.inner.Remove(item);
			}
		}

		public int RemoveAll(Predicate<T> predicate)
		{
			lock (syncObject)
			{
				return this.inner.RemoveAll(predicate);
			}
		}

		#endregion

		#region IEnumerable<T> Members

		/// <summary>
		/// Returns an enumerator that locks changes to the list until it is disposed.
		/// If the lock cannot be taken, an enumerator over a shallow copy of the list is returned.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			// The lock is already held here, so Create re-enters and always succeeds; the copy
			// branch is only reached if it returns null.
			lock (syncObject)
			{
				// first try to create a safe enumerator that blocks changes during enumeration
				var safeEnumerator = SafeEnumerator<T>.Create(this.inner, syncObject);
				if(safeEnumerator != null)
				{
					return safeEnumerator;
				}

				// if we can not lock just return a shallow copy
				return this.inner.ToList().GetEnumerator();
			}
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		public void AddRange(IEnumerable<T> items)
		{
			lock (syncObject)
			{
				this.inner.AddRange(items);
			}
		}

		public void ForEach(Action<T> action)
		{
			lock (syncObject)
			{
				// The action runs under the lock; changing this list from another thread while it
				// runs will wait.
				foreach (T item in inner)
				{
					action(item);
				}
			}
		}

		public bool Contains(Predicate<T> match)
		{
			lock (syncObject)
			{
				// Keep the predicate short, since it runs under the lock.
				if (inner.Any(item => match(item)))
				{
					return true;
				}
			}
			return false;
		}

		public void Sort(Comparison<T> comparison)
		{
			lock (syncObject)
			{
				inner.Sort(comparison);
			}
		}

		public int FindIndex(int startIndex, Predicate<T> match)
		{
			lock(syncObject)
			{
				return inner.FindIndex(startIndex, match);
			}
		}

		public int FindLastIndex(int startIndex, int count, Predicate<T> match)
		{
			lock(syncObject)
			{
				return inner.FindLastIndex(startIndex, count, match);
			}
		}

		public IList<T> FindAll(Predicate<T> match)
		{
			lock(syncObject)
			{
				// Returns a new List, so the result does not follow later changes.
				return inner.FindAll(match);
			}
		}
	}
}
