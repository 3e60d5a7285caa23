/*
 * Base for inject-sample duration estimates where one step starts a timer and a later step waits
 * on it. Timer state lives in this instance, so only calls through the same calculator object see
 * each other's timers. Subclasses choose the three parameters and call the protected
 * CalculateDuration.
 */
using System;
using System.Collections.Generic;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal abstract class InjectSampleActivityDurationCalculator : ActivityDurationCalculator
    {
        protected int defaultInjectSampleDuration;

        /// <summary>
        /// Maps a timer index to the time the starting step is expected to finish. It is private to
        /// each instance, unlike the static map used by the timer calculators.
        /// </summary>
        private readonly IDictionary<int, int> timerState = new Dictionary<int, int>();

        protected InjectSampleActivityDurationCalculator(string activityName, int defaultDuration)
            :
            base(activityName)
        {
            if (defaultDuration < 0)
            {
                throw new ArgumentException("defaultDuration");
            }
            defaultInjectSampleDuration = defaultDuration;
        }

        protected int CalculateDuration(ParameterAccessor<int> startTimerParameter,
            ParameterAccessor<int> waitTimerParameter,
            ParameterAccessor<double> waitTimeParameter,
            int currentTime)
        {
            // The start-timer check runs first, so if an activity sets both a start timer and a
            // wait timer, only the start branch runs.
            if (ParameterUtils.AllParametersHaveValues(new IParameterAccessor[] { startTimerParameter }))
            {
                return StoreStartingTimerAndReturnDefaultDuration(startTimerParameter.Value, currentTime);
            }

            if (ParameterUtils.AllParametersHaveValues(new IParameterAccessor[] { waitTimeParameter, waitTimerParameter }))
            {
                return ConsiderStartingTimerAndReturnRealDuration(waitTimerParameter.Value, waitTimeParameter.Value, currentTime);
            }

            return DefaultDuration();
        }

        protected int StoreStartingTimerAndReturnDefaultDuration(int startTimer, int currentTime)
        {
            // Removing before adding lets a restarted timer overwrite its old end time, since
            // Dictionary.Add alone would throw on a repeated key.
            timerState.Remove(startTimer);
            timerState.Add(startTimer, currentTime + defaultInjectSampleDuration);
            return defaultInjectSampleDuration;
        }

        protected int ConsiderStartingTimerAndReturnRealDuration(int waitTimer, double waitTime, int currentTime)
        {
            int waitSeconds = ConvertToSeconds(waitTime);
            int result = defaultInjectSampleDuration;
            if (timerState.ContainsKey(waitTimer))
            {
                // Example: a timer started at 100 with default 18 stores 118. At time 130 with a
                // 60-second wait, 118 - 130 + 60 = 48. Results below zero become 0.
                result = timerState[waitTimer] - currentTime + waitSeconds;
                if (result < 0)
                {
                    result = 0;
                }
            }
            return result;
        }

        protected int DefaultDuration()
        {
            return defaultInjectSampleDuration;
        }
    }
}
