using System;
using System.Globalization;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.Infrastructure
{
    /// <summary>
    /// Formatting of the times shown by the scheduler charts and the kinds of action blocks.
    /// </summary>
    public static class TimingUtils
    {
        /// <summary>
        /// A number of seconds as hours, minutes and seconds, e.g. 3725 gives "01:02:05".
        /// </summary>
        public static string GetTimeFromSeconds(this int seconds)
        {
            var time = TimeSpan.FromSeconds(seconds);
            return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }

        /// <summary>
        /// A duration in seconds for a tooltip, e.g. 90 gives "90 s".
        /// </summary>
        public static string FormatSeconds(this int seconds)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} s", seconds);
        }

        /// <summary>
        /// A clock time for a tooltip, e.g. "14:05:09".
        /// </summary>
        public static string FormatTime(this DateTime time)
        {
            return time.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// True for the blocks the robot executes: their type carries the robotic action bit.
        /// </summary>
        public static bool IsRobotActionBlock(this ActionBlockType type)
        {
            return (type & ActionBlockType.RoboticActionGeneric) == ActionBlockType.RoboticActionGeneric;
        }
    }
}
