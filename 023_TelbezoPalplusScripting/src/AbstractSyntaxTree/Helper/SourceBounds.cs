using System;
using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper
{
    /// <summary>
    /// SourceBounds.
    /// </summary>
    public sealed class SourceBounds : ISourceBounds
    {
        /// <summary>
        /// undefined line number.
        /// </summary>
        public const int UndefinedScriptLine = -1;

        /// <summary>
        /// start accessor member.
        /// </summary>
        /// <value>
        /// <code>SourcePosition</code> value
        /// </value>
        public SourcePosition Start { get; private set; }

        /// <summary>
        /// end accessor member.
        /// </summary>
        /// <value>
        /// <code>SourcePosition</code> value
        /// </value>
        public SourcePosition End { get; private set; }

        /// <summary>
        /// empty constructor.
        /// </summary>
        public SourceBounds()
        {
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>SourcePosition</code> value
        /// </param>
        /// <param name="end">
        /// <code>SourcePosition</code> value
        /// </param>
        private SourceBounds(SourcePosition start, SourcePosition end)
        {
            // This is private because only ZeroBounds is built straight from positions.
            Start = start;
            End = end;
        }

        #region public property definitions
        /// <summary>
        /// zero source bounds.
        /// </summary>
        public static readonly SourceBounds ZeroBounds = new SourceBounds(new SourcePosition(UndefinedScriptLine, 0),
                                                                          new SourcePosition(0, 0));
        #endregion public property definitions

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="startEnd">
        /// <code>Node</code> value
        /// </param>
        public SourceBounds(Node startEnd)
        {
            // The same start and end positions are reused as object references, not copied.
            Start = startEnd.Bounds.Start;
            End = startEnd.Bounds.End;
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="startEnd">
        /// <code>Token</code> value
        /// </param>
        public SourceBounds(Token startEnd)
        {
            // A token gives its own start and end, so the bounds cover exactly that token.
            Start = new SourcePosition(startEnd.StartLine, startEnd.StartColumn);
            End = new SourcePosition(startEnd.EndLine, startEnd.EndColumn);
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>Node</code> value
        /// </param>
        /// <param name="end">
        /// <code>Node</code> value
        /// </param>
        public SourceBounds(Node start, Node end)
        {
            // Only this overload checks for null; the others fail when they first read a null
            // argument.
            if (start == null)
            {
                throw new ArgumentNullException("start");
            }

            if (end == null)
            {
                throw new ArgumentNullException("end");
            }

            // The result spans from the start of the first node to the end of the last, for
            // example from 2(5) to 4(1).
            Start = start.Bounds.Start;
            End = end.Bounds.End;
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>Token</code> value
        /// </param>
        /// <param name="end">
        /// <code>Node</code> value
        /// </param>
        public SourceBounds(Token start, Node end)
        {
            Start = new SourcePosition(start.StartLine, start.StartColumn);
            End = end.Bounds.End;
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>Node</code> value
        /// </param>
        /// <param name="end">
        /// <code>Token</code> value
        /// </param>
        public SourceBounds(Node start, Token end)
        {
            Start = start.Bounds.Start;
            End = new SourcePosition(end.EndLine, end.EndColumn);
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>Token</code> value
        /// </param>
        /// <param name="end">
        /// <code>Token</code> value
        /// </param>
        public SourceBounds(Token start, Token end)
        {
            Start = new SourcePosition(start.StartLine, start.StartColumn);
            End = new SourcePosition(end.EndLine, end.EndColumn);
        }

        /// <summary>
        /// SourceBounds constructor comment.
        /// </summary>
        /// <param name="start">
        /// <code>SourceBounds</code> value
        /// </param>
        /// <param name="end">
        /// <code>SourceBounds</code> value
        /// </param>
        public SourceBounds(SourceBounds start, SourceBounds end)
        {
            // The start comes from the first bounds and the end from the second, merging the two
            // into one span.
            Start = start.Start;
            End = end.End;
        }

        #region ISourceBounds Members
        /// <summary>
        /// StartLine accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int StartLine
        {
            // A default-constructed instance leaves Start and End null, so these accessors throw a
            // NullReferenceException on it.
            get { return Start.Line; }
        }

        /// <summary>
        /// StartColumn accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int StartColumn
        {
            get { return Start.Column; }
        }

        /// <summary>
        /// EndLine accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int EndLine
        {
            get { return End.Line; }
        }

        /// <summary>
        /// EndColumn accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int EndColumn
        {
            get { return End.Column; }
        }
        #endregion // ISourceBounds Members
    }
}
