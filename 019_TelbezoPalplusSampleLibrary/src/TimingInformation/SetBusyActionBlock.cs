/*
 * Action block that, unless WaitForReady is set, finishes itself when its scheduled end arrives,
 * using a one-shot timer started in Execute. Finish cancels any pending timer before the base
 * finish runs. The nominal wait time is stored as an int, with int.MinValue meaning unset.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System;

    using Telbezo.Palplus.SampleLibrary.Implementation;

    public class SetBusyActionBlock : ActionBlock
    {
        private int nominalWaitTime = int.MinValue;
        private SingleShotTimer singleShotTimer;

        public bool WaitForReady { get; set; }

        public override int? NominalWaitTime
        {
            get
            {
                return nominalWaitTime == int.MinValue ? null : new int?(this.nominalWaitTime);
            }
            set
            {
                this.nominalWaitTime = value == null ? int.MinValue : value.Value;
            }
        }

        public override void Execute(int tick)
        {
            base.Execute(tick);
            if (!WaitForReady)
            {
                // Time left until the job-relative end, minus one tick, clamped at zero. For
                // example, job start 100, EndTime 30 and tick 120 give 9. A tick past the end
                // gives 0.
                var duration = Math.Max(0, AssociatedJob.StartTime + this.EndTime - tick - 1);
                this.singleShotTimer = new SingleShotTimer((asyncResult) =>
                {
                    this.Finish();
                }, duration);
                logger.Debug(string.Format("Self-finishing timer started (duration={0}s.) {1}", duration, this.ToLogString()));
            }
        }

        public override ActionBlock Clone()
        {
            // The shallow copy shares any running timer reference with the original.
            return (SetBusyActionBlock)this.MemberwiseClone();
        }

        public override void Finish()
        {
            if (this.singleShotTimer != null)
            {
                this.singleShotTimer.DisableTimer();
                // Clearing the field keeps a second Finish from disabling the timer again.
                this.singleShotTimer = null;
            }
            base.Finish();
        }
    }
}
