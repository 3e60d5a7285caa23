using System;
using System.Diagnostics;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Helper for incremental values.
    /// <para />
    /// This static helper uses the IHardwareAccessService to detect the continuous knob
    /// speed which is used to generate large increments for fast continuous value editing.
    /// </summary>
    /// <remarks>
    /// The increment value is formally defined as:
    /// ValueIncrement = Factor * BaseIncrement
    /// <para />
    /// Factor: taken from a table indexed by the current knob speed
    /// (the number of increments of the last knob reading):
    /// <para />
    /// - Speed 0: factor is 0.
    /// - Speed 1 to 2: constant factor configured in ConstantFactorSpeedRange1.
    /// - Speed 3 and above (limited to 24): in fast mode the factor grows exponentially,
    ///   in slow mode it grows linearly from ConstantFactorSpeedRange1 with a slope
    ///   derived from MaxFactorSlowModeSpeedRange2.
    /// <para />
    /// The factor is further limited to a third of the value range and to 1e6.
    /// </remarks>
    internal class TerminalHelper
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.Utilities.TerminalHelper");
        private static int currentKnobSpeed;
        private static readonly object syncHandle = new object();
        private static KnobDirection direction;
        private static bool isMeasuring;
        private static IHardwareAccessService hardwareAccess;
        private static UserActivityTimer userActivityTimer;
        private const int FirstKnobSpeedBorder = 2;
        private const int SecondKnobSpeedBorder = 25;
        /// <summary>
        /// Row 0 holds the fast-mode factors and row 1 the slow-mode factors, indexed by speed 0 to
        /// 25. Rows 2 to 4 are never filled.
        /// </summary>
        private static readonly double[,] DynamicIncrementFactors = new double[5, SecondKnobSpeedBorder + 1];
        private const double MaxRangeIncrementsFactor = 1.0 / 3;

        static TerminalHelper()
        {
            TerminalSettings.KnobParameters knobParameters = TerminalSettings.Instance.KnobSpeed;
            // Without knob settings every factor stays 0, so the dynamic increment is always 0.
            if (knobParameters != null)
            {
                double constantFactor = knobParameters.ConstantFactorSpeedRange1;
                double maxFactorSlowMode = knobParameters.MaxFactorSlowModeSpeedRange2;
                DynamicIncrementFactors[0, 0] = 0;
                DynamicIncrementFactors[1, 0] = 0;
                int speed = 1;
                for (; speed <= FirstKnobSpeedBorder; speed++)
                {
                    DynamicIncrementFactors[0, speed] = knobParameters.ConstantFactorSpeedRange1;
                    DynamicIncrementFactors[1, speed] = knobParameters.ConstantFactorSpeedRange1;
                }
                for (; speed <= SecondKnobSpeedBorder; speed++)
                {
                    // Fast mode grows exponentially. Speed 3 gives floor(2^3.6) = 12; speed 24
                    // gives floor(2^28.8), which is later capped to 1e6.
                    DynamicIncrementFactors[0, speed] = Math.Floor(Math.Pow(2, speed * 1.2));
                    // Slow mode rises linearly from the constant factor. With a maximum of 9 and a
                    // constant of 1, speed 6 gives floor(2*4+1) = 9.
                    DynamicIncrementFactors[1, speed] = Math.Floor((maxFactorSlowMode - 1) / 4 * (speed - FirstKnobSpeedBorder) + constantFactor);
                }
            }
        }

        public static event EventHandler<EventArgs> MeasurementChanged;


        public static void StartMeasureKnobSpeed()
        {
            lock (syncHandle)
            {
                // Repeated starts are ignored, so only one background measuring loop runs at a
                // time.
                if (isMeasuring)
                {
                    return;
                }
                isMeasuring = true;
                currentKnobSpeed = 0;
                direction = KnobDirection.Undefined;
            }
            // Queued outside the lock, because the worker reads IsMeasuring and takes the same
            // lock.
            ThreadPool.QueueUserWorkItem(MeasuringProcedure);
        }

        public static void StopMeasureKnobSpeed()
        {
            lock (syncHandle)
            {
                if (!isMeasuring)
                {
                    return;
                }
                // The worker notices this on its next check of IsMeasuring and then turns the
                // wheel off.
                isMeasuring = false;
                currentKnobSpeed = 0;
                direction = KnobDirection.Undefined;
            }
        }

        public static int CurrentKnobSpeed
        {
            get
            {
                lock (syncHandle)
                {
                    return currentKnobSpeed;
                }
            }
        }

        public static KnobDirection Direction
        {
            get
            {
                lock (syncHandle)
                {
                    return direction;
                }
            }
        }

        public static bool IsMeasuring
        {
            get
            {
                lock (syncHandle)
                {
                    return isMeasuring;
                }
            }
        }

        public static double GetDynamicIncrement(double baseIncrement, double minValue, double maxValue, bool slowMode)
        {
            lock (syncHandle)
            {
                // IsMeasuring takes syncHandle again; this works because Monitor locks are
                // reentrant on the same thread.
                if (!IsMeasuring)
                {
                    return 0;
                }

                // check maximal increment according to available value range.
                // we allow at most steps in a third of the value range
                double maxIncrements = 1000000;
                if (baseIncrement != 0)
                {
                    // Caps the number of steps to a third of the range. A range of 0 to 30 with a
                    // step of 1 allows at most 10 steps.
                    maxIncrements = Math.Ceiling((maxValue - minValue) / baseIncrement * MaxRangeIncrementsFactor);
                }
                
                int speed = CurrentKnobSpeed;
                // Clamped to 24, so index 25 of the table is never read.
                if (speed >= SecondKnobSpeedBorder)
                {
                    speed = SecondKnobSpeedBorder - 1;
                }

                int slowOrFast = slowMode ? 1 : 0;
                double increment = DynamicIncrementFactors[slowOrFast, speed];
                if (increment > maxIncrements)
                {
                    increment = maxIncrements;
                }
                // Covers a NaN or infinite cap from an inverted or unbounded range and limits the
                // factor to one million.
                if (Double.IsNaN(increment) || Double.IsInfinity(increment) || increment > 1e6)
                {
                    increment = 1e6;
                }

                return baseIncrement * increment;
            }
        }

        public static decimal GetDynamicIncrement(decimal baseIncrement, decimal minValue, decimal maxValue, bool slowMode)
        {
            lock (syncHandle)
            {
                if (!IsMeasuring)
                {
                    return 0;
                }

                // check maximal increment according to available value range.
                // we allow at most steps in a third of the value range
                decimal maxIncrements = 1000000;
                // Full-range bounds are skipped because their difference would overflow decimal.
                if (baseIncrement != 0 && minValue != decimal.MinValue && maxValue != decimal.MaxValue)
                {
                    decimal valueRange = (maxValue - minValue) * (decimal)MaxRangeIncrementsFactor;
                    decimal resultdiv = valueRange / baseIncrement;
                    decimal remainder = decimal.Remainder(valueRange, baseIncrement);

                    
                    // Ceiling done by hand: 10/3 steps gives 3 plus 1 for the remainder, so 4.
                    maxIncrements = decimal.Floor(resultdiv) + (remainder > 0 ? 1 : 0);
                }

                int speed = CurrentKnobSpeed;
                if (speed >= SecondKnobSpeedBorder)
                {
                    speed = SecondKnobSpeedBorder - 1;
                }

                int slowOrFast = slowMode ? 1 : 0;
                // Casting a factor above decimal's range throws OverflowException.
                decimal increment = decimal.Floor((decimal)DynamicIncrementFactors[slowOrFast, speed]);
                increment = Math.Min(increment, maxIncrements);
                increment = Math.Min(increment, 1e6M);

                return baseIncrement * increment;
            }
        }

        public static UserActivityTimer UserActivityTimer
        {
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                userActivityTimer = value;
            }
        }


        public static IHardwareAccessService HardwareAccess
        {
            get { return hardwareAccess; }
            set { hardwareAccess = value; }
        }

        // method is run on a background thread
        private static void MeasuringProcedure(object stateInfo)
        {
            // Knob measurement only runs on Windows CE with hardware access set. Elsewhere the
            // loop exits, while IsMeasuring stays true until stopped.
            if (!AppEnvironment.IsWindowsCE || hardwareAccess == null)
            {
                return;
            }

            hardwareAccess.EnableWheel();
            
            int timeout = 0;
            Stopwatch sw = new Stopwatch();
            while (IsMeasuring)
            {
                sw.Reset();
                sw.Start();
                // The wait is 100 ms on every pass, so a stop is noticed within one pass.
                timeout = 100;

                WheelData wheelData = hardwareAccess.WaitForKnobReading(timeout);
                sw.Stop();
                
                // A reading that returns within 1 ms is taken as no new knob data and leaves the
                // speed unchanged.
                bool increment = sw.ElapsedMilliseconds > 1;
                if (increment)
                {
                    lock (syncHandle)
                    {
                        currentKnobSpeed = wheelData.Increments;
                        direction = wheelData.Direction == WheelData.WheelDirection.CounterClockWise ? KnobDirection.Down : KnobDirection.Up;

                        // user is movin`, so user is active! :-)
                        if (currentKnobSpeed>0 && userActivityTimer != null && userActivityTimer.IsStarted)
                        {
                            userActivityTimer.Reset();
                        }
                    }
                    // Measurement has changed
                    EventHandler<EventArgs> e = MeasurementChanged;
                    if (e != null)
                    {
                        e(null, EventArgs.Empty);
                    }
                }
            }
            // Resets the speed after stopping, because the loop may have written it after
            // StopMeasureKnobSpeed cleared it.
            lock (syncHandle)
            {
                currentKnobSpeed = 0;
                direction = KnobDirection.Undefined;
            }
            hardwareAccess.DisableWheel();
        }
    }
}
