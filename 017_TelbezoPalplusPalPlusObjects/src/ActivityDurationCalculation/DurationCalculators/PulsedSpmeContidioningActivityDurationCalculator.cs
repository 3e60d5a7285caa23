/*
 * Estimates a pulsed conditioning step from three times converted to seconds. The conditioning
 * time is split into pulses of PulseDuration, pause time is added between pulses, and each
 * in-and-out move adds 2 seconds.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class PulsedSpmeContidioningActivityDurationCalculator : ActivityDurationCalculator
    {

        public PulsedSpmeContidioningActivityDurationCalculator()
            :
            base("PulsedSpmeConditioning")
        {
        }

        // Conditioning对应于预处理总时间
        // 总时间： 预处理总时间 + N * (脉冲暂停时间) + (N+1) * 2秒

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            PulsedSpmeConditioning conditioning = ActivityFactory.Create<PulsedSpmeConditioning>(activityData);

            int totalDuration = ConvertToSeconds(conditioning.ConditioningTime);
            int pauseDuration = ConvertToSeconds(conditioning.PauseDuration);
            int pulseDuration = ConvertToSeconds(conditioning.PulseDuration); 

            if (pulseDuration == 0)                                              // 防除0异常
            {
                return 0;                                                       
            }
            // Example with conditioning 70, pulse 20 and pause 5: 70 / 20 = 3 with remainder 10,
            // so 3 pauses and 4 moves give 70 + 15 + 8 = 93. With conditioning 60 the remainder is
            // 0, so 2 pauses and 3 moves give 60 + 10 + 6 = 76.
            int pulsedCount = totalDuration / pulseDuration;              // 脉冲次数
            int inOutPauseCount = totalDuration % pulseDuration == 0 ? pulsedCount - 1 : pulsedCount;  // 脉冲间隔停顿次数
            int inOutCount = totalDuration % pulseDuration == 0 ? pulsedCount : pulsedCount + 1;        // 每次脉冲的进针拔针次数

            return totalDuration + inOutPauseCount * pauseDuration + inOutCount * 2;
        }
    }
}
