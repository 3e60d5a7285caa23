/*
 * Holds one entry per script hash, with every dictionary access under a single lock so that
 * concurrent callers can check for, fetch, insert or refresh entries. AddOrUpdate changes an
 * existing entry in place rather than replacing it, so an IHashableScript handed out earlier by
 * Get afterwards shows the newer source and parameters. Dispose only empties the dictionary, so
 * the cache can still be filled again afterwards.
 */
namespace Telbezo.Palplus.SampleLibrary.Implementation
{
    using System;
    using System.Collections.Generic;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Scripts of a batch by their hash, so a script shared by several samples is held once.
    /// </summary>
    public sealed class ScriptCache : IScriptCache, IDisposable
    {
        /// <summary>
        /// Keyed by the same string that is stored as each entry's Hash, which never changes after
        /// creation.
        /// </summary>
        private readonly Dictionary<string, HashableScript> entries = new Dictionary<string, HashableScript>();
        private readonly object syncObject = new object();

        public bool Contains(string scriptHash)
        {
            lock (this.syncObject)
            {
                return this.entries.ContainsKey(scriptHash);
            }
        }

        /// <summary>
        /// When the hash is absent, entry is set to null and false is returned.
        /// </summary>
        public bool Get(string scriptHash, out IHashableScript entry)
        {
            lock (this.syncObject)
            {
                HashableScript found;
                var exists = this.entries.TryGetValue(scriptHash, out found);
                entry = found;
                return exists;
            }
        }

        public void AddOrUpdate(string scriptHash, IScriptSource scriptSource, IEnumerable<IScriptParameter> methodParameters)
        {
            lock (this.syncObject)
            {
                HashableScript entry;
                if (this.entries.TryGetValue(scriptHash, out entry))
                {
                    // Updates the existing object rather than adding a new one, so the dictionary
                    // key and the entry's Hash stay equal.
                    entry.Update(scriptSource, methodParameters);
                }
                else
                {
                    this.entries.Add(scriptHash, new HashableScript(scriptHash, scriptSource, methodParameters));
                }
            }
        }

        public void Dispose()
        {
            lock (this.syncObject)
            {
                this.entries.Clear();
            }
        }

        private sealed class HashableScript : IHashableScript
        {
            public HashableScript(string hash, IScriptSource source, IEnumerable<IScriptParameter> methodParameters)
            {
                this.Hash = hash;
                // Reuses Update, so creation and later refreshes assign the fields the same way;
                // the parameter sequence is stored as it was passed, without being enumerated
                // here.
                this.Update(source, methodParameters);
            }

            public string Hash { get; private set; }

            public IScriptSource Source { get; private set; }

            public IEnumerable<IScriptParameter> MethodParameters { get; private set; }

            public void Update(IScriptSource scriptSource, IEnumerable<IScriptParameter> methodParameters)
            {
                this.Source = scriptSource;
                this.MethodParameters = methodParameters;
            }
        }
    }
}
