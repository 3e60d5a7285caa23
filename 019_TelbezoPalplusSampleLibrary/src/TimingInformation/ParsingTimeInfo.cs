namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    internal sealed class ParsingTimeInfo : SchedulingInstruction
    {
        internal ParsingTimeInfo()
            : base("Parsing")
        {
        }

        internal int ScriptSize { get; set; }

        /// <summary>
        /// This is a memberwise shallow copy of the instruction, including ScriptSize.
        /// </summary>
        public override ISchedulingInstruction Clone()
        {
            return (ParsingTimeInfo)this.MemberwiseClone();
        }
    }
}
