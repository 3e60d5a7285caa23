// Stand-in for the GOLD Parser Engine (namespace GoldParser): a rule (production) of a grammar.
using System.Linq;

namespace GoldParser
{
    /// <summary>
    /// A rule of a <see cref="Grammar"/>: a nonterminal and the symbols it stands for.
    /// </summary>
    public sealed class Rule
    {
        internal Rule(int index, Symbol head, Symbol[] symbols)
        {
            Index = index;
            Head = head;
            Symbols = symbols;
        }

        /// <summary>Gets the index of the rule: its place among the grammar's rules.</summary>
        public int Index { get; }

        internal Symbol Head { get; }

        internal Symbol[] Symbols { get; }

        /// <summary>True for a rule whose right-hand side is one nonterminal.</summary>
        internal bool ContainsOneNonTerminal
        {
            get { return Symbols.Length == 1 && !Symbols[0].IsTerminal; }
        }

        /// <summary>Returns the rule in the form "&lt;A&gt; ::= x &lt;B&gt;".</summary>
        public override string ToString()
        {
            return Head + " ::= " + string.Join(" ", Symbols.Select(s => s.ToString()));
        }
    }
}
