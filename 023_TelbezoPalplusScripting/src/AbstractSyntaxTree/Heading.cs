/*
 * A procedure heading made of the procedure's name and its formal parameter section.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Globalization;

  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public class Heading : Node
  {
    /// <inheritdoc/>
    public Identifier Identifier { get; private set; }

    /// <inheritdoc/>
    public FormalParameterSection FormalParameterSection { get; private set; }

    /// <inheritdoc/>
    public Heading(Identifier identifier, FormalParameterSection formalParameterSection, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      Identifier = identifier;
      FormalParameterSection = formalParameterSection;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitHeading(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public override string ToString()
    {
      // The identifier is formatted through Identifier.ToString, which adds its type name.
      // Parameters and the return type show only as "(...): ...".
      return String.Format(CultureInfo.InvariantCulture, "{0} (...): ...", Identifier);
    }
  }
}
