/*
 * Holds the constant declarations of one section as a ListNode. It is built from null, a single
 * declaration, or an existing list, and null gives an empty section.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using Telbezo.Palplus.Scripting.Visitors;

  /// <inheritdoc/>
  public sealed class ConstantDeclarationSection : Node
  {
    /// <inheritdoc/>
    public ListNode<ConstantDeclaration> ConstantDeclarations { get; private set; }

    /// <inheritdoc/>
    public ConstantDeclarationSection(Node optionalElementOrList, AbstractSyntaxTree.Helper.SourceBounds bounds)
      : base(bounds)
    {
      ConstantDeclarations = ListNode<ConstantDeclaration>.CreateList(optionalElementOrList);
    }

    #region implemented abstract members of Node
    /// <inheritdoc/>
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitConstantDeclarationSection(this, argument);
    }
    #endregion
  }
}
