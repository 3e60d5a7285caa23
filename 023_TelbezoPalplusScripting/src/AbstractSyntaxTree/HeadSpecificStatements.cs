/*
 * Ties a block of statements to the left or right robot head, which is parsed from the head label
 * token.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using Telbezo.Palplus.Base;
  using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

  /// <inheritdoc/>
  public class HeadSpecificStatements : Node
  {
    /// <inheritdoc/>
    public RobotHead Head { get; private set; }

    /// <inheritdoc/>
    public ListNode<Statement> Statements { get; private set; }
    
    /// <inheritdoc/>
    public HeadSpecificStatements(Token head)
      : base(new SourceBounds(head, head))
    {
      SetHead(head);
      // This constructor leaves Statements null, not an empty list.
      Statements = null;
    }
    
    /// <inheritdoc/>
    public HeadSpecificStatements(Token head, ListNode<Statement> statements)
      : base(new SourceBounds(head, statements))
    {
      SetHead(head);
      Statements = statements;
    }
    
    private void SetHead(Token head)
    {
      // Labels are compared lower-cased and must include the trailing colon. "Left:" and "LEFT:"
      // both map to Left, while "left" without the colon throws.
      var token = head.String.ToLower();
      switch (token)
      {
        case "left:":
          Head = RobotHead.Left;
          break;
        case "right:":
          Head = RobotHead.Right;
          break;
        default:
          throw new ArgumentException(string.Format("Unknown Head in DualHeadStatement: {0}", token));
      }
      
    }

    /// <inheritdoc/>
    public override object Visit(Visitors.IVisitor visitor, object argument)
    {
      // Calls no visitor method and returns null.
      return null;
    }
  }
}
