// Stand-in for the GOLD Parser Engine (namespace GoldParser): a terminal or nonterminal of a grammar.
using System.Text.RegularExpressions;

namespace GoldParser
{
    /// <summary>
    /// A terminal or nonterminal symbol of a <see cref="Grammar"/>.
    /// </summary>
    public sealed class Symbol
    {
        internal Symbol(int index, string name, bool isTerminal)
        {
            Index = index;
            Name = name;
            IsTerminal = isTerminal;
        }

        /// <summary>The index of the symbol in its grammar.</summary>
        internal int Index { get; }

        /// <summary>The name of the symbol (the quoted text of a keyword or punctuation terminal).</summary>
        internal string Name { get; }

        internal bool IsTerminal { get; }

        /// <summary>The text of a terminal written in quotes in the rules; matched ignoring case.</summary>
        internal string Literal { get; set; }

        /// <summary>The pattern of a terminal defined by a regular expression.</summary>
        internal Regex Pattern { get; set; }

        /// <summary>True when the terminal is read only where the parser can take it.</summary>
        internal bool IsContextual { get; set; }

        /// <summary>
        /// Returns the symbol as GOLD writes it: a nonterminal in angle brackets, a keyword or
        /// punctuation in quotes, any other terminal by its name.
        /// </summary>
        public override string ToString()
        {
            if (!IsTerminal)
            {
                return "<" + Name + ">";
            }
            return Literal != null ? "'" + Literal + "'" : Name;
        }
    }
}
