/*
 * Holds an indexed access as the indexed node plus an index expression. The indexed part may be
 * any Node, not only an Expression.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class ArrayElementExpression : Expression
  {
    /// <inheritdoc/>
    public Node Array { get; private set; }

    /// <inheritdoc/>
    public Expression IndexExpression { get; private set; }

    /// <inheritdoc/>
    public ArrayElementExpression(Node array, Expression indexExpression, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base("Dummy", true, bounds)
    {
      // The base call above sets data type "Dummy" and marks the node constant, whatever the
      // operands are.
      IndexExpression = indexExpression;
      Array = array;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitArrayElementExpression(this, argument);
    }
    #endregion
  }
}
