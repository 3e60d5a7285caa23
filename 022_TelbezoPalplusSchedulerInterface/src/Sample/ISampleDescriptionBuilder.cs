namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Checks script descriptor and parameter assignments to build a parsable (executable) and executable sample script source.
    /// </summary>
    public interface ISampleDescriptionBuilder
    {
        /// <summary>
        /// The method description.
        /// </summary>
        IMethodDefinition MethodDefinition { get; }

        /// <summary>
        /// The description of the second method in case we are using [SchedulerDeclaration] in classic mode to define the right sample to be processed.
        /// </summary>
        IMethodDefinition MethodDefinitionRight { get; }

        /// <summary>
        /// The sample description.
        /// </summary>
        ISampleDefinition SampleDefinition { get; }

        /// <summary>
        /// The script descriptor to create a sample description from.
        /// </summary>
        IScriptDefinition ScriptDefinition { get; }

        /// <summary>
        /// Builds the sample description from the method, sample and script definitions held by
        /// this builder. The sample id passed in is the id the built sample is known by.
        /// </summary>
        ISampleDescription Create(string sampleId, string displayName);
    }
}
