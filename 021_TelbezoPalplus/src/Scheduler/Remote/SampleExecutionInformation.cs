namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    /// The sample a client's samples are currently at, as the scheduler reports it.
    /// </summary>
    public class SampleExecutionInformation
    {
        public SampleExecutionInformation(string clientId, string sampleId, string value)
        {
            this.ClientId = clientId;
            this.SampleId = sampleId;
            this.Value = value;
        }

        public string ClientId { get; private set; }

        public string SampleId { get; private set; }

        public string Value { get; private set; }
    }
}
