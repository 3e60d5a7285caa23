namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Parsable TELBEZO script.
    /// </summary>
    public interface IParsable
    {
        /// <summary>
        /// If the script provided via a 'set' access the script related parser process has done the job, so far.
        /// </summary>
        bool IsParsed { get; }

        /// <summary>
        /// The result of a parser run on a given script.
        /// </summary>
        IParseData ParsedScript { get; }

        /// <summary>
        /// Parses the script into an internal script representation.
        /// </summary>
        /// <param name="context">The static execution context to parse it with.</param>
        /// <returns><c>true</c> if all Syntax Errors can be resolved using context <c>false</c> otherwise. Does not indicate wheter
        /// or not syntax errors happened while parsing
        /// </returns>
        bool Parse(IStaticContext context);
    }
}
