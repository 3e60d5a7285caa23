/*
 * A statement with no content. It carries only source bounds and sends visitors to
 * VisitEmptyStatement.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class EmptyStatement : Statement
  {
    /// <inheritdoc/>
    public EmptyStatement(AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitEmptyStatement(this, argument);
    }
    #endregion
  }
}
