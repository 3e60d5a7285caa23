// Stand-in for the GOLD Parser Engine (namespace GoldParser): the grammar a Parser works with.
// The real engine loads a grammar table compiled by the GOLD Builder (.cgt). This stand-in reads the
// grammar's text instead (terminal definitions and rules, see the file format below) and builds its
// LALR(1) tables itself when it is loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GoldParser
{
    /// <summary>
    /// A grammar and its LALR(1) parse tables.
    /// </summary>
    /// <remarks>
    /// The grammar text (UTF-8) holds one entry per line; lines starting with '!' are comments.
    /// <list type="bullet">
    /// <item><c>"Start Symbol" = &lt;S&gt;</c>, <c>"Comment Line" = '//'</c>, <c>"Comment Start" = '/*'</c>,
    /// <c>"Comment End" = '*/'</c>: parameters.</item>
    /// <item><c>Name = regex</c>: a terminal whose text matches the .NET regular expression;
    /// <c>Name ?= regex</c>: the same, but read only where the parser can take it.</item>
    /// <item><c>&lt;A&gt; ::= x 'y' &lt;B&gt;</c>: a rule; the rules are numbered in the order they
    /// stand. A symbol in quotes is a keyword or punctuation terminal, matched ignoring case. An
    /// empty right-hand side is the empty rule.</item>
    /// </list>
    /// Where several terminals match, the longest text wins; between equally long ones a quoted
    /// terminal wins over a defined one, and defined ones rank in the order they stand.
    /// </remarks>
    public sealed class Grammar
    {
        private const int DotBits = 5;
        private const int DotMask = (1 << DotBits) - 1;
        private const int Shift = 1;
        private const int Reduce = 2;
        private const int AcceptAction = 3;

        private readonly List<Symbol> _symbols = new List<Symbol>();
        private readonly Dictionary<string, Symbol> _symbolsByName = new Dictionary<string, Symbol>();
        private readonly List<Rule> _rules = new List<Rule>();
        private Rule _startRule;
        private List<Rule>[] _rulesByHead;
        private Dictionary<int, int>[] _actions;
        private Dictionary<int, int>[] _transitions;

        /// <summary>
        /// Loads a grammar from the reader (the grammar text, UTF-8) and builds its parse tables.
        /// </summary>
        /// <param name="reader">The reader positioned at the grammar.</param>
        public Grammar(BinaryReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            var bytes = new List<byte>();
            byte[] chunk;
            while ((chunk = reader.ReadBytes(4096)).Length > 0)
            {
                bytes.AddRange(chunk);
            }
            Load(new UTF8Encoding(false).GetString(bytes.ToArray()).TrimStart('\uFEFF'));
            BuildTables();
        }

        #region Used by the parser

        internal Symbol Eof { get; private set; }

        internal string CommentLine { get; private set; }

        internal string CommentStart { get; private set; }

        internal string CommentEnd { get; private set; }

        /// <summary>The terminals the lexer reads: quoted ones first, then the defined ones in order.</summary>
        internal IList<Symbol> LexicalTerminals { get; private set; }

        internal bool TryGetAction(int state, Symbol terminal, out int kind, out int target)
        {
            int action;
            if (_actions[state].TryGetValue(terminal.Index, out action))
            {
                kind = action & 3;
                target = action >> 2;
                return true;
            }
            kind = 0;
            target = 0;
            return false;
        }

        internal bool HasAction(int state, Symbol terminal)
        {
            return _actions[state].ContainsKey(terminal.Index);
        }

        internal int Goto(int state, Symbol nonterminal)
        {
            return _transitions[state][nonterminal.Index];
        }

        internal Rule GetRule(int index)
        {
            return _rules[index];
        }

        internal Symbol[] GetExpectedTerminals(int state)
        {
            return _actions[state].Keys.OrderBy(i => i).Select(i => _symbols[i]).ToArray();
        }

        #endregion

        #region Loading the grammar text

        private void Load(string text)
        {
            Eof = AddSymbol("EOF", true);
            string startName = null;
            var ruleLines = new List<string>();
            var definition = new Regex(@"^(\w+)\s*(\?=|=)\s*(.+)$");
            var parameter = new Regex("^\"([^\"]+)\"\\s*=\\s*(.+)$");

            foreach (var rawLine in text.Split('\n'))
            {
                var line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("!", StringComparison.Ordinal))
                {
                    continue;
                }
                Match match;
                if (line.StartsWith("<", StringComparison.Ordinal))
                {
                    ruleLines.Add(line);
                }
                else if ((match = parameter.Match(line)).Success)
                {
                    var value = Unquote(match.Groups[2].Value.Trim());
                    switch (match.Groups[1].Value)
                    {
                        case "Start Symbol": startName = value.Trim('<', '>'); break;
                        case "Comment Line": CommentLine = value; break;
                        case "Comment Start": CommentStart = value; break;
                        case "Comment End": CommentEnd = value; break;
                    }
                }
                else if ((match = definition.Match(line)).Success)
                {
                    var terminal = AddSymbol(match.Groups[1].Value, true);
                    terminal.Pattern = new Regex(@"\G(?:" + match.Groups[3].Value.Trim() + ")", RegexOptions.CultureInvariant);
                    terminal.IsContextual = match.Groups[2].Value == "?=";
                }
                else
                {
                    throw new FormatException("Grammar line not understood: " + line);
                }
            }

            var heads = new List<Symbol>();
            var bodies = new List<string[]>();
            foreach (var line in ruleLines)
            {
                var separator = line.IndexOf("::=", StringComparison.Ordinal);
                if (separator < 0)
                {
                    throw new FormatException("Rule without '::=': " + line);
                }
                heads.Add(GetNonterminal(line.Substring(0, separator).Trim()));
                bodies.Add(line.Substring(separator + 3).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
            for (int i = 0; i < heads.Count; i++)
            {
                var symbols = bodies[i].Select(GetRuleSymbol).ToArray();
                _rules.Add(new Rule(i, heads[i], symbols));
            }

            Symbol start;
            if (startName == null || !_symbolsByName.TryGetValue("<" + startName + ">", out start))
            {
                throw new FormatException("The grammar names no known start symbol");
            }
            var augmented = AddSymbol("S'", false);
            _startRule = new Rule(_rules.Count, augmented, new[] { start });

            // Here the lexer's terminals are a list of literals and regular expressions; the real
            // engine scans tokens with the DFA held in the compiled grammar table.
            LexicalTerminals = _symbols.Where(s => s.IsTerminal && s.Literal != null)
                .Concat(_symbols.Where(s => s.IsTerminal && s.Pattern != null)).ToList();
        }

        private static string Unquote(string value)
        {
            return value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\''
                ? value.Substring(1, value.Length - 2)
                : value;
        }

        private Symbol AddSymbol(string key, bool isTerminal)
        {
            var name = isTerminal ? key : key.Trim('<', '>');
            var symbol = new Symbol(_symbols.Count, name, isTerminal);
            _symbols.Add(symbol);
            _symbolsByName[key] = symbol;
            return symbol;
        }

        private Symbol GetNonterminal(string text)
        {
            Symbol symbol;
            return _symbolsByName.TryGetValue(text, out symbol) ? symbol : AddSymbol(text, false);
        }

        private Symbol GetRuleSymbol(string text)
        {
            if (text.StartsWith("<", StringComparison.Ordinal))
            {
                var symbol = GetNonterminal(text);
                return symbol;
            }
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
            {
                Symbol literal;
                if (!_symbolsByName.TryGetValue(text, out literal))
                {
                    literal = AddSymbol(text, true);
                    literal.Literal = Unquote(text);
                }
                return literal;
            }
            Symbol defined;
            if (!_symbolsByName.TryGetValue(text, out defined) || !defined.IsTerminal)
            {
                throw new FormatException("Terminal used but not defined: " + text);
            }
            return defined;
        }

        #endregion

        #region LALR(1) tables

        private Rule RuleOf(int item)
        {
            var index = item >> DotBits;
            return index == _startRule.Index ? _startRule : _rules[index];
        }

        private void BuildTables()
        {
            _rulesByHead = new List<Rule>[_symbols.Count];
            for (int i = 0; i < _symbols.Count; i++)
            {
                _rulesByHead[i] = new List<Rule>();
            }
            foreach (var rule in _rules)
            {
                _rulesByHead[rule.Head.Index].Add(rule);
            }
            foreach (var symbol in _symbols.Where(s => !s.IsTerminal && s != _startRule.Head && _rulesByHead[s.Index].Count == 0))
            {
                throw new FormatException("Nonterminal without rule: " + symbol);
            }

            // LR(0) states, each known by its kernel
            var kernels = new List<int[]>();
            var stateByKernel = new Dictionary<string, int>();
            var transitions = new List<Dictionary<int, int>>();
            kernels.Add(new[] { _startRule.Index << DotBits });
            stateByKernel[Key(kernels[0])] = 0;
            for (int state = 0; state < kernels.Count; state++)
            {
                var next = new SortedDictionary<int, List<int>>();
                foreach (var item in Closure0(kernels[state]))
                {
                    var rule = RuleOf(item);
                    var dot = item & DotMask;
                    if (dot < rule.Symbols.Length)
                    {
                        List<int> kernel;
                        if (!next.TryGetValue(rule.Symbols[dot].Index, out kernel))
                        {
                            next[rule.Symbols[dot].Index] = kernel = new List<int>();
                        }
                        kernel.Add(item + 1);
                    }
                }
                var stateTransitions = new Dictionary<int, int>();
                foreach (var pair in next)
                {
                    var kernel = pair.Value.Distinct().OrderBy(i => i).ToArray();
                    var key = Key(kernel);
                    int target;
                    if (!stateByKernel.TryGetValue(key, out target))
                    {
                        target = kernels.Count;
                        kernels.Add(kernel);
                        stateByKernel[key] = target;
                    }
                    stateTransitions[pair.Key] = target;
                }
                transitions.Add(stateTransitions);
            }
            _transitions = transitions.ToArray();

            var first = ComputeFirstSets();

            // LALR(1) lookaheads of the kernel items: spontaneous ones, then propagation
            const int Probe = -1;
            var lookaheads = kernels.Select(k => k.ToDictionary(i => i, i => new HashSet<int>())).ToArray();
            var links = new List<Tuple<HashSet<int>, HashSet<int>>>();
            for (int state = 0; state < kernels.Count; state++)
            {
                foreach (var kernelItem in kernels[state])
                {
                    var closure = Closure1(new Dictionary<int, HashSet<int>> { { kernelItem, new HashSet<int> { Probe } } }, first);
                    foreach (var entry in closure)
                    {
                        var rule = RuleOf(entry.Key);
                        var dot = entry.Key & DotMask;
                        if (dot == rule.Symbols.Length)
                        {
                            continue;
                        }
                        var target = lookaheads[_transitions[state][rule.Symbols[dot].Index]][entry.Key + 1];
                        foreach (var terminal in entry.Value)
                        {
                            if (terminal == Probe)
                            {
                                links.Add(Tuple.Create(lookaheads[state][kernelItem], target));
                            }
                            else
                            {
                                target.Add(terminal);
                            }
                        }
                    }
                }
            }
            lookaheads[0][_startRule.Index << DotBits].Add(Eof.Index);
            bool changed;
            do
            {
                changed = false;
                foreach (var link in links)
                {
                    var before = link.Item2.Count;
                    link.Item2.UnionWith(link.Item1);
                    changed |= link.Item2.Count != before;
                }
            }
            while (changed);

            // Actions
            _actions = new Dictionary<int, int>[kernels.Count];
            for (int state = 0; state < kernels.Count; state++)
            {
                var actions = _actions[state] = new Dictionary<int, int>();
                var closure = Closure1(lookaheads[state].ToDictionary(p => p.Key, p => new HashSet<int>(p.Value)), first);
                foreach (var entry in closure.OrderBy(e => e.Key))
                {
                    var rule = RuleOf(entry.Key);
                    var dot = entry.Key & DotMask;
                    if (dot < rule.Symbols.Length)
                    {
                        var symbol = rule.Symbols[dot];
                        if (symbol.IsTerminal)
                        {
                            SetAction(actions, symbol.Index, (_transitions[state][symbol.Index] << 2) | Shift);
                        }
                    }
                    else if (rule == _startRule)
                    {
                        SetAction(actions, Eof.Index, AcceptAction);
                    }
                    else
                    {
                        foreach (var terminal in entry.Value)
                        {
                            SetAction(actions, terminal, (rule.Index << 2) | Reduce);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets an action; where two compete, a shift wins over a reduction and the earlier rule over
        /// a later one (the grammar's one such case: 'raise' followed by an identifier).
        /// </summary>
        private static void SetAction(Dictionary<int, int> actions, int terminal, int action)
        {
            int existing;
            if (!actions.TryGetValue(terminal, out existing)
                || ((action & 3) == Shift && (existing & 3) != Shift)
                || ((action & 3) == Reduce && (existing & 3) == Reduce && (action >> 2) < (existing >> 2)))
            {
                actions[terminal] = action;
            }
        }

        private static string Key(int[] kernel)
        {
            return string.Join(",", kernel);
        }

        private HashSet<int> Closure0(IEnumerable<int> kernel)
        {
            var items = new HashSet<int>(kernel);
            var work = new Stack<int>(items);
            while (work.Count > 0)
            {
                var item = work.Pop();
                var rule = RuleOf(item);
                var dot = item & DotMask;
                if (dot < rule.Symbols.Length && !rule.Symbols[dot].IsTerminal)
                {
                    foreach (var produced in _rulesByHead[rule.Symbols[dot].Index])
                    {
                        if (items.Add(produced.Index << DotBits))
                        {
                            work.Push(produced.Index << DotBits);
                        }
                    }
                }
            }
            return items;
        }

        private Dictionary<int, HashSet<int>> Closure1(Dictionary<int, HashSet<int>> items, HashSet<int>[] first)
        {
            var work = new Stack<int>(items.Keys);
            while (work.Count > 0)
            {
                var item = work.Pop();
                var rule = RuleOf(item);
                var dot = item & DotMask;
                if (dot >= rule.Symbols.Length || rule.Symbols[dot].IsTerminal)
                {
                    continue;
                }
                var follow = new HashSet<int>();
                var restNullable = true;
                for (int i = dot + 1; i < rule.Symbols.Length && restNullable; i++)
                {
                    var symbol = rule.Symbols[i];
                    if (symbol.IsTerminal)
                    {
                        follow.Add(symbol.Index);
                        restNullable = false;
                    }
                    else
                    {
                        follow.UnionWith(first[symbol.Index]);
                        restNullable = _nullable[symbol.Index];
                    }
                }
                if (restNullable)
                {
                    follow.UnionWith(items[item]);
                }
                foreach (var produced in _rulesByHead[rule.Symbols[dot].Index])
                {
                    var producedItem = produced.Index << DotBits;
                    HashSet<int> existing;
                    if (!items.TryGetValue(producedItem, out existing))
                    {
                        items[producedItem] = new HashSet<int>(follow);
                        work.Push(producedItem);
                    }
                    else if (!follow.IsSubsetOf(existing))
                    {
                        existing.UnionWith(follow);
                        work.Push(producedItem);
                    }
                }
            }
            return items;
        }

        private bool[] _nullable;

        private HashSet<int>[] ComputeFirstSets()
        {
            var first = _symbols.Select(s => new HashSet<int>()).ToArray();
            _nullable = new bool[_symbols.Count];
            bool changed;
            do
            {
                changed = false;
                foreach (var rule in _rules)
                {
                    var head = rule.Head.Index;
                    var before = first[head].Count;
                    var allNullable = true;
                    foreach (var symbol in rule.Symbols)
                    {
                        if (symbol.IsTerminal)
                        {
                            first[head].Add(symbol.Index);
                            allNullable = false;
                            break;
                        }
                        first[head].UnionWith(first[symbol.Index]);
                        if (!_nullable[symbol.Index])
                        {
                            allNullable = false;
                            break;
                        }
                    }
                    if (allNullable && !_nullable[head])
                    {
                        _nullable[head] = true;
                        changed = true;
                    }
                    changed |= first[head].Count != before;
                }
            }
            while (changed);
            return first;
        }

        #endregion
    }
}
