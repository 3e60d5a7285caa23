using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.Script
{
    /// <summary>
    /// Represents a script helper.
    /// </summary>
    public interface IScriptHelper
    {
		/// <summary>
        /// Parses the script.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parsedScript">The parsed script.</param>
        /// <returns>Indicate that script has been parsed with no errors.</returns>
        bool ParseScript(IStaticContext context, out ParseData parsedScript);

		/// <summary>
		/// Validates the script (skipping parsing if loaded script is already parsed).
		/// </summary>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		/// <remarks>The script will be parsed again, if <see cref="IStaticContext.ParsedScript"/> is not set.</remarks>
        bool ValidateScript(IStaticContext context);
    }
}
