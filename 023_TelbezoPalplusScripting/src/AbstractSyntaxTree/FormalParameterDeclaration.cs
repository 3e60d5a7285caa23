/*
 * Declares one formal parameter with a type, an optional range or set restriction, and an optional
 * initializer. A parameter without an initializer is mandatory.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public class FormalParameterDeclaration : StorageLocationDeclaration
  {
    /// <inheritdoc/>
    public Range OptionalRange { get; private set; }

    /// <inheritdoc/>
    public Set OptionalSet { get; private set; }

    /// <inheritdoc/>
    public Expression OptionalInitializer { get; private set; }

    /// <inheritdoc/>
    public bool IsMandatory
    {
      // For example, a parameter declared with a default expression has IsMandatory false.
      get { return OptionalInitializer == null; }
    }

    /// <inheritdoc/>
    public FormalParameterDeclaration(Identifier name, TypeDenoter typeDenoter, Subset optionalSubset,
      Expression optionalInitilizer, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(name, typeDenoter, true, true, "Formal parameter", bounds)
    {
      // The subset fills at most one of OptionalRange and OptionalSet, and the other stays null.
      if (optionalSubset == null)
      {
        OptionalRange = null;
        OptionalSet = null;
      }
      else if (optionalSubset is Range)
      {
        OptionalRange = (Range)optionalSubset;
        OptionalSet = null;
      }
      else
      {
        // Any subset that is not a Range is cast to Set, so a subset of any other kind would throw
        // InvalidCastException.
        OptionalRange = null;
        OptionalSet = (Set)optionalSubset;
      }
      OptionalInitializer = optionalInitilizer;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitFormalParameterDeclaration(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public override string ToString()
    {
      // Produces text such as "Formal parameter 'speed'".
      return String.Format(CultureInfo.InvariantCulture, "{0} '{1}'", DeclarationTypeName, Name);
    }
  }
}
