using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Holds a copy of the given durations; the source sequence can change later without effect.
	/// </summary>
	public class PerformanceStatistics
	{
		private readonly List<TimeSpan> values = new List<TimeSpan>();

		public PerformanceStatistics(IEnumerable<TimeSpan> values)
		{
			if(values == null)
			{
				throw new ArgumentNullException("values");
			}
			this.values.AddRange(values);
		}

		/// <summary>
		/// Gets the median.
		/// 
		/// Description taken from wikipedia (<a href="http://de.wikipedia.org/wiki/Median" />).
		/// 
		/// An advantage of the median as compared to the arithmetic mean is its robustness against extreme
		/// distortions of one or more sample values. The median breakdown point, how vast a distortion of
		/// the input sample may be tested until the dot of the sample also significantly shifts, 
		/// lies for odd n in (N+1)/2 and for even n to n/2. For the case of n dispersed individual cases,
		/// that's nearly 50 percent. Imagine the distortion of a value by the factor 10, the median then shifts
		/// for little n always to a neighboring value; for larger n slightly more intense.
		/// </summary>
		/// <value>The median.</value>
		public TimeSpan GetMedian()
		{
			// With no values, the median, average and deviation methods fail with an index or
			// divide error, and Max and Min throw.
			if(values.Count == 1)
			{
				return values[0];
			}
			var sortedValues = new List<TimeSpan>(values);
			sortedValues.Sort();
			// Even count: {1,2,3,4} ticks gives (2+3)/2 = 2 ticks, and integer division truncates.
			if(values.Count%2 == 0)
			{
				// there is no middle value, calculate the average of the two middle values
				var first = sortedValues[sortedValues.Count/2 - 1];
				var second = sortedValues[sortedValues.Count/2];
				return new TimeSpan((first.Ticks + second.Ticks)/2);
			}
			return sortedValues[sortedValues.Count/2];
		}

		public TimeSpan GetAverage()
		{
			if(values.Count == 1)
			{
				return values[0];
			}
			double ticks = GetAverageTicks();
			// Rounded to whole ticks: 2.5 ticks becomes 2, because Math.Round rounds to even by
			// default.
			return new TimeSpan((long) Math.Round(ticks));
		}

		public double GetAverageTicks()
		{
			if(values.Count == 1)
			{
				return values[0].Ticks;
			}
			TimeSpan total = TimeSpan.Zero;
			foreach(TimeSpan value in values)
			{
				// Summing TimeSpans throws OverflowException if the total passes
				// TimeSpan.MaxValue.
				total += value;
			}
			return (double)total.Ticks/values.Count;
		}

		public TimeSpan GetStandardDeviation()
		{
			double ticks = GetStandardDeviationTicks();
			return new TimeSpan((long)Math.Round(ticks));
		}
		
		public double GetStandardDeviationTicks()
		{
			if (values.Count == 1)
			{
				return 0;
			}
			double avg = GetAverageTicks();
			double sumOfSquares = 0;
			foreach (TimeSpan value in values)
			{
				double distFromAvg = value.Ticks - avg;
				distFromAvg *= distFromAvg;
				sumOfSquares += distFromAvg;
			}
			// Sample deviation divides by n-1: {2,4} ticks gives sqrt(2/1) ≈ 1.41 ticks.
			return Math.Sqrt(sumOfSquares/(values.Count -1));
		}

		public TimeSpan GetMaximum()
		{
			return values.Max();
		}

		public TimeSpan GetMinimum()
		{
			return values.Min();
		}
	}
}
