using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Extension methods to enhance IDictionary class
	/// </summary>
	public static class CollectionExtensions
	{
		/// <summary>
		/// Gets the associated key for an item
		/// </summary>
		/// <typeparam name="TKey">
		/// Type for items key
		/// </typeparam>
		/// <typeparam name="TValue">
		/// Type for items value
		/// </typeparam>
		/// <param name="dictionary">
		/// Source dictionary collection
		/// </param>
		/// <param name="key">Item key</param>
		/// <returns>Item value</returns>
		public static TValue Get<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue value;

			// A missing key yields default(TValue), so for value types a missing key and a stored
			// zero or false look the same. A null dictionary is not checked here.
			return dictionary.TryGetValue(key, out value) ? value : default(TValue);
		}

		/// <summary>
		/// Sets the value associated with the specified key. This method
		/// either updates the value associated with the key if the value does
		/// exist on the collection or adds it otherwise.
		/// </summary>
		/// <typeparam name="TKey">
		/// Type for items key
		/// </typeparam>
		/// <typeparam name="TValue">
		/// Type for items value
		/// </typeparam>
		/// <param name="dictionary">
		/// Source dictionary collection
		/// </param>
		/// <param name="key">
		/// Item key
		/// </param>
		/// <param name="value">
		/// Item value
		/// </param>
		public static void Put<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			// The key is looked up before adding, so Add never throws on a duplicate key.
			if (!dictionary.ContainsKey(key))
			{
				dictionary.Add(key, value);

				return;
			}

			dictionary[key] = value;
		}

		/// <summary>
		/// Swaps a values associated to the specified key.
		/// </summary>
		/// <typeparam name="TKey">
		/// Type for items key
		/// </typeparam>
		/// <typeparam name="TValue">
		/// Type for items value
		/// </typeparam>
		/// <param name="dictionary">
		/// Source dictionary collection
		/// </param>
		/// <param name="key">
		/// Item key
		/// </param>
		/// <param name="value">
		/// New item value
		/// </param>
		/// <returns>
		/// Item value prior to the call
		/// </returns>
		public static TValue Swap<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			TValue oldValue;

			// Get returning true means value exists and false means key does not
			// exist yet.
			if (!dictionary.TryGetValue(key, out oldValue))
			{
				dictionary.Add(key, value);
			}
			else
			{
				dictionary[key] = value;
			}

			return oldValue;
		}
	}
}
