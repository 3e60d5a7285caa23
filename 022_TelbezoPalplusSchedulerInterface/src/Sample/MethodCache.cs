/*
 * Keeps objects under string hash keys in a dictionary until Clear is called. A null or empty key
 * makes Add, GetMethodScript and Contains throw ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    public class MethodCache
    {
        public void Add(string hash, object data)
        {
            if (string.IsNullOrEmpty(hash))
            {
                throw new ArgumentNullException("hash");
            }
            // A repeated hash keeps the first stored object, and the new data is dropped.
            if (!_cache.ContainsKey(hash))
                _cache.Add(hash, data);
        }

        public object GetMethodScript(string hash)
        {
            if (string.IsNullOrEmpty(hash))
            {
                throw new ArgumentNullException("hash");
            }

            if (!_cache.ContainsKey(hash)) {
                // A null result can mean a missing key or a stored null; Contains tells the two
                // apart.
                return null;
            }
            return _cache[hash];
        }


        public bool Contains(string hash)
        {
            if (string.IsNullOrEmpty(hash))
            {
                throw new ArgumentNullException("hash");
            }
            return _cache.ContainsKey(hash);
        }


        public void Clear()
        {
            _cache.Clear();
        }

        readonly IDictionary<string, object> _cache = new Dictionary<string, object>();


    }
}
