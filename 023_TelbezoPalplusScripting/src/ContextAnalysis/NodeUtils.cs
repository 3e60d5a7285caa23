using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using INode = Telbezo.Palplus.SchedulerInterface.Sample.INode;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
  /// <summary>
  /// Adds utility methods for <see cref="Node"/>s in the scripting context.
  /// </summary>
  public static class NodeUtils
  {
    /// <summary>
    /// Retrieves the current value of a node from a node data registry.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <param name="registry">The registry of the node that holds all values.</param>
    /// <returns>The current value.</returns>
    public static object ValueFrom(this INodeWithValue node, ICommonNodeDataRegistry registry)
    {
      if (node == null)
      {
        throw new ArgumentNullException(nameof(node));
      }
      if (registry == null)
      {
        throw new ArgumentNullException(nameof(registry));
      }

      // The registry is expected to hold a container for the node; no null check is made before
      // Value is read.
      var valueContainer = registry.RetrieveNodeValueContainer(node);
      return valueContainer.Value;
    }

    /// <summary>
    /// Sets the value of a node.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <param name="value">The value that is to be set.</param>
    /// <param name="derivesFromConstants">A flag to indicate whether the node's value is dynamic (<c>false</c>).</param>
    /// <param name="registry">The registry of the node.</param>
    public static void SetValueOn(this INodeWithValue node, object value, bool derivesFromConstants, ICommonNodeDataRegistry registry)
    {
      if (node == null)
      {
        throw new ArgumentNullException(nameof(node));
      }
      if (registry == null)
      {
        throw new ArgumentNullException(nameof(registry));
      }

      var valueContainer = registry.RetrieveNodeValueContainer(node);
      // derivesFromConstants is passed on unchanged with the new value. Its meaning is decided by
      // the container.
      valueContainer.SetNewValue(value, derivesFromConstants);
    }

    /// <summary>
    /// Gets whether a <see cref="Node"/> is a numeric type.
    /// </summary>
    /// <remarks>
    /// Numeric types are 
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// <see cref="Type.Quantity"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Integer"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Index"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Float"/>
    /// </description>
    /// </item>
    /// </list>
    /// </remarks>
    /// <param name="node">The node whose type is queried.</param>
    /// <param name="registry">A type registry holding node information.</param>
    /// <returns><c>true</c> if the <paramref name="node"/> has a numeric type.</returns>
    public static bool IsNumericType(this INode node, IDataTypeRegistry registry)
    {
      // The listed type sets are decided by Type; these helpers only look up the node's registered
      // type name.
      return Type.IsNumericType(registry.GetDataType(node));
    }

    /// <summary>
    /// Gets whether a <see cref="Node"/> is a simple type.
    /// </summary>
    /// <remarks>
    /// Simple types are
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// <see cref="Type.Boolean"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.String"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Enumeration"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Integer"/>
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <see cref="Type.Float"/>
    /// </description>
    /// </item>
    /// </list>
    /// </remarks>
    /// <param name="node">The node whose type is queried.</param>
    /// <param name="registry">A type registry holding node information.</param>
    /// <returns><c>true</c> if the <paramref name="node"/> has a simple type.</returns>
    public static bool IsSimpleType(this INode node, IDataTypeRegistry registry)
    {
      return Type.IsSimpleType(registry.GetDataType(node));
    }

    /// <summary>
    /// Gets whether a <see cref="Node"/> is a quantity type.
    /// </summary>
    /// <param name="node">The node whose type is queried.</param>
    /// <param name="registry">A type registry holding node information.</param>
    /// <returns><c>true</c> if the <paramref name="node"/> has a quantity type.</returns>
    public static bool IsQuantityType(this INode node, IDataTypeRegistry registry)
    {
      return Type.IsQuantityType(registry.GetDataType(node));
    }

    /// <summary>
    /// Converts the value of a <see cref="Node"/> to a proper string representation
    /// using the appropriate culture.
    /// </summary>
    /// <param name="node">The node that holds the value.</param>
    /// <param name="registry">The node value container.</param>
    /// <param name="dataTypeRegistry">A node data type registry.</param>
    /// <returns>The value as a string.</returns>
    public static string ValueToString(this INodeWithValue node, ICommonNodeDataRegistry registry, IDataTypeRegistry dataTypeRegistry)
    {
      // A missing container is treated as a null value. String.Format and Convert.ToString both
      // turn null into an empty string.
      var value = registry.RetrieveNodeValueContainer(node)?.Value;

      var dataType = dataTypeRegistry.GetDataType(node);
      
      // NOTE: Cultures are needed to convert basic values such as double, int,...
      if (dataType == "String")
      {
        // Strings, and enumerations already held as strings, go through String.Format with the
        // node's culture rather than Convert.ToString. Other values, such as doubles, use the
        // node's culture for number formatting; for example, 1.5 shows as "1,5" under a
        // comma-decimal culture.
        return String.Format(node.Culture, "{0}", value);
      }
      if (dataType == "Enumeration" && value is string)
      {
        return String.Format(node.Culture, "{0}", value);
      }
      return Convert.ToString(value, node.Culture);
    }

    /// <summary>
    /// Retrieves all elements of a set which match a certain expression.
    /// </summary>
    /// <remarks>
    /// Retrieves elements whose index matches the expression result in an index
    /// set or the optional name element for an enumeration set with a name provided.
    /// </remarks>
    /// <param name="set">The set to search.</param>
    /// <param name="expression">The expression to evaluate.</param>
    /// <param name="registry">A general node data registry that holds all precalculated values.</param>
    /// <returns>An enumeration of set elements matching the expression's value.</returns>
    public static IEnumerable<SetElement> GetSetElementsMatchingExpression(this Set set, Expression expression, ICommonNodeDataRegistry registry)
    {
      // The expression value is read once, when this method is called. The Where filters below are
      // lazy, so the element values are read from the registry only when the result is enumerated.
      var expressionValue = registry.RetrieveNodeValueContainer(expression).Value;

      if (expression.DataType == "Enumeration")
      {
        // For enumerations only named elements take part, and each is compared by its name's
        // value. An element whose name has no container never matches.
        return set.Elements.List.Where(e => e.OptionalName != null && (registry.RetrieveNodeValueContainer(e.OptionalName)?.Value.Equals(expressionValue) ?? false));
      }
      // For other types only expression elements with a known data type take part, and each is
      // compared by its computed value. A null element value never matches.
      return set.Elements.List.Where(e => e.IsExpression && e.Expression.DataType != "None" && (registry.RetrieveNodeValueContainer(e.Expression).Value?.Equals(expressionValue) ?? false));
    }
  }
}
