/*
 * Read-only dictionary contract with key lookup, try-get, count, indexer and key and value views,
 * enumerable as key-value pairs and declared in its own namespace.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.ConcurrentDictionary
{
    public interface IReadOnlyDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        bool ContainsKey(TKey key);
        bool TryGetValue(TKey key, out TValue value);

        int Count { get; }
        TValue this[TKey key] { get; }
        IEnumerable<TKey> Keys { get; }
        IEnumerable<TValue> Values { get; }
    }
}
