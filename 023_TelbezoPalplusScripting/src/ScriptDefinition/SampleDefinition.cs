/*
 * Parameter definition for the sample as a whole, always named "Sample". It collects parameter
 * descriptions propagated to it, ignoring nulls and keeping the first description for each name.
 */
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    internal class SampleDefinition : ParameterBase, ISampleDefinition
    {
        internal SampleDefinition(ISampleDescriptionBuilder builder)
            : base(builder)
        {
        }

        protected override string DefinitionName
        {
            get { return "Sample"; }
        }

        public void PropagateParameterDefinition(IScriptParameterDescription parameterDescription)
        {
            if (parameterDescription != null)
            {
                AddParameterDescription(parameterDescription);
            }
        }
    }
}
