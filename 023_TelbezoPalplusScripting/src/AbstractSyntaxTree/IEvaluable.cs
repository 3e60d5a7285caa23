namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 214
    /// </summary>
    interface IEvaluable
    {
        /// <summary>
        /// Evaluate member.
        /// </summary>
        void EvaluateValue();
    }
}
