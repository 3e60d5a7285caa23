/*
 * Represents a three-member vector literal as an expression of data type "Vector". Its constant
 * value is built once, at construction, by parsing each member's source text with Quantity.Parse.
 * Each member is also exposed as a number and a unit. Both getters test the member literal's
 * runtime type: a NumericLiteralExpression is read as a plain number and a
 * QuantityLiteralExpression as a Quantity, and anything else falls back to 0.0 or null. All three
 * member pairs follow the same rules.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
  /// <summary>
  /// see BNF 55
  /// </summary>
  public sealed class VectorLiteralExpression : LiteralExpression
  {
    /// <summary>
    /// 1st member.
    /// </summary>
    public LiteralExpression Member1LiteralExpression { get; private set; }
    /// <summary>
    /// 1st member value.
    /// </summary>
    public double Member1Value
    {
      get
      {
        // A member with no constant value yields 0.0 rather than failing, as does any literal kind
        // other than the two tested below.
        if (Member1LiteralExpression.ConstantValue != null)
        {
          if (Member1LiteralExpression is NumericLiteralExpression)
          {
            return System.Convert.ToDouble(Member1LiteralExpression.ConstantValue);
          }
          if (Member1LiteralExpression is QuantityLiteralExpression)
          {
            return ((Quantity)Member1LiteralExpression.ConstantValue).ValueUnit;
          }
        }
        return 0.0;
      }
    }

    /// <summary>
    /// 1st member unit.
    /// </summary>
    public Unit Member1Unit
    {
      get 
      {
        // Unlike the value getter, this yields null for a missing constant or an unsupported
        // literal kind, so callers must check the unit before using it.
        if (Member1LiteralExpression.ConstantValue != null)
        {
          if (Member1LiteralExpression is NumericLiteralExpression)
          {
            // A plain number gets the pool's unit for the empty symbol, which fits the
            // VectorExtension rule that a component with an empty unit symbol is read as a float.
            return UnitPool.GetUnit(string.Empty);
          }
          if (Member1LiteralExpression is QuantityLiteralExpression)
          {
              return ((Quantity)Member1LiteralExpression.ConstantValue).Unit;
          }
        }
        return null; 
      }
    }



    /// <summary>
    /// 2nd member.
    /// </summary>
    public LiteralExpression Member2LiteralExpression { get; private set; }
    /// <summary>
    /// 2nd member value.
    /// </summary>
    public double Member2Value
    {
      get
      {
        // Same rules as the first member: a null constant or another literal kind gives 0.0.
        if (Member2LiteralExpression.ConstantValue != null)
        {
          if (Member2LiteralExpression is NumericLiteralExpression)
          {
            return System.Convert.ToDouble(Member2LiteralExpression.ConstantValue);
          }
          if (Member2LiteralExpression is QuantityLiteralExpression)
          {
            return ((Quantity)Member2LiteralExpression.ConstantValue).ValueUnit;
          }
        }
        return 0.0;
      }
    }

    /// <summary>
    /// 2nd member unit.
    /// </summary>
    public Unit Member2Unit
    {
      get 
      {
        if (Member2LiteralExpression.ConstantValue != null)
        {
          if (Member2LiteralExpression is NumericLiteralExpression)
          {
            return UnitPool.GetUnit(string.Empty);
          }
          if (Member2LiteralExpression is QuantityLiteralExpression)
          {
              return ((Quantity)Member2LiteralExpression.ConstantValue).Unit;
          }
        }
        return null; 
      }
    }


    /// <summary>
    /// 3rd member.
    /// </summary>
    public LiteralExpression Member3LiteralExpression { get; private set; }
    /// <summary>
    /// 3rd member value.
    /// </summary>
    public double Member3Value
    {
      get
      {
        if (Member3LiteralExpression.ConstantValue != null)
        {
          if (Member3LiteralExpression is NumericLiteralExpression)
          {
            return System.Convert.ToDouble(Member3LiteralExpression.ConstantValue);
          }
          if (Member3LiteralExpression is QuantityLiteralExpression)
          {
            return ((Quantity)Member3LiteralExpression.ConstantValue).ValueUnit;
          }
        }
        return 0.0;
      }
    }

    /// <summary>
    /// 3rd member unit.
    /// </summary>
    public Unit Member3Unit
    {
      get
      {
        if (Member3LiteralExpression.ConstantValue != null)
        {
          if (Member3LiteralExpression is NumericLiteralExpression)
          {
            return UnitPool.GetUnit(string.Empty);
          }
          if (Member3LiteralExpression is QuantityLiteralExpression)
          {
              return ((Quantity)Member3LiteralExpression.ConstantValue).Unit;
          }
        }
        return null;
      }
    }


    /// <summary>
    /// All members as String.
    /// </summary>
    /// <value>
    /// <code>String</code> value
    /// </value>
    public override string String
    {
      get
      {
        // Built from each member's source text, so literals 1, 2 and 3 give "(1, 2, 3)".
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})",
          Member1LiteralExpression.String, Member2LiteralExpression.String, Member3LiteralExpression.String);
      }
    }

    /// <summary>
    /// VectorLiteralExpression constructor comment.
    /// </summary>
    /// <param name="member1LiteralExpression">
    /// <code>LiteralExpression</code> value
    /// </param>
    /// <param name="member2LiteralExpression">
    /// <code>LiteralExpression</code> value
    /// </param>
    /// <param name="member3LiteralExpression">
    /// <code>LiteralExpression</code> value
    /// </param>
    /// <param name="bounds">
    /// <code>SourceBounds</code> value
    /// </param>
    public VectorLiteralExpression(LiteralExpression member1LiteralExpression, LiteralExpression member2LiteralExpression, LiteralExpression member3LiteralExpression, SourceBounds bounds)
      : base("Vector", true, new SourceBounds(member1LiteralExpression, member3LiteralExpression))
    {
      // Members are stored before the vector is parsed because the parse reads them back through
      // these properties. A null first or third member has already thrown ArgumentNullException
      // from the SourceBounds(Node, Node) call in the base initializer.
      Member1LiteralExpression = member1LiteralExpression;
      Member2LiteralExpression = member2LiteralExpression;
      Member3LiteralExpression = member3LiteralExpression;

      // The vector is parsed from each member's source text rather than from its ConstantValue, so
      // every member's String must be acceptable to Quantity.Parse.
      ConstantValue = new Vector(Quantity.Parse(Member1LiteralExpression.String),
                                 Quantity.Parse(Member2LiteralExpression.String),
                                 Quantity.Parse(Member3LiteralExpression.String));
      // The base bounds, which span the first to the third member, are replaced here by the bounds
      // the caller passed in.
      Bounds = bounds;
    }
    
    /// <summary>
    /// Visit method comment.
    /// </summary>
    /// <param name="visitor">
    /// <code>Visitor</code> value
    /// </param>
    /// <param name="argument">
    /// <code>Object</code> value
    /// </param>
    public override object Visit(IVisitor visitor, object argument)
    {
      // Double dispatch: the visitor's vector-literal overload receives this node and the argument
      // unchanged.
      return visitor.VisitVectorLiteralExpression(this, argument);
    }
  }
}
