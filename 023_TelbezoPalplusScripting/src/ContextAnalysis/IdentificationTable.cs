using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
  /// <summary>
  /// The identification table holds all identifiers within scopes (<see cref="Declaration"/> objects)
  /// </summary>
  public class IdentificationTable
  {
    /// <summary>
    /// A wrapper for a <see cref="Declaration"/> that keeps track of the scope the declaration
    /// is defined in.
    /// </summary>
    private class ScopeSpecificDeclaration
    {
      public ScopeSpecificDeclaration(Declaration declaration, string scope)
      {
        Declaration = declaration;
        Scope = scope;
      }
      public Declaration Declaration { get; }
      public string Scope { get; }
    }

    /// <summary>
    /// A sorted list that holds declarations accessible by their identifier.
    /// </summary>
    private readonly SortedList<string, List<ScopeSpecificDeclaration>> _identifiers = new SortedList<string, List<ScopeSpecificDeclaration>>();

    /// <summary>
    /// Holds a stack of scope levels.
    /// </summary>
    private readonly List<SortedList<string, Declaration>> _scopeLevels = new List<SortedList<string, Declaration>>();

    /// <summary>
    /// The base scope has no name, so this list always has one entry fewer than _scopeLevels. Its
    /// count is the current scope level, where 0 means the base scope.
    /// </summary>
    private readonly List<string> _scopeLevelNames = new List<string>();

    /// <summary>
    /// Creates an identification table with a base scope level.
    /// </summary>
    public IdentificationTable()
    {
      // The unnamed base scope is created here and is not added to _scopeLevelNames.
      var scopeLevel = new SortedList<string, Declaration>();
      _scopeLevels.Add(scopeLevel);
    }

    /// <summary>
    /// Opens a new scope of declarations that are only visible in this scope.
    /// </summary>
    public void OpenScope(string levelName)
    {
      var scopeLevel = new SortedList<string, Declaration>();
      _scopeLevels.Add(scopeLevel);
      _scopeLevelNames.Add(levelName);
    }

    /// <summary>
    /// Closes the current scope and reverts to the prior scope.
    /// </summary>
    public void CloseScope()
    {
      string closedScopeName = GetQualifiedScopeName();
      foreach (var identifier in CurrentScope.Keys)
      {
        _identifiers[identifier].RemoveAll(val => val.Scope == closedScopeName);
      }
      _scopeLevels.RemoveAt(_scopeLevels.Count - 1);
      _scopeLevelNames.RemoveAt(_scopeLevels.Count - 1);
    }


    /// <summary>
    /// Tries to enter a declaration with an identifier to the current scope.
    /// </summary>
    /// <param name="identifier">The identifier to enter.</param>
    /// <param name="entry">The declaration to be entered.</param>
    /// <returns><c>true</c> if the entrance was successful.</returns>
    public bool TryEnter(string identifier, Declaration entry)
    {
      // Each declaration records the dotted path of the scope it was entered in. Retrieve matches
      // declarations by that path, not by their position in the stack.
      var scope = new ScopeSpecificDeclaration(entry, GetQualifiedScopeName());
      // The first use of an identifier anywhere creates its list of declarations. A name already
      // used in an outer or sibling scope may still be entered again in the current one.
      if (_identifiers.IndexOfKey(identifier) < 0)
      {
        var scopeLevels = new List<ScopeSpecificDeclaration> { scope };
        _identifiers.Add(identifier, scopeLevels);
        CurrentScope.Add(identifier, entry);
      }
      else if (CurrentScope.IndexOfKey(identifier) < 0)
      {
        CurrentScope.Add(identifier, entry);
        _identifiers[identifier].Add(scope);
      }
      else
      {
        // Fails only when the identifier is already declared in the current scope. This is what
        // allows shadowing in inner scopes.
        return false;
      }
      return true;
    }

    /// <summary>
    /// Retrieves a declaration by an identifier.
    /// </summary>
    /// <param name="identifier">The identifier of the declaration to retrieve.</param>
    /// <returns>The retrieved declaration or <c>null</c> if no declaration with the given identifier could be found.</returns>
    public Declaration Retrieve(string identifier)
    {
      // Null or empty identifiers never match and return null instead of throwing on the
      // sorted-list lookup.
      if (string.IsNullOrEmpty(identifier))
      {
        return null;
      }

      int index = _identifiers.IndexOfKey(identifier);
      if (index < 0)
      {
        return null;
      }

      List<ScopeSpecificDeclaration> declarations = _identifiers.ElementAt(index).Value;
      return GetClosestToScope(declarations, CurrentScopeLevel);
    }

    private Declaration GetClosestToScope(List<ScopeSpecificDeclaration> declarations, int scopeLevel)
    {
      string currentScopeName = GetScopeNameForLevel(scopeLevel);
      // The scope path is compared as an exact string, so a declaration made in scope "a.b" is
      // found only at "a.b" or, via recursion, at "a" or at the base scope "".
      var declarationInScope = declarations.FirstOrDefault(val => val.Scope.Equals(currentScopeName));
      if (declarationInScope != null)
      {
        return declarationInScope.Declaration;
      }
      // Walks outward one level at a time down to the base scope at level 0. The innermost visible
      // declaration therefore wins.
      return scopeLevel < 1 ? null : GetClosestToScope(declarations, scopeLevel - 1);
    }

    /// <summary>
    /// Gets whether an identifier is within any scope.
    /// </summary>
    /// <param name="identifier">The identifier to check.</param>
    /// <returns><c>true</c> if the identifier already exists.</returns>
    public bool IsInAnyScope(string identifier)
    {
      return _identifiers.IndexOfKey(identifier) >= 0;
    }


    /// <summary>
    /// Gets whether an identifier is within the current scope.
    /// </summary>
    /// <param name="identifier">The identifier to check.</param>
    /// <returns><c>true</c> if the identifier exists within the current scope.</returns>
    public bool IsInCurrentScope(string identifier)
    {
      return CurrentScope.ContainsKey(identifier);
    }

    private SortedList<string, Declaration> CurrentScope
    {
      get { return _scopeLevels.Last(); }
    }

    /// <summary>
    /// Returns a fully qualified path of the current level.
    /// </summary>
    public string GetQualifiedScopeName()
    {
      return GetScopeNameForLevel(CurrentScopeLevel);
    }

    private int CurrentScopeLevel
    {
      get { return _scopeLevelNames.Count; }
    }

    private string GetScopeNameForLevel(int level)
    {
      var sb = new StringBuilder();
      // The names of levels 1..level are joined with '.'. For example, after opening "a" then "b",
      // level 2 gives "a.b", and level 0 gives an empty string.
      for (int i = 0; i < level; i++)
      {
        sb.Append(_scopeLevelNames[i]);
        if (i < level - 1)
        {
          sb.Append('.');
        }
      }
      return sb.ToString();
    }
  }
}
