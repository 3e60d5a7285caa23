/*
 * Interval made of a start and a duration, with the end computed from them. The setters raise
 * PropertyChanged only when the value actually changes. Ordering compares starts only, while
 * equality compares both start and duration.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System;
    using System.ComponentModel;

    public class TimeSlice : IComparable, IEquatable<TimeSlice>, ICloneable, INotifyPropertyChanged
    {
        private int starttime;
        private int duration;

        public TimeSlice(int startTime, int duration)
        {
            starttime = startTime;
            this.duration = duration;
        }

        public TimeSlice(TimeSlice timeSlice)
        {
            starttime = timeSlice.StartTime;
            duration = timeSlice.Duration;
        }

        public int StartTime
        {
            get { return starttime; }
            set
            {
                if (starttime == value)
                {
                    return;
                }

                starttime = value;

                NotifyPropertyChanged("StartTime");
            }
        }

        public int EndTime
        {
            get { return StartTime + Duration; }
        }

        public int Duration
        {
            get { return duration; }
            set
            {
                if (duration == value)
                {
                    return;
                }
                duration = value;
                NotifyPropertyChanged("Duration");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsOverlapping(TimeSlice other)
        {
            // Only checks whether the other start lies within this slice, with both ends
            // inclusive. For example, with this slice at start 10 and duration 5, another slice
            // starting at 15 counts, but one starting at 8 with duration 5 does not.
            return other.StartTime >= this.StartTime && other.StartTime <= this.StartTime + this.Duration;
        }

        public bool Contains(TimeSlice other)
        {
            // Both the start and the end of the other slice must lie within this one.
            return other.StartTime >= this.StartTime && other.StartTime + other.Duration <= this.StartTime + this.Duration;
        }

        public int CompareTo(object obj)
        {
            // Null or a non-TimeSlice argument ends in ArgumentException. Slices with equal starts
            // compare as 0 even when their durations differ.
            if (obj is TimeSlice)
            {
                TimeSlice otherTimeSlice = obj as TimeSlice;
                return StartTime.CompareTo(otherTimeSlice.StartTime);
            }

            throw new ArgumentException("Object is not a TimeSlice");
        }

        public bool Equals(TimeSlice other)
        {
            return StartTime == other.StartTime && Duration == other.Duration;
        }

        public int GetOverlapping(TimeSlice other)
        {
            int overlapping = 0;
            if (IsOverlapping(other))
            {
                // For example, this slice from 10 to 15 and another starting at 12 give 3. A slice
                // that does not overlap gives 0.
                overlapping = EndTime - other.StartTime;
            }

            return overlapping;
        }

        public object Clone()
        {
            return new TimeSlice(StartTime, Duration);
        }

        void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
