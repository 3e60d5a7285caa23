/*
 * A boolean literal with data type "Boolean" that is always constant. Its bounds come from its
 * single token, which is kept as Literal for its text.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class BooleanLiteralExpression : LiteralExpression
  {
    /// <inheritdoc/>
    public BooleanLiteralExpression(Token literal)
      : base("Boolean", true, new Helper.SourceBounds(literal))
    {
      Literal = literal;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitBooleanLiteralExpression(this, argument);
    }
    #endregion
  }
}
