namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Class for each task that may be overlapped
    /// </summary>
    public class OverlapInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OverlapInfo(OverlapToken overlapToken)
        {
            OverlapToken = overlapToken;
        }

        /// <summary>
        /// Fixed at construction; the two variable names are filled in later.
        /// </summary>
        public OverlapToken OverlapToken{ get; private set; }
        public string TimeVariableName{ get; set; }
        public string MaxTimeVariableName { get; set; }
    }
}
