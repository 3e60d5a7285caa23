/*
 * Names something with a single token and takes its bounds from that token. It can be turned into
 * an IdentifierExpression.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc cref="IExpressionConvertible"/>
  public sealed class Identifier : Node, IExpressionConvertible
  {
    /// <inheritdoc/>
    public Token Token { get; private set; }

    /// <inheritdoc/>
    public Identifier(Token token)
      : base(new Helper.SourceBounds(token), token.String)
    {
      Token = token;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitIdentifier(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public Expression ToExpression()
    {
      // Each call creates a new IdentifierExpression around this same identifier.
      return new IdentifierExpression(this);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      // Produces text such as "speed; Telbezo.Palplus.Scripting.AbstractSyntaxTree.Identifier".
      return String.Format(CultureInfo.InvariantCulture, "{0}; {1}", Token.String, GetType());
    }
  }
}
