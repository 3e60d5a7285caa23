namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    /// <summary>
    /// Action block of a wait that may overlap with blocks of other jobs.
    /// </summary>
    public class WaitOverlapActionBlock : ActionBlock
    {
    }
}
