using System;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// An abstract class containing the different variable types of the PAI++.
    /// </summary>
    public abstract class VariableType : Node
	{
		/// <summary>
		/// A variable type contains a type denoter
		/// </summary>
		public TypeDenoter TypeDenoter { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableType"/> class.
        /// </summary>
		/// <param name="typeDenoter">Type of the denoter.</param>
        protected VariableType(TypeDenoter typeDenoter, Helper.SourceBounds sourceBounds)
			: base(sourceBounds)
		{
			// Assigned only here; the private setter keeps a variable's type fixed after
			// construction, unlike ParameterType.
			this.TypeDenoter = typeDenoter;
		}
    }
}
