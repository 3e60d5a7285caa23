using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.Script
{
    using ISyntaxTree = Telbezo.Palplus.SchedulerInterface.Sample.ISyntaxTree;

    /// <summary> Scripting-specific data that can be cached. </summary>
    public class ParseData : IParseData
    {
        /// <summary>
        /// Private member.
        /// </summary>
        private ISyntaxTree _syntaxTree;

        /// <summary>
        /// Scripting-specific syntax tree abstraction.
        /// </summary>
        public ISyntaxTree SyntaxTree
        {
            get { return _syntaxTree; }
            set { _syntaxTree = value; }
        }
        /// <summary>
        /// Set to true by both the helper and PalScript after a successful parse.
        /// </summary>
        public bool IsParsed { get; set; }


        public bool IsValidated { get; set; }


        /// <summary>
        /// Filled from the validation environment after every validation, whether it succeeded or
        /// failed.
        /// </summary>
        public IEnumerable<IParameterDescription> ModuleEntryProcedure { get; set; }
    }
}
