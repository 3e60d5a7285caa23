using System.Collections.Generic;
using System.Text;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents a literal expression of a scheduler directive e.g. : MachineVersion or DefaultSamplingOperationLocation
    /// </summary>
    public sealed class SchedulerDirectiveLiteralExpression : LiteralExpression
    {
        #region Construction
        /// <summary>
        /// Constructs a literal expression of a scheduler directive e.g. : MachineVersion or DefaultSamplingOperationLocation.
        /// </summary>
        /// <param name="elementOrList">The list of <see cref="Identifier"/> nodes or an instance of an <see cref="Identifier"/> and that coresspond to star sttribute of a machine.e.g. : MachineVersion is two attribute Machine and Version which are the same star attribute of the machine object. Or an instance of  <see cref="Identifier"/> that corresponds to a star attribute of a machine.</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SchedulerDirectiveLiteralExpression(Node elementOrList, SourceBounds bounds)
            : base(Type.Polymorphic, false, bounds)
        {
            // A null input leaves Literal null; String then returns an empty string instead of
            // throwing.
            if (elementOrList == null)
            {
                Literal = null;
                return;
            }

            // A lone identifier is wrapped in a new one-element list so callers always iterate a
            // list.
            if (elementOrList as Identifier != null)
            {
                Literal = new List<Identifier>{(Identifier) elementOrList};
                return;
            }

            // Any other node must be a ListNode of Identifier; other node types throw
            // InvalidCastException. The list is shared with the list node, not copied.
            Literal = ((ListNode<Identifier>) elementOrList).List;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a list of star attribute of a machine.e.g. : MachineVersion is two attribute Machine and Version which are the same star attribute of the machine object. Or an instance of  <see cref="Identifier"/> that corresponds to a star attribute of a machine.
        /// </summary>
        public List<Identifier> Literal { get; }
        #endregion

        #region Implementation of the ILiteral

        /// <summary>
        ///     Accepts methods of visitors.
        /// </summary>
        /// <param name="visitor">Specified IVisitor's instance.</param>
        /// <param name="argument">A nodes argument.</param>
        /// <returns>
        ///     The result of visitig a node. If we are constructing an interpratator this value could be the result of an
        ///     expression this node represent.
        /// </returns>
        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitSchedulerDirectiveLiteralExpression(this, argument);
        }

        /// <summary>
        /// Joins the identifiers behind a "scheduler." prefix, for example Machine and Version give
        /// "scheduler.Machine.Version".
        /// </summary>
        public override string String
        {
            get
            {
                if (Literal == null)
                {
                    return string.Empty;
                }

                var result = new StringBuilder("scheduler.");
                for (var i = 0; i < Literal.Count; i++)
                {
                    result.Append(Literal[i].String);
                    // Dots go only between parts, so a one-part literal such as Version gives
                    // "scheduler.Version" with no trailing dot.
                    if (i < Literal.Count - 1)
                    {
                        result.Append(".");
                    }
                }

                return result.ToString();
            }
        }
        #endregion

        #region Override of Object

        /// <summary>
        /// Non-null objects of another type become null through the as cast and compare unequal in
        /// the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return Equals(obj as SchedulerDirectiveLiteralExpression);
        }

        public override int GetHashCode()
        {
            // Hashes the same data Equals compares, the rendered text and the bounds, so equal
            // literals share a hash code.
            return new { String, Bounds }.GetHashCode();
        }

        #endregion

        #region Equality members

        /// <summary>
        /// Equality means the same rendered text at the same source position; the same directive
        /// written at two places is not equal.
        /// </summary>
        public bool Equals(SchedulerDirectiveLiteralExpression expression)
        {
            if (expression == null)
            {
                return false;
            }

            return expression.String == String &&
                   expression.Bounds.StartLine == Bounds.StartLine &&
                   expression.Bounds.StartColumn == Bounds.StartColumn &&
                   expression.Bounds.EndLine == Bounds.EndLine &&
                   expression.Bounds.EndColumn == Bounds.EndColumn;
        }

        public static bool operator ==(SchedulerDirectiveLiteralExpression a, SchedulerDirectiveLiteralExpression b)
        {
            // Reference check first, so two nulls compare equal without reaching the null checks.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Casts to object so these null checks do not call this operator recursively.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(SchedulerDirectiveLiteralExpression a, SchedulerDirectiveLiteralExpression b)
        {
            return !(a == b);
        }
        #endregion
    }
}
