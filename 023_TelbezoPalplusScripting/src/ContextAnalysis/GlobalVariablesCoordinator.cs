using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
  /// <summary>
  /// The global variables coordinator is used to track instructions that assign
  /// global variables within a script.
  /// </summary>
  class GlobalVariablesCoordinator
  {
    /// <summary>
    /// A map holding Nodes that assign global variables and providing
    /// the name of the variable.
    /// </summary>
    private readonly Dictionary<Node, List<string>> _globalVariables = new Dictionary<Node, List<string>>();

    /// <summary>
    /// Copy the global variables that are assigned by one node to another.
    /// </summary>
    /// <param name="source">Node that assigns one or more global variables.</param>
    /// <param name="target">Node that inherits the node's global variable assignment.</param>
    public void Copy(Node source, Node target)
    {
      // Both nodes get an entry even if the source assigns nothing, so Get on either later returns
      // an empty list rather than the shared empty enumerable.
      if (!_globalVariables.ContainsKey(source))
      {
        _globalVariables.Add(source, new List<string>());
      }
      if (!_globalVariables.ContainsKey(target))
      {
        _globalVariables.Add(target, new List<string>());
      }
      // This is a snapshot: variables added to the source afterwards do not reach the target.
      // AddRange does not check for duplicates, so repeated copies can list a name more than once.
      _globalVariables[target].AddRange(_globalVariables[source]);
    }

    /// <summary>
    /// Adds a global variable which is assigned by the owner.
    /// </summary>
    /// <remarks>
    /// A variable that is already registered for the owner is not added again.
    /// </remarks>
    /// <param name="owner">The owner that assigns the variable.</param>
    /// <param name="variable">The variable name.</param>
    public void AddVariable(Node owner, string variable)
    {
      if (!_globalVariables.ContainsKey(owner))
      {
        _globalVariables.Add(owner, new List<string>());
      }
      // The duplicate check applies only here; Copy can still introduce duplicates.
      if (!_globalVariables[owner].Contains(variable))
      {
        _globalVariables[owner].Add(variable);
      }
    }

    /// <summary>
    /// Retrieves all the variable names that are assigned by the node. <br />
    /// </summary>
    /// <param name="assignment">The node that resides within the assignment.</param>
    /// <returns>An enumerable of strings.</returns>
    public IEnumerable<string> Get(Node assignment)
    {
      if (!_globalVariables.ContainsKey(assignment))
      {
        return Enumerable.Empty<string>();
      }
      // Returns the stored list itself, so later AddVariable or Copy calls on this node show up in
      // a result already obtained.
      return _globalVariables[assignment];
    }
  }
}
