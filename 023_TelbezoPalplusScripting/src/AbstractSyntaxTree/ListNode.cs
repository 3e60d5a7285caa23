/*
 * A generic list node that collects child nodes of one kind and widens its source bounds as
 * elements are added. CreateList turns the parser's null, single-node or list arguments into a
 * ListNode, which the other node constructors rely on.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  using System;
  using System.Collections.Generic;
  using System.Text;

  using Telbezo.Palplus.Scripting.Visitors;

  public class ListNode<T> : Node where T : Node
  {
    /// <inheritdoc/>
    public List<T> List { get; private set; }

    /// <inheritdoc/>
    public ListNode()
      : base(null)
    {
      // Bounds start as null through base(null) and are first set by Add.
      List = new List<T>();
    }

    /// <summary>Adds the specified element to the List.</summary>
    /// <param name="element"></param>
    internal void Add(T element)
    {
      List.Add(element);
      // The first element's bounds are used directly; after that, each new element's bounds are
      // combined with the current bounds.
      Bounds = List.Count == 1 ? element.Bounds : new AbstractSyntaxTree.Helper.SourceBounds(Bounds, element.Bounds);
    }

    #region implemented abstract members of Node
    public override object Visit(IVisitor visitor, object argument)
    {
      return visitor.VisitListNode(this, argument);
    }
    #endregion

    /// <inheritdoc/>
    public static ListNode<T> CreateList(Node optionalElementOrList)
    {
      ListNode<T> result;
      // null gives a new empty list, a single T gives a new one-element list, and anything else is
      // treated as an existing list.
      if (optionalElementOrList == null)
      {
        result = new ListNode<T>();
      }
      else if (optionalElementOrList is T)
      {
        result = new ListNode<T>();
        result.Add((T)optionalElementOrList);
      }
      else
      {
        // Reuses the caller's list object without copying it. Any node that is not a ListNode<T>
        // throws InvalidCastException. When T is Node, a list passed in is itself a T, so it gets
        // wrapped as one element instead.
        result = (ListNode<T>)optionalElementOrList;
      }

      return result;
    }

    /// <inheritdoc/>
    public static ListNode<T> CreateList()
    {
      return CreateList(null);
    }

    /// <inheritdoc/>
    public string ToString(string separator)
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < List.Count; i++)
      {
        // Joins each element's String with the separator only between items, e.g. "a, b, c" for ",
        // ".
        builder.Append(List[i].String);
        if (i < List.Count - 1)
        {
          builder.Append(separator);
        }
      }
      return builder.ToString();
    }

  }
}
