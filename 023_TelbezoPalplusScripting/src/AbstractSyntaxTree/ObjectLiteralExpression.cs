/*
 * Represents an object literal, either a dotted identifier path or the none value. The constructor
 * turns the parser's single identifier, identifier list or null into one Literal list, which
 * String renders, ToStringList flattens and visitors reach through VisitObjectLiteralExpression.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Visitors;

    public sealed class ObjectLiteralExpression : LiteralExpression
    {
        public List<Identifier> Literal { get; private set; }

        public bool IsNone { get { return Literal == null; } }

        public override string String
        {
            get
            {
                // A null list marks the none literal, which is what IsNone reports.
                if (Literal == null)
                    return "none";

                // For identifiers A and B this builds "pal.A.B": a dot is appended after every
                // entry except the last.
                var sb = new StringBuilder("pal.");
                for (int i = 0; i < Literal.Count; i++)
                {
                    sb.Append(Literal[i].String);
                    if (i < (Literal.Count - 1))
                    {
                        sb.Append(".");
                    }
                }
                return sb.ToString();
            }
        }

        public ObjectLiteralExpression(Node elementOrList, Helper.SourceBounds bounds)
        : base("Object", true, bounds)
        {
            if (elementOrList == null)
            {
                Literal = null;
            }
            else if (elementOrList is Identifier)
            {
                Literal = new List<Identifier> { elementOrList as Identifier };
            }
            else
            {
                // Any non-null node that is not an Identifier is taken to be a
                // ListNode<Identifier>, and its List is used as the literal.
                Literal = (elementOrList as ListNode<Identifier>).List;
            }
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitObjectLiteralExpression(this, argument);
        }

        /// <summary>
        /// Gives the bare identifier texts without the "pal." prefix and expects IsNone to be
        /// false.
        /// </summary>
        public List<string> ToStringList()
        {
            return Literal.Select(identifier => identifier.String).ToList();
        }
    }
}
