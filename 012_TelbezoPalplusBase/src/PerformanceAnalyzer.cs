/*
 * Records named timestamps from one stopwatch that starts when the class is first used, and
 * reports them as text, as a log file or as statistics. All state is static and shared.
 * LogPerformancePoint appends points only while Enabled is true. When enabled, WriteToFile,
 * WriteToString and WriteToDebug each empty the list after use, so a point is reported once.
 * Setting LogFile recreates the file, and a positive WriteToFileRate then flushes the list to it
 * each time the point count reaches a multiple of the rate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Telbezo.Palplus.Base
{
	public static class PerformanceAnalyzer
	{
		/// <summary>
		/// Times are measured from the first use of the class, so every RelativeTime is an offset
		/// from that moment rather than from any logged point.
		/// </summary>
		private static readonly Stopwatch stopwatch = Stopwatch.StartNew();
		private static readonly List<PerformancePoint> performancePoints = new List<PerformancePoint>();
		private static bool enabled;
		private static bool logDelta;
		private static string logFile;
		/// <summary>
		/// Builds statistics over the raw offsets of the points still held, not over the intervals
		/// between them, and leaves the list untouched.
		/// </summary>
		public static PerformanceStatistics GetStatistics()
		{
			List<TimeSpan> perfPoints = new List<TimeSpan>();
			foreach (PerformancePoint performancePoint in performancePoints)
			{
				perfPoints.Add(performancePoint.RelativeTime);
			}
			return new PerformanceStatistics(perfPoints);
		}

		public static string LogFile
		{
			get { return logFile; }
			// Requires an absolute path that ends in a file name. An existing file is deleted and
			// a new one is started with a single creation line, so each assignment begins a fresh
			// log.
			set
			{
				if (!Path.IsPathRooted(value))
				{
					throw new ArgumentException("passed value is not a valid file name");
				}
				if (String.IsNullOrEmpty(Path.GetFileName(value)))
				{
					throw new ArgumentException("passed value is a path without file name");
				}
				logFile = value;

				if (File.Exists(logFile))
				{
					File.Delete(logFile);
				}
				var logFileWriter = File.CreateText(logFile);
				logFileWriter.WriteLine("{0}: {1}", stopwatch.Elapsed, "Performance analysis file created");
				logFileWriter.Close();
			}
		}
		
		private struct PerformancePoint
		{
			public string Name { get; set; }

			public TimeSpan RelativeTime { get; set; }

			public override string ToString()
			{
				return string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", ToTimeSpanString(RelativeTime), RelativeTime.TotalMilliseconds, Name);
			}

			/// <summary>
			/// Formats the time since relativeTo instead of since the stopwatch start; passing the
			/// point itself gives a zero delta.
			/// </summary>
			public string ToString(PerformancePoint relativeTo)
			{
				TimeSpan delta = RelativeTime - relativeTo.RelativeTime;
				return string.Format(CultureInfo.InvariantCulture, "{0}\t{1}", ToTimeSpanString(delta), Name);
			}

			/// <summary>
			/// Writes hours:minutes:seconds:ticks, where the last field is the seven-digit tick
			/// remainder within the second; for example, 1.5 s becomes 00:00:01:5000000. Hours come
			/// from TotalHours, so spans longer than a day keep counting up.
			/// </summary>
			private static string ToTimeSpanString(TimeSpan delta)
			{
				return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}:{3:0000000}", (long)delta.TotalHours, delta.Minutes,
						 delta.Seconds, delta.Ticks % TimeSpan.TicksPerSecond);
			}
		}

		/// <summary>
		/// set to "true" to log the time elapsed since the previous performance point
		/// </summary>
		public static bool LogDelta
		{
			get { return logDelta; }
			set { logDelta = value; }
		}

		/// <summary>
		/// set to "true" to log performance points
		/// </summary>
		public static bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Must be set, if WriteToFile should be activated.
		/// </summary>
		public static int WriteToFileRate { get; set; }
		public static void LogPerformancePoint(string performancePointName)
		{
			if (!enabled) { return; }

			if (String.IsNullOrEmpty(performancePointName))
			{
				throw new ArgumentException("is null or empty", "performancePointName");
			}
			performancePoints.Add(new PerformancePoint() { Name = performancePointName, RelativeTime = stopwatch.Elapsed });

			// With WriteToFileRate 5, the fifth point triggers a write, and that write clears the
			// list, so the file receives points in batches of five.
			if (LogFile != null && WriteToFileRate > 0 && performancePoints.Count%WriteToFileRate == 0)
			{
				WriteToFile();
			}
		}

		public static void WriteToFile()
		{
			if (!enabled) { return; }

			if (LogFile == null)
			{
				throw new InvalidOperationException("LogFile not set");
			}

			var logFileWriter = File.AppendText(LogFile.ToString());
			if (logFileWriter == null)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Path {0} invalid", LogFile.ToString()));
			}
			logFileWriter.WriteLine("Write Performance Points to file");
			// The first point acts as its own predecessor, so in delta mode the first line shows a
			// zero delta.
			PerformancePoint lastPerformancePoint = performancePoints.FirstOrDefault();
			foreach (PerformancePoint performancePoint in performancePoints)
			{
				if (logDelta)
				{
					logFileWriter.WriteLine(performancePoint.ToString(lastPerformancePoint));
					lastPerformancePoint = performancePoint;
				}
				else
				{
					logFileWriter.WriteLine(performancePoint.ToString());
				}
			}
			// Total is the last offset minus the first. With no points, both are the struct
			// default of zero, so the line reads 00:00:00.
			logFileWriter.WriteLine("Total: {0}", performancePoints.LastOrDefault().RelativeTime - performancePoints.FirstOrDefault().RelativeTime);
			logFileWriter.Close();
			performancePoints.Clear();
		}

		public static void WriteToDebug()
		{
			if (!enabled) { return; }

			// Discards the recorded points without writing them anywhere.
			performancePoints.Clear();
		}

		public static string WriteToString()
		{
			if (!enabled) { return string.Empty; }

			// As in WriteToFile, the first point is compared with itself in delta mode.
			PerformancePoint? lastSpot = performancePoints.FirstOrDefault();
			var sb = new System.Text.StringBuilder();
			foreach (PerformancePoint performancePoint in performancePoints)
			{
				if (logDelta)
				{
					sb.AppendLine(performancePoint.ToString(lastSpot.Value));
					lastSpot = performancePoint;
				}
				else
				{
					sb.AppendLine(performancePoint.ToString());
				}
			}
			sb.AppendLine(String.Format(CultureInfo.InvariantCulture, "Total: {0}", performancePoints.LastOrDefault().RelativeTime - performancePoints.FirstOrDefault().RelativeTime));
			performancePoints.Clear();
			return sb.ToString();
		}
	}
}
