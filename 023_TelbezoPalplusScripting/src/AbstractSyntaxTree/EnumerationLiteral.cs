/*
 * Wraps a single enumeration token and takes its bounds from that token.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class EnumerationLiteral : Node
  {
    /// <inheritdoc/>
    public Token Token { get; private set; }

    /// <inheritdoc/>
    public EnumerationLiteral(Token token) : base(new Helper.SourceBounds(token))
    {
      Token = token;
    }

    #region implemented abstract members of Node

    /// <inheritdoc />
    public override object Visit(IVisitor visitor, object argument)
    {
      // Calls no visitor method and instead returns the token text and runtime type, e.g. "Red;
      // Telbezo.Palplus.Scripting.AbstractSyntaxTree.EnumerationLiteral".
      return String.Format(CultureInfo.InvariantCulture, "{0}; {1}", Token.String, GetType());
    }

    #endregion
  }
}
