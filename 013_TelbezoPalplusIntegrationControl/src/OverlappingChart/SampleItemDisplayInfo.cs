/*
 * Pairs a sample id, fixed after construction, with display text that callers may change later.
 */
namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    public class SampleItemDisplayInfo
    {
        public SampleItemDisplayInfo(string sampleId, string displayText)
        {
            SampleId = sampleId;
            DisplayText = displayText;
        }

        public string SampleId { get; private set; }

        public string DisplayText { get; set; }
    }
}
