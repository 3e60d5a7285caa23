using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base.Types {
	public static class EnumUtils {
		/// <summary>
		/// Yields each item together with its successor: [1, 2, 3] gives (1, 2) and (2, 3). An
		/// empty or one-item source yields nothing. The source is enumerated once, and only when
		/// the result is enumerated.
		/// </summary>
		public static IEnumerable<Tuple<T, T>> Pairwise<T>(this IEnumerable<T> source) {
			var previous = default(T);
			using (var enumerator = source.GetEnumerator()) {
				if (enumerator.MoveNext()) {
					previous = enumerator.Current;
				}
				while (enumerator.MoveNext()) {
					var current = enumerator.Current;
					yield return new Tuple<T, T>(previous, current);
					previous = current;
				}
			}
		}
	}

	/// <summary>
	/// A set backed by a Dictionary whose bool values are unused. Enumeration order follows the
	/// dictionary's keys and is not guaranteed.
	/// </summary>
	public class HashSet<T> : ICollection<T> {
		private readonly Dictionary<T, bool> _entries;

		public HashSet() {
			_entries = new Dictionary<T, bool>();
		}

		public HashSet(int capacity) {
			_entries = new Dictionary<T, bool>(capacity);
		}

		/// <summary>
		/// The source is enumerated twice, once to size the dictionary and once to copy it. A
		/// duplicate item throws here, unlike with Add.
		/// </summary>
		public HashSet(IEnumerable<T> collection)
			: this(collection.Count()) {
			foreach (var item in collection) {
				_entries.Add(item, false);
			}
		}

        #region ICollection<T> Members

		/// <summary>
		/// Duplicates are ignored without notice.
		/// </summary>
		void ICollection<T>.Add(T item) { 
			try { 
				_entries.Add(item, false); 
			} 
			catch (ArgumentException) { } 
		}

        /// <summary> 
		/// Gets the number of elements that are contained in a set.  This method 
		/// retrieves an O(1) operation. 
		/// </summary> 
		/// <value>A non-negative integer. </value> 
		public int Count { 
			get { return _entries.Count; } 
		}

        /// <summary> 
		/// Sets have no knowledge of read-only behavior, so this always 
		/// returns false. 
		/// </summary> 
		public bool IsReadOnly { 
			get { return false; } 
		}

        /// <summary> 
		/// Adds an element to the current set and returns a value that 
		/// indicates if the element was successfully added. 
		/// </summary> 
		/// <param name="item">The element to add to the set. </param> 
		/// <returns>True if item is added to the set; False if item is 
		/// already in the set. </returns> 
        public bool Add(T item) {
			// ArgumentNullException derives from ArgumentException, so a null item also returns
			// false rather than throwing.
			try { 
				_entries.Add(item, false); 
			} 
			catch (ArgumentException) { 
				return false; 
			} 
			return true; 
		}
 
        /// <summary> 
        /// Clears all entries in this HashSet(T) object and releases all 
        /// references to entries in the collection. 
        /// </summary> 
        public void Clear() { 
			_entries.Clear(); 
		}

        /// <summary> 
        /// Determines whether the current set contains a specific element. 
        /// </summary> 
        /// <param name="item">The element to locate. </param> 
        /// <returns>True if the set contains item, false if not. </returns> 
        public bool Contains(T item) { 
			return _entries.ContainsKey(item); 
		}

        /// <summary> 
		/// Copies the contents of a HashSet(T, V) collection to an array, 
   /// starting at a particular array index.
		/// </summary> 
		/// <param name="array">The one-dimensional array that is the 
		/// destination of the elements copied from the current list.</param> 
		/// <param name="arrayIndex">The zero-based index in the array at which 
		/// copying begins.</param> 
		/// <exception cref="System.ArgumentNullException">Array is null</exception> 
		/// <exception cref="System.ArgumentOutOfRangeException">ArrayIndex if 
		/// less than 0 or >= length of array.</exception> 
		/// <exception cref="System.ArgumentException">The number of elements in the HashSet(T i) 
		/// collection is greater than the available space from arrayIndex to 
		/// the end of the destination. </exception> 
// ReSharper disable once InconsistentNaming
        public void CopyTo(T[] array, int arrayIndex) { 
			_entries.Keys.CopyTo(array, arrayIndex); 
		} 
 
        /// <summary> 
        /// Copies the contents of a HashSet(T, V) collection to an array.
        /// </summary> 
        /// <param name="array">The one-dimensional array that is the 
        /// destination of the elements copied from the current list.</param> 
        /// <exception cref="System.ArgumentNullException">Array is null</exception> 
// ReSharper disable once InconsistentNaming
        public void CopyTo(T[] array) { 
			CopyTo(array, 0); 
		}

        /// <summary> 
        /// Removes a specified element from the current set. 
        /// </summary> 
        /// <param name="item">The element to remove.</param> 
        /// <returns>True if the element was successfully removed; False if 
        /// it was not located in the original set. </returns> 
        public bool Remove(T item) { 
			return _entries.Remove(item); 
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { 
			return _entries.Keys.GetEnumerator(); 
		}

		public System.Collections.Generic.IEnumerator<T> GetEnumerator() { 
			return _entries.Keys.GetEnumerator(); 
		} 
		#endregion
    }
}
