namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// When an instruction starts and how long it runs, both in milliseconds.
    /// </summary>
    public class TimingInfo
    {
        public int StartTime { get; set; }

        public int Duration { get; set; }
    }
}
