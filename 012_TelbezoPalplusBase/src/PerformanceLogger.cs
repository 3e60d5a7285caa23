/*
 * Writes tab-separated timing lines to an NLog logger at Debug level, emitting a column header
 * once before the first line from any of the three log methods. Each line carries a key,
 * Environment.TickCount (milliseconds since system start) and a comment.
 */
using System;
using Telbezo.Palplus.Base.Performance;
using NLog;
using System.Globalization;

namespace Telbezo.Palplus.Base
{
	public class PerformanceLogger
	{
		private static readonly Logger performanceLogger = LogManager.GetLogger(typeof(PerformanceLogger).FullName);

		private static bool headerWritten = false;

		private PerformanceLogger() { }

		public static void LogAbsoluteTime(string key, string comment)
		{
			WriteHeader();

			var time = DateTime.Now;
			performanceLogger.Debug(String.Format(CultureInfo.InvariantCulture, "\t{0}\t{1}\t\t{2}\t{3}", key, time.ToLongTimeString(), Environment.TickCount, comment));
		}

		public static void LogTimeSpan(string key, string comment, TimeSpan timespan)
		{
			WriteHeader();

			performanceLogger.Debug(String.Format(CultureInfo.InvariantCulture, "\t{0}\t\t{1}\t{2}\t{3}", key, timespan.TotalMilliseconds, Environment.TickCount, comment));
		}

		public static void LogPerformanceCounter(PerformanceReading reading, string comment)
		{
			WriteHeader();

			// The counter value lands in the Absolute Time column, and the Relative Time column
			// stays empty.
			performanceLogger.Debug(string.Format(CultureInfo.InvariantCulture,
				"\t{0}\t{1}\t\t{2}\t{3}",
				reading.PerformanceCounter.Name,
				reading.Value,
				Environment.TickCount,
				comment));
		}

		private static void WriteHeader()
		{
			if (!headerWritten)
			{
				performanceLogger.Debug("\tKey\tAbsolute Time\tRelative Time [ms]\tTicks [ms]\tComment");
				headerWritten = true;
			}
		}
	}
}
