// Stand-in for the GOLD Parser Engine (namespace GoldParser): the LALR(1) parser and its lexer.
// Parse is called again and again; each call does one step and says what it did (ParseMessage).
using System;
using System.Collections.Generic;
using System.IO;

namespace GoldParser
{
    /// <summary>
    /// Parses a source text with a <see cref="Grammar"/>, one step per call of <see cref="Parse"/>.
    /// </summary>
    public sealed class Parser
    {
        private readonly Grammar _grammar;
        private readonly TextReader _source;
        private readonly Stack<StackEntry> _stack = new Stack<StackEntry>();
        private string _text;
        private int _position;
        private int _line = 1;
        private int _column = 1;
        private ParsedToken _lookahead;
        private ParsedToken _inputToken;
        private ParsedToken _current;
        private ParsedToken[] _reductionChildren = new ParsedToken[0];
        private Symbol[] _expectedTokens = new Symbol[0];
        private bool _eofRead;

        /// <summary>
        /// Creates a parser of the source with the grammar.
        /// </summary>
        /// <param name="source">The text to parse.</param>
        /// <param name="grammar">The grammar (null gives <see cref="ParseMessage.NotLoadedError"/>).</param>
        public Parser(TextReader source, Grammar grammar)
        {
            _source = source;
            _grammar = grammar;
            _stack.Push(new StackEntry(0, null));
        }

        /// <summary>
        /// Gets or sets whether rules whose right-hand side is a single nonterminal are reduced
        /// silently: the nonterminal's syntax node then stands for the rule's.
        /// </summary>
        public bool TrimReductions { get; set; }

        /// <summary>Gets the text of the token last read.</summary>
        public string TokenText
        {
            get { return _inputToken == null ? string.Empty : _inputToken.Text; }
        }

        /// <summary>Gets the line (from 1) of the token last read.</summary>
        public int TokenLineNumber
        {
            get { return _inputToken == null ? _line : _inputToken.Line; }
        }

        /// <summary>Gets the column (from 1) of the token last read.</summary>
        public int TokenLinePosition
        {
            get { return _inputToken == null ? _column : _inputToken.Column; }
        }

        /// <summary>Gets the length of the token last read.</summary>
        public int TokenLength
        {
            get { return _inputToken == null ? 0 : _inputToken.Text.Length; }
        }

        /// <summary>
        /// Gets or sets the syntax node of the current token: the token just read, the nonterminal
        /// just reduced or, on acceptance, the start symbol.
        /// </summary>
        public object TokenSyntaxNode
        {
            get { return _current == null ? null : _current.SyntaxNode; }
            set
            {
                if (_current != null)
                {
                    _current.SyntaxNode = value;
                }
            }
        }

        /// <summary>Gets the rule of the last reduction.</summary>
        public Rule ReductionRule { get; private set; }

        /// <summary>
        /// Gets the syntax node of a symbol of the last reduction's right-hand side.
        /// </summary>
        /// <param name="index">The place of the symbol in the rule, from 0.</param>
        public object GetReductionSyntaxNode(int index)
        {
            return _reductionChildren[index].SyntaxNode;
        }

        /// <summary>
        /// Gets the terminals that could have stood where the last syntax error was found.
        /// </summary>
        public Symbol[] GetExpectedTokens()
        {
            return _expectedTokens;
        }

        /// <summary>
        /// Does one step of parsing.
        /// </summary>
        /// <returns>What the step did.</returns>
        public ParseMessage Parse()
        {
            if (_grammar == null)
            {
                return ParseMessage.NotLoadedError;
            }
            if (_text == null)
            {
                _text = _source.ReadToEnd();
            }
            for (;;)
            {
                if (_lookahead == null)
                {
                    var message = ReadToken();
                    if (message != ParseMessage.TokenRead)
                    {
                        return message;
                    }
                    _current = _lookahead;
                    return ParseMessage.TokenRead;
                }

                var state = _stack.Peek().State;
                int kind, target;
                if (!_grammar.TryGetAction(state, _lookahead.Symbol, out kind, out target))
                {
                    _expectedTokens = _grammar.GetExpectedTerminals(state);
                    _current = _lookahead;
                    return ParseMessage.SyntaxError;
                }
                switch (kind)
                {
                    case 1: // shift
                        _stack.Push(new StackEntry(target, _lookahead));
                        _lookahead = null;
                        break;

                    case 2: // reduce
                        var rule = _grammar.GetRule(target);
                        if (TrimReductions && rule.ContainsOneNonTerminal)
                        {
                            var child = _stack.Pop().Token;
                            var trimmed = new ParsedToken(rule.Head, child.Text, child.Line, child.Column) { SyntaxNode = child.SyntaxNode };
                            _stack.Push(new StackEntry(_grammar.Goto(_stack.Peek().State, rule.Head), trimmed));
                            break;
                        }
                        var children = new ParsedToken[rule.Symbols.Length];
                        for (int i = children.Length - 1; i >= 0; i--)
                        {
                            children[i] = _stack.Pop().Token;
                        }
                        var head = new ParsedToken(rule.Head, string.Empty, TokenLineNumber, TokenLinePosition);
                        _stack.Push(new StackEntry(_grammar.Goto(_stack.Peek().State, rule.Head), head));
                        _reductionChildren = children;
                        ReductionRule = rule;
                        _current = head;
                        return ParseMessage.Reduction;

                    case 3: // accept
                        _current = _stack.Peek().Token;
                        return ParseMessage.Accept;

                    default:
                        return ParseMessage.InternalError;
                }
            }
        }

        #region Lexer

        private ParseMessage ReadToken()
        {
            // white space and comments carry nothing
            for (;;)
            {
                while (_position < _text.Length && char.IsWhiteSpace(_text[_position]))
                {
                    Advance(1);
                }
                if (StartsWith(_grammar.CommentLine))
                {
                    var end = _text.IndexOf('\n', _position);
                    Advance((end < 0 ? _text.Length : end) - _position);
                    continue;
                }
                if (StartsWith(_grammar.CommentStart))
                {
                    var end = _text.IndexOf(_grammar.CommentEnd, _position + _grammar.CommentStart.Length, StringComparison.Ordinal);
                    if (end < 0)
                    {
                        _inputToken = new ParsedToken(null, _grammar.CommentStart, _line, _column);
                        return ParseMessage.CommentError;
                    }
                    Advance(end + _grammar.CommentEnd.Length - _position);
                    continue;
                }
                break;
            }

            if (_position >= _text.Length)
            {
                if (_eofRead)
                {
                    return ParseMessage.InternalError;
                }
                _eofRead = true;
                _lookahead = _inputToken = new ParsedToken(_grammar.Eof, string.Empty, _line, _column);
                return ParseMessage.TokenRead;
            }

            // the longest match wins; terminals read only in context must be expected here
            var state = _stack.Peek().State;
            Symbol best = null;
            var bestLength = 0;
            foreach (var terminal in _grammar.LexicalTerminals)
            {
                var length = MatchLength(terminal);
                if (length > bestLength && (!terminal.IsContextual || _grammar.HasAction(state, terminal)))
                {
                    best = terminal;
                    bestLength = length;
                }
            }
            if (best == null)
            {
                _inputToken = new ParsedToken(null, _text.Substring(_position, 1), _line, _column);
                return ParseMessage.LexicalError;
            }
            _lookahead = _inputToken = new ParsedToken(best, _text.Substring(_position, bestLength), _line, _column);
            Advance(bestLength);
            return ParseMessage.TokenRead;
        }

        private int MatchLength(Symbol terminal)
        {
            if (terminal.Literal != null)
            {
                return StartsWith(terminal.Literal) ? terminal.Literal.Length : 0;
            }
            var match = terminal.Pattern.Match(_text, _position);
            return match.Success ? match.Length : 0;
        }

        private bool StartsWith(string text)
        {
            return !string.IsNullOrEmpty(text)
                && _position + text.Length <= _text.Length
                && string.Compare(_text, _position, text, 0, text.Length, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void Advance(int count)
        {
            for (int i = 0; i < count; i++, _position++)
            {
                if (_text[_position] == '\n')
                {
                    _line++;
                    _column = 1;
                }
                else
                {
                    _column++;
                }
            }
        }

        #endregion

        private sealed class ParsedToken
        {
            public ParsedToken(Symbol symbol, string text, int line, int column)
            {
                Symbol = symbol;
                Text = text;
                Line = line;
                Column = column;
            }

            public Symbol Symbol { get; }

            public string Text { get; }

            public int Line { get; }

            public int Column { get; }

            public object SyntaxNode { get; set; }
        }

        private struct StackEntry
        {
            public StackEntry(int state, ParsedToken token)
            {
                State = state;
                Token = token;
            }

            public int State { get; }

            public ParsedToken Token { get; }
        }
    }
}
