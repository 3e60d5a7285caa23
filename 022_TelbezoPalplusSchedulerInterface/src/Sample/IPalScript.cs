namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Base interface for a TELBEZO script that can be parsed, validated and printed.
    /// </summary>
    public interface IPalScript : IValidatable, IParsable, IPrintable
    {
        /// <summary>
        /// The script given by text.
        /// </summary>
        string PlainTextScript { get; set; }

        /// <summary>
        /// The type of the return value.
        /// </summary>
        IScriptReturnValueType ReturnValueType { get; }
    }
}
