using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    /// <summary>
    /// A parameter container named after MethodName; the name is null until set.
    /// </summary>
    internal class MethodDefinition :ParameterBase, IMethodDefinition
    {
        internal MethodDefinition(ISampleDescriptionBuilder builder)
            : base(builder)
        {
        }

        public string MethodName { get; set; }

        protected override string DefinitionName
        {
            get { return this.MethodName; }
        }

        public void PropagateParameterDefinition(IScriptParameterDescription parameterDescription)
        {
            // Null is ignored; a description whose name is already present is kept and the new one
            // dropped.
            if (parameterDescription != null)
            {
                AddParameterDescription(parameterDescription);
            }
        }

    }
}
