/*
 * An integer literal with data type "Integer" that is always constant. Its bounds and Literal come
 * from its single token, and ConstantValue is not set here.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class IntegerLiteralExpression : NumericLiteralExpression
  {
    /// <inheritdoc/>
    public IntegerLiteralExpression(Token literal)
      : base("Integer", true, new Helper.SourceBounds(literal))
    {
      Literal = literal;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitIntegerLiteralExpression(this, argument);
    }
    #endregion
  }
}
