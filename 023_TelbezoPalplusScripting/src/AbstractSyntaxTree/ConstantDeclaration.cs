/*
 * Declares a named constant with a type and an initializer expression. The base receives the
 * constant and read-only flags and the kind name "Constant".
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class ConstantDeclaration : StorageLocationDeclaration
  {
    /// <inheritdoc/>
    public Expression Initializer { get; private set; }

    /// <inheritdoc/>
    public ConstantDeclaration(Identifier name, TypeDenoter typeDenoter, Expression initializer, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(name, typeDenoter, true, true, "Constant", bounds)
    {
      // Nothing here evaluates the initializer; it is kept as an unevaluated expression node.
      Initializer = initializer;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitConstantDeclaration(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public override string ToString()
    {
      // Produces text such as "Constant 'Max'" from DeclarationTypeName and Name.
      return String.Format(CultureInfo.InvariantCulture, "{0} '{1}'", DeclarationTypeName, Name);
    }
  }
}
