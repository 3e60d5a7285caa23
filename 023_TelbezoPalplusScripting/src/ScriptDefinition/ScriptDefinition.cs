namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Holds the script-level settings of a definition; the owning builder is passed to the base
    /// class.
    /// </summary>
    internal class ScriptDefinition : DefinitionBase, IScriptDefinition, IParameterDescriptionContainer
    {
        internal ScriptDefinition(ISampleDescriptionBuilder builder)
            : base(builder)
        {

        }

        public string DisplayName
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string Description
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string ScriptVersion
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string PlainTextHash
        {
            get;
            set;
        }

        /// <inheritdoc />
        public IScriptSource ScriptSource
        {
            get;
            set;
        }

        /// <inheritdoc />
        public IScriptParameterDescription ReturnValue
        {
            get;
            set;
        }

        /// <inheritdoc />
        public JobProcessingInstruction ProcessingInstruction
        {
            get;
            set;
        }

        /// <summary>
        /// The definition is identified by its display name, so this is null until DisplayName is
        /// set.
        /// </summary>
        protected override string DefinitionName
        {
            get { return this.DisplayName; }
        }
    }
}
