using System;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// A PAL physical unit consists of a Symbol (at the moment always a Unit token) followed by a Unit type token.
    /// </summary>
    public sealed class PhysicalUnit : Node
    {
        /// <summary>
        /// The physical unit type token
        /// </summary>
        public string Type{ get; private set; }

        /// <summary>
        /// The unit token itself; its source bounds also become the bounds of this node.
        /// </summary>
        public Token Name { get; private set; }

        /// <summary>
        /// Physical unit constructor
        /// </summary>
        public PhysicalUnit(string type, Token token) : base(new SourceBounds(token))
        {
            Type = type;
            Name = token;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitPhysicalUnit(this, argument);
        }
    }
}
