/*
 * Presents a function over an inclusive range of integer indices as an indexable, enumerable
 * sequence without storing any values; each read calls the accessor.
 */
namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class IndexableWrapper<T> : IIndexable<T>
    {
        private readonly Func<int, T> accessor;
        private readonly int startIndex;
        private readonly int endIndex;
        
        public IndexableWrapper(Func<int, T> accessor, int startIndex, int endIndex)
        {
            this.accessor = accessor;
            this.startIndex = startIndex;
            this.endIndex = endIndex;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new IndexableEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new IndexableEnumerator(this);
        }

        public T this[int index]
        {
            get
            {
                // Both bounds are inclusive: with start 2 and end 4, indices 2, 3 and 4 are
                // accepted and 5 throws.
                if (index < this.startIndex || index > this.endIndex)
                {
                    throw new ArgumentOutOfRangeException("index", string.Format(
                        "Index must be in range {0} to {1}.", this.startIndex, this.endIndex));
                }

                return this.accessor(index);
            }
        }

        private class IndexableEnumerator : IEnumerator<T>
        {
            private IndexableWrapper<T> wrapper;
            private int currentIndex;

            public IndexableEnumerator(IndexableWrapper<T> wrapper)
            {
                this.wrapper = wrapper;
                // Starts one before the range so that the first MoveNext lands on startIndex.
                this.currentIndex = this.wrapper.startIndex - 1;
            }

            public bool MoveNext()
            {
                // With start 2 and end 4 this returns true three times, for 2, 3 and 4; if end is
                // below start it returns false at once.
                if (this.currentIndex < this.wrapper.endIndex)
                {
                    this.currentIndex++;
                    return true;
                }

                return false;
            }

            public void Reset()
            {
                this.currentIndex = this.wrapper.startIndex - 1;
            }

            public T Current
            {
                get { return this.GetCurrent(); }
            }

            object IEnumerator.Current
            {
                get { return this.GetCurrent(); }
            }

            private T GetCurrent()
            {
                // Before the first MoveNext or after the last one, Current yields default(T)
                // instead of throwing.
                if (this.currentIndex < this.wrapper.startIndex || this.currentIndex > this.wrapper.endIndex)
                {
                    return default(T);
                }

                return this.wrapper.accessor(this.currentIndex);
            }

            public void Dispose()
            {
                // Drops the reference to the wrapper, so any later call on this enumerator throws
                // NullReferenceException.
                this.wrapper = null;
            }
        }
    }
}
