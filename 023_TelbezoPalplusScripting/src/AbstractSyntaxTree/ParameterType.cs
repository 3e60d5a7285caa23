namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// An abstract class that contains all the formal parameter types (i.e. either Expressions or BuildInTypes or PointCollections)
    /// </summary>
    public abstract class ParameterType : Node
	{
		/// <summary>
		/// the denoter for the ParameterType
		/// </summary>
		public TypeDenoter TypeDenoter { get; set; }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="sourceBounds">string start position, index of the string, string length</param>
		protected ParameterType(Helper.SourceBounds sourceBounds)
			: base(sourceBounds)
		{
		}
	}
}
