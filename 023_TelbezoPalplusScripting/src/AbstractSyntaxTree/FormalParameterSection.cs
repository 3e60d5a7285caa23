/*
 * Lists a procedure's formal parameters and its optional return type.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public class FormalParameterSection : Node
  {
    /// <inheritdoc/>
    public ListNode<FormalParameterDeclaration> FormalParameters { get; private set; }

    /// <inheritdoc/>
    public TypeDenoter OptionalReturnType { get; private set; }

    /// <inheritdoc/>
    public bool IsFunctionProcedure
    {
      // Having a return type is what makes the procedure a function; null means a plain procedure.
      get { return OptionalReturnType != null; }
    }

    /// <inheritdoc/>
    public FormalParameterSection(Node optionalElementOrList, TypeDenoter optionalReturnType, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      // Accepts null, one declaration, or a list; null yields an empty parameter list.
      FormalParameters = ListNode<FormalParameterDeclaration>.CreateList(optionalElementOrList);
      OptionalReturnType = optionalReturnType;
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitFormalParameterSection(this, argument);
    }
    #endregion
  }
}
