/*
 * Collects head-specific statement groups in order. It starts with one group, and internal methods
 * can append single groups, append a whole other list, or put a group at the front. Visit calls no
 * visitor method and returns null.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System.Collections.Generic;
  using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

  /// <inheritdoc/>
  public class HeadSpecificStatementsList : Node
  {
    /// <inheritdoc/>
    public List<HeadSpecificStatements> StatementsList { get; private set; }
    
    /// <inheritdoc/>
    public HeadSpecificStatementsList(HeadSpecificStatements headSpecificStatements)
      : base(new SourceBounds((Node)headSpecificStatements))
    {
      // Bounds are taken from this first group only, and the add and insert methods do not widen
      // them.
      StatementsList = new List<HeadSpecificStatements>();
      AddHeadSpecificStatements(headSpecificStatements);
    }
    
    internal void AddHeadSpecificStatementsList(HeadSpecificStatementsList otherList)
    {
      foreach(HeadSpecificStatements headSpecificStatements in otherList.StatementsList)
      {
        // Appends the other list's groups in their existing order and leaves the other list
        // unchanged.
        AddHeadSpecificStatements(headSpecificStatements);
      }
      
    }
    
    internal void AddHeadSpecificStatements(HeadSpecificStatements headSpecificStatements)
    {
      StatementsList.Add(headSpecificStatements);
    }
    
    internal void InsertHeadSpecificStatements(HeadSpecificStatements headSpecificStatements)
    {
      // Puts the group first; for example, inserting Left into [Right] gives [Left, Right].
      StatementsList.Insert(0, headSpecificStatements);
    }

    /// <inheritdoc/>
    public override object Visit(Visitors.IVisitor visitor, object argument)
    {
      return null;
    }
  }
}
