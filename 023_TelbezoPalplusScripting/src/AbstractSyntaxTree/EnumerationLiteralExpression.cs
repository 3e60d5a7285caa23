/*
 * An enumeration literal used as an expression, constant and with data type "Enumeration".
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class EnumerationLiteralExpression : LiteralExpression
  {
    /// <inheritdoc/>
    public EnumerationLiteralExpression(Token literal)
      : base("Enumeration", true, new Helper.SourceBounds(literal))
    {
      Literal = literal;
      // Unlike the boolean, integer and float literals, this one sets its constant value at once:
      // the token text itself.
      ConstantValue = Literal.String;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitEnumerationLiteralExpression(this, argument);
    }
    #endregion
  }
}
