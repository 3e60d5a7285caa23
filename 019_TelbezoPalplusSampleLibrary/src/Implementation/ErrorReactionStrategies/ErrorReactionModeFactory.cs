namespace Telbezo.Palplus.SampleLibrary.Implementation.ErrorReactionStrategies
{
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// How a sample run reacts to errors, following the configured error reaction.
    /// </summary>
    public class ErrorReactionMode
    {
        internal ErrorReactionMode(ErrorReaction reaction)
        {
            this.Reaction = reaction;
        }

        public ErrorReaction Reaction { get; private set; }
    }

    public static class ErrorReactionModeFactory
    {
        public static ErrorReactionMode GetErrorReactionMode(ErrorReaction reaction)
        {
            return new ErrorReactionMode(reaction);
        }
    }
}
