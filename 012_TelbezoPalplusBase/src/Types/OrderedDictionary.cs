using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace Telbezo.Palplus.Base.Types {
	/// <summary>
	/// A generic wrapper over the non-generic System.Collections.Specialized.OrderedDictionary.
	/// Entries keep insertion order, and values are stored as object and cast back on read.
	/// </summary>
	public class OrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue> {
		private readonly OrderedDictionary _innerDictionary;

		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class.
		/// </summary>
		public OrderedDictionary() {
			_innerDictionary = new OrderedDictionary();
		}

		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class.
		/// </summary>
		public OrderedDictionary(IDictionary<TKey, TValue> dictionary) {
			_innerDictionary = new OrderedDictionary();
			if (dictionary != null) {
				// Entries keep the source's enumeration order.
				foreach (var newEntry in dictionary) {
					_innerDictionary.Add(newEntry.Key, newEntry.Value);
				}
			}
		}

		#region IDictionary<TKey, TValue> Members

		/// <summary>
		/// Adds the specified value to the IDictionary with the specified key.
		/// </summary>
		/// <param name="key">The key of the element to add.</param>
		/// <param name="value">The value of the element to add.</param>
		public void Add(TKey key, TValue value) {
			if (key == null) {
				throw new ArgumentNullException("key");
			}

			// A duplicate key throws ArgumentException from the inner dictionary.
			_innerDictionary.Add(key, value);
		}

		/// <summary>
		/// Determines whether the Dictionary contains an element with the specified key.
		/// </summary>
		/// <param name="key">The key to locate in the Dictionary.</param>
		/// <returns>true if the Dictionary contains an element with the key; otherwise, false.</returns>
		public bool ContainsKey(TKey key) {
			if (key == null) {
				throw new ArgumentNullException("key");
			}

			return _innerDictionary.Contains(key);
		}

		/// <summary>
		/// Gets an ICollection containing the keys of the Dictionary.
		/// </summary>
		public ICollection<TKey> Keys {
			// Returns a copy in insertion order. Later changes to the dictionary are not
			// reflected, and edits to the list do not write back.
			get {
				var col = new List<TKey>(_innerDictionary.Count);
				foreach (TKey key in _innerDictionary.Keys) {
					col.Add(key);
				}

				return col;
			}
		}

		/// <summary>
		/// Removes the element with the specified key from the IDictionary.
		/// </summary>
		/// <param name="key">The key of the element to remove.</param>
		/// <returns>true if the element is successfully removed; otherwise, false.  This method also returns false if key was not found in the original IDictionary.</returns>
		public bool Remove(TKey key) {
			if (key == null) {
				throw new ArgumentNullException("key");
			}

			// The inner Remove ignores a missing key, so this check is what lets the method report
			// false.
			if (_innerDictionary.Contains(key)) {
				_innerDictionary.Remove(key);

				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Gets the value associated with the specified key.
		/// </summary>
		/// <param name="key">The key whose value to get.</param>
		/// <param name="value">When this method returns, the value associated with the specified key, if the key is found; otherwise, the default value for the type of the value parameter.</param>
		/// <returns>true if the object that implements IDictionary contains an element with the specified key; otherwise, false.</returns>
		public bool TryGetValue(TKey key, out TValue value) {
			if (key == null) {
				throw new ArgumentNullException("key");
			}

			var exists = _innerDictionary.Contains(key);

			// A missing key yields default(TValue).
			value = !exists ? default(TValue) : (TValue) _innerDictionary[key];

			return exists;
		}

		/// <summary>
		/// Gets an ICollection containing the values of the Dictionary.
		/// </summary>
		public ICollection<TValue> Values {
			get {
				// A copy in insertion order, like Keys.
				var col = new List<TValue>(_innerDictionary.Count);
				foreach (TValue value in _innerDictionary.Values) {
					col.Add(value);
				}

				return col;
			}
		}

		/// <summary>
		/// Gets or sets the element with the specified key in the Dictionary.
		/// </summary>
		/// <param name="key">The key of the element to get or set.</param>
		/// <returns>The element with the specified key.</returns>
		public TValue this[TKey key] {
			get {
				if (key == null) {
					throw new ArgumentNullException("key");
				}

				// The inner indexer returns null for a missing key, so this explicit check turns
				// that into KeyNotFoundException.
				if (_innerDictionary.Contains(key)) {
					return (TValue) _innerDictionary[key];
				}

				throw new KeyNotFoundException("key not found");
			}

			set {
				if (key == null) {
					throw new ArgumentNullException("key");
				}

				// An existing key keeps its position and gets the new value, while a new key is
				// appended at the end.
				_innerDictionary[key] = value;
			}
		}

		#endregion

		#region ICollection<KeyValuePair<TKey,TValue>> Members

		/// <summary>
		/// Adds the specified value to the Dictionary with the specified key.
		/// </summary>
		/// <param name="item">The System.Collections.Generic.KeyValuePair structure representing the key and value to add to the Dictionary.</param>
		public void Add(KeyValuePair<TKey, TValue> item) {
			Add(item.Key, item.Value);
		}

		/// <summary>
		/// Copies the elements of the Dictionary to an array, starting at a particular array index.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of the elements copied from the System.Array. The array must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
	    // ReSharper disable once InconsistentNaming
	    public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
	        if (array == null) {
			    throw new ArgumentNullException("array");
		    }

		    if (arrayIndex < 0) {
			    throw new ArgumentOutOfRangeException(String.Format(CultureInfo.InvariantCulture, "index '{0}' out of range", arrayIndex));
		    }

		    // An arrayIndex equal to array.Length is rejected even when the dictionary is empty.
		    if ((array.Rank > 1) || (arrayIndex >= array.Length) || ((array.Length - arrayIndex) < _innerDictionary.Count)) {
			    throw new ArgumentException("array");
		    }

		    var index = arrayIndex;
		    // Entries are written in insertion order.
		    foreach (DictionaryEntry entry in _innerDictionary) {
			    array[index] = new KeyValuePair<TKey, TValue>((TKey) entry.Key, (TValue) entry.Value);
			    index++;
		    }
	    }



		/// <summary>
		/// Gets a value indicating whether the Dictionary is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the number of key/value pairs contained in the Dictionary.
		/// </summary>
		public int Count
		{
			get {
				return _innerDictionary.Count;
			}
		}

		#endregion

		#region IEnumerable<KeyValuePair<TKey,TValue>> Members

        /// <summary>
		/// Returns an enumerator that iterates through the Dictionary.
		/// </summary>
		/// <returns>An System.Collections.Generic.IEnumerator structure for the Dictionary.</returns>
	    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
			// Yields in insertion order, converting each entry lazily one at a time.
			foreach (DictionaryEntry entry in _innerDictionary) {
				yield return new KeyValuePair<TKey, TValue>((TKey) entry.Key, (TValue) entry.Value);
			}
		}
		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Removes the first occurrence of the specified value from the Dictionary.
		/// </summary>
		/// <param name="item">The System.Collections.Generic.KeyValuePair structure representing the key and value to remove from the Dictionary.</param>
		/// <returns>true if the element is successfully removed; otherwise, false.  This method also returns false if item is not found in the original Dictionary.</returns>
	    public bool Remove(KeyValuePair<TKey, TValue> item) {
			// Removes only when both key and value match. A key with a different value is left in
			// place.
			if (Contains(item)) {
				_innerDictionary.Remove(item.Key);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines whether the Dictionary contains a specific value.
		/// </summary>
		/// <param name="item">The System.Collections.Generic.KeyValuePair structure representing the key and value to locate in the Dictionary.</param>
		/// <returns>true if item is found in the Dictionary; otherwise, false.</returns>
		public bool Contains(KeyValuePair<TKey, TValue> item) {
			// Values are compared with Equals on the stored value. A null key is never contained.
			return (item.Key == null || !_innerDictionary.Contains(item.Key)) ? false : Equals(_innerDictionary[item.Key], item.Value);
		}

		/// <summary>
		/// Removes all elements from the Dictionary.
		/// </summary>
		public void Clear() {
			_innerDictionary.Clear();
		}
	}
}
