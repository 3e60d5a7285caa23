/*
 * Scheduling instruction that holds activity data and is named "Activity" by default or by a given
 * activity name.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal class ActivityInstruction : SchedulingInstruction, IActivityInstruction
    {
        internal ActivityInstruction()
            : base("Activity")
        {
        }

        internal ActivityInstruction(string activityName)
            : base(activityName)
        {
        }

        public IActivityData ActivityData { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share the same
        /// ActivityData object.
        /// </summary>
        public override ISchedulingInstruction Clone()
        {
            return (ActivityInstruction)this.MemberwiseClone();
        }
    }
}
