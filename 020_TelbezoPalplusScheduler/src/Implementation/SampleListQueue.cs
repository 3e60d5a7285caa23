/*
 * Keeps samples in first-in, first-out order behind a lock, so producers can add samples while a
 * consumer takes them one at a time with GetNextSample. GetAll, ToArray and Count return a copy or
 * count taken under that lock.
 */
namespace Telbezo.Palplus.Scheduler.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.SampleLibrary;

    internal class SampleListQueue
    {
        private readonly Queue<ISample> sampleListQueue = new Queue<ISample>();

        private readonly object syncObject = new object();

        public SampleListQueue()
        {
        }

        /// <summary>
        /// Passing null throws once AddSamples starts enumerating it.
        /// </summary>
        public SampleListQueue(IEnumerable<ISample> samples)
        {
            AddSamples(samples);
        }

        public void AddSample(ISample sample)
        {
            lock (syncObject)
            {
                sampleListQueue.Enqueue(sample);
            }
        }

        /// <summary>
        /// The lock is taken per sample, so samples from concurrent calls can interleave in the
        /// queue.
        /// </summary>
        public void AddSamples(IEnumerable<ISample> samples)
        {
            foreach (var sample in samples)
            {
                AddSample(sample);
            }
        }

        public IEnumerable<ISample> GetAll()
        {
            lock (syncObject)
            {
                return sampleListQueue.ToArray();
            }
        }

        /// <summary>
        /// Returns null on an empty queue instead of letting Dequeue throw.
        /// </summary>
        public ISample GetNextSample()
        {
            lock (syncObject)
            {
                if (this.sampleListQueue.Count == 0) { return null; }

                return this.sampleListQueue.Dequeue();
            }
        }

        public void Clear()
        {
            lock (syncObject)
            {
                sampleListQueue.Clear();
            }
        }

        public int Count
        {
            get
            {
                lock (syncObject)
                {
                    return sampleListQueue.Count;
                }
            }
        }

        /// <summary>
        /// Stops at the first sample the predicate accepts.
        /// </summary>
        public bool Exists(Predicate<ISample> match)
        {
            lock (syncObject)
            {
                return sampleListQueue.FirstOrDefault(match.Invoke) != null;
            }
        }

        public ISample[] ToArray()
        {
            lock (syncObject)
            {
                return sampleListQueue.ToArray();
            }
        }
    }
}
