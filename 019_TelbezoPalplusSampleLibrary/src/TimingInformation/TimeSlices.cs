/*
 * Ordered collection of TimeSlice values. Sort orders the slices by start time through
 * TimeSlice.CompareTo, and Clone copies every slice.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class TimeSlices : IEnumerable<TimeSlice>, ICloneable
    {
        private List<TimeSlice> timeslices;

        /// <summary>
        /// Used only by Clone, which fills the list itself.
        /// </summary>
        private TimeSlices()
        {
            this.timeslices = new List<TimeSlice>();
        }

        public TimeSlices(IEnumerable<TimeSlice> collection)
        {
            // Copies the references into a new list, so the slices themselves are shared with the
            // source.
            this.timeslices = new List<TimeSlice>(collection);
        }

        public void Add(TimeSlice timeSlice)
        {
            this.timeslices.Add(timeSlice);
        }

        public void Insert(int index, TimeSlice timeSlice)
        {
            this.timeslices.Insert(index, timeSlice);
        }

        public void Remove(TimeSlice timeSlice)
        {
            this.timeslices.Remove(timeSlice);
        }

        public int IndexOf(TimeSlice timeSlice)
        {
            return this.timeslices.IndexOf(timeSlice);
        }

        public int Count
        {
            get { return this.timeslices.Count; }
        }

        public void Sort()
        {
            // List.Sort is not stable, so slices with equal starts may change order.
            this.timeslices.Sort();
        }

        public TimeSlice this[int index]
        {
            get { return this.timeslices[index]; }
        }

        public object Clone()
        {
            TimeSlices clonedTimeSlices = new TimeSlices();
            foreach (TimeSlice timeSlice in this.timeslices)
            {
                // Each slice is cloned, so changes to the copy do not reach the original.
                clonedTimeSlices.Add((TimeSlice)(timeSlice.Clone()));
            }

            return clonedTimeSlices;
        }

        public IEnumerator<TimeSlice> GetEnumerator()
        {
            return this.timeslices.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
