namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Scripting.Job;
    using Telbezo.Palplus.Scripting.Script;
    using Telbezo.Palplus.SchedulerInterface;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Used to create <see cref="ISampleDescription"/> from a <see cref="ScriptDefinition"/>
    /// </summary>
    public class SampleDescriptionBuilder : ISampleDescriptionBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleDescriptionBuilder"/> class. 
        /// </summary>
        public SampleDescriptionBuilder()
        {
            // Each definition is created with this builder as its owner, so the four containers
            // belong to this instance and are exposed only through read-only properties.
            this.ScriptDefinition = new ScriptDefinition(this);
            this.MethodDefinition = new MethodDefinition(this);
            this.MethodDefinitionRight = new MethodDefinition(this);
            this.SampleDefinition = new SampleDefinition(this);
        }

        /// <summary>
        /// Loads a <see cref="SampleDescriptionBuilder"/> from a specified definition document.
        /// </summary>
        /// <param name="definitionDocument">The definition document.</param>
        /// <param name="includeResources">if set to <c>true</c> [include resources].</param>
        /// <returns>The scriptDefinition.</returns>
        public static ScriptDefinitionImportResult From(string definitionDocument, bool includeResources)
        {
            var scriptDefinitions = ScriptDefinitionImporter.Load(definitionDocument, includeResources);

            // The imported document may describe a different job type; only a job builder of this
            // class can be returned from here.
            if (!(scriptDefinitions.JobBuilder is SampleDescriptionBuilder))
            {
                throw new PalInvalidOperationException("Cannot create a SampleBuilder for the specified script definition document.");
            }

            return scriptDefinitions;
        }

        /// <summary>
        /// Specifies how a <see cref="ISampleDescription"/> for this script is to be created.
        /// </summary>
        public IScriptDefinition ScriptDefinition { get; private set; }

        /// <summary>
        /// Specifies the parameters, that have to be set to call the method of the script.
        /// </summary>
        public IMethodDefinition MethodDefinition { get; private set; }

        /// <summary>
        /// Specifies the parameters of the method of the script that are assigned to the right head.
        /// </summary>
        public IMethodDefinition MethodDefinitionRight { get; private set; }

        /// <summary>
        /// Specifies the sample specific parameters.
        /// </summary>
        public ISampleDefinition SampleDefinition { get; private set; }

        /// <inheritdoc />
        /// <exception cref="ArgumentNullException"><paramref name="sampleId"/> is <see langword="null"/>.</exception>
        public ISampleDescription Create(string sampleId, string displayName)
        {
            if (sampleId == null)
            {
                throw new ArgumentNullException("sampleId");
            }

            // One entry per parameter description, keyed by name, so a duplicate name makes Add
            // throw. Parameters with a unit store their quantity; others store the plain value,
            // and a null value becomes MachineObjectPath.None.
            Func<ParameterBase, IDictionary<string, object>> convertToDict = container => 
            {
                var dict = new Dictionary<string, object>();
                foreach (var parameterDescription in container.ParameterDescriptions)
                {
                    string name = parameterDescription.Name;
                    dict.Add(name, !parameterDescription.HasUnit ? container.GetValue(name) ?? MachineObjectPath.None : container.GetQuantity(name));
                }
                return dict;
            };
            IDictionary<string, object> methodParams = convertToDict((ParameterBase)(object)this.MethodDefinition);
            IEnumerable<IScriptParameter> leftMethodScriptParams;
            IEnumerable<IScriptParameter> rightMethodScriptParams;
            string signatureHashSource;            
            // An empty right-head definition means a single-head job: method values keep the
            // default assignment and no right-head parameters are added. Otherwise the main method
            // values go to the left head and the right definition's values to the right head.
            if (((IParameterContainer)this.MethodDefinitionRight).Parameters.Count() == 0)
            {
                leftMethodScriptParams = ParameterConverters.ConvertToScriptParameters(methodParams, HeadAssignment.Shared);
                rightMethodScriptParams = Enumerable.Empty<IScriptParameter>();
            }
            else
            {
                leftMethodScriptParams = ParameterConverters.ConvertToScriptParameters(methodParams, HeadAssignment.LeftOnly);
                rightMethodScriptParams = ParameterConverters.ConvertToScriptParameters(convertToDict((ParameterBase)(object)this.MethodDefinitionRight), HeadAssignment.RightOnly);
            }


           
            // Sample parameters are always converted with the default head assignment, whether or
            // not the job is split between heads.
            IEnumerable<IScriptParameter> sampleParams = ParameterConverters.ConvertToScriptParameters(convertToDict((ParameterBase)(object)this.SampleDefinition), HeadAssignment.Shared);

            // Signature hash: script source + method parameter values (sample parameters excluded)
            signatureHashSource = HashValueCalculation.ComputeHash(methodParams, this.ScriptDefinition.ScriptSource.GetHashableData());

            // Left (or default) method parameters are listed before right-head parameters. Without
            // a declared return value the return type is None.
            return new SampleDescription(
                displayName,
                sampleId,
                signatureHashSource,
                this.MethodDefinition.MethodName,
                this.ScriptDefinition.ScriptSource,
                leftMethodScriptParams.Concat(rightMethodScriptParams),
                sampleParams,
                this.ScriptDefinition.ReturnValue == null ? ScriptReturnValueType.None : ScriptReturnValueType.Create(this.ScriptDefinition.ReturnValue.BaseType),
                this.ScriptDefinition.ProcessingInstruction.HasFlag(JobProcessingInstruction.HasToWaitForChromatographBeforeStart),
                this.ScriptDefinition.ProcessingInstruction.HasFlag(JobProcessingInstruction.HasToWaitForCdsBeforeStart));
        }
    }
}
