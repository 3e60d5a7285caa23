/*
 * Parameter definition for one script method, whose MethodName also serves as its description
 * name. It reads method category groups from the script description exposed by the shared builder.
 * It accepts parameter descriptions forwarded to it, ignoring nulls and names already present.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    internal class MethodDefinition :ParameterBase, IMethodDefinition, IMethodDescription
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

        /// <summary>
        /// The script of the builder this method belongs to.
        /// </summary>
        public IScriptDescription ScriptDescription
        {
            // The cast requires the builder's ScriptDefinition to implement IScriptDescription;
            // otherwise it throws InvalidCastException, and MethodCategoryGroups fails the same
            // way.
            get { return (IScriptDescription)this.Builder.ScriptDefinition; }
        }

        public IEnumerable<MethodParameterCategoryGroup> MethodCategoryGroups
        {
            get { return this.ScriptDescription.MethodCategoryGroups; }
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
