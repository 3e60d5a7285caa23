namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System.Collections.Generic;

    /// <summary>
    /// List of action blocks, possibly of several jobs.
    /// </summary>
    public class ActionBlockCollection : List<ActionBlock>
    {
    }
}
