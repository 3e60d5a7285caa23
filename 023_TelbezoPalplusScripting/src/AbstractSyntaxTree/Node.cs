/*
 * Base for syntax tree nodes: each node keeps its source bounds and a string, gets its own random
 * Id, and leaves visitor dispatch to subclasses.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using Telbezo.Palplus.SchedulerInterface.Sample;

    public abstract class Node : INode
    {
        protected Node(SourceBounds sourceBounds, string @string)
        {
            Bounds = sourceBounds;
            String = @string;
        }

        /// <summary>
        /// Nodes built without text get an empty string rather than null.
        /// </summary>
        protected Node(SourceBounds sourceBounds) : this(sourceBounds, string.Empty)
        {
        }

        public abstract object Visit(IVisitor visitor, object argument);

        public CultureInfo Culture
        {
            // Always the invariant culture, so formatting does not depend on machine locale.
            get { return CultureInfo.InvariantCulture; }
        }

        /// <summary>
        /// Generated once per instance, so two nodes parsed from identical source still differ.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// A way to track where in the original source file this 
        /// syntax tree was taken from.
        /// </summary>
        public SourceBounds Bounds { get; protected set; }

        /// <summary>
        /// Subclasses may override this; the base value is fixed at construction.
        /// </summary>
        public virtual string String { get; }
    }
}
