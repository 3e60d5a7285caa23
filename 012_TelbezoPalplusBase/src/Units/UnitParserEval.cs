/*
 * Parses a unit expression such as "m/s2" into a Unit in three stages. Split breaks the text into
 * number, name, operator and parenthesis tokens. Postfix reorders those tokens by operator
 * priority using a shunting-yard stack and feeds them in postfix order to a UnitParserTreeBuilder.
 * Evaluate reads the unit at the root of the finished tree. A name directly followed by digits is
 * read as a power, so "s2" becomes s ^ 2. The tree is built on the first Evaluate call and kept in
 * the tree field for later calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// Each instance parses the one expression given to its constructor, and the constructor
    /// normalises that text before any parsing happens.
    /// </summary>
    internal class UnitParserEval
    {
        /// <summary>
        /// Operator precedence used by Postfix: '^' (2) binds tighter than '*' and '/' (1), which
        /// bind tighter than '-' and '~' (0). A token missing from the table, such as '(', makes
        /// the Hashtable return null, and Postfix treats that null as a stop.
        /// </summary>
        readonly Hashtable priority;
        readonly StringBuilder _expression;
        /// <summary>
        /// Null until the first Evaluate call builds it; later calls reuse it.
        /// </summary>
        UnitParserTree tree;
        /// <summary>
        /// Taken from the current culture. Split checks only its first character, and Postfix
        /// parses numbers with the same culture, so both agree on which character marks decimals.
        /// </summary>
        readonly string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public UnitParserEval(string newExpression)
        {
            _expression = new StringBuilder(newExpression);
            // Spaces are removed so Split never meets whitespace. Both ',' and '.' are mapped to
            // the culture's separator, so "1.5" and "1,5" tokenize alike, and neither character
            // can act as a thousands separator.
            _expression.Replace(" ", "");
            _expression.Replace(",", decimalSeparator);
            _expression.Replace(".", decimalSeparator);
            priority = new Hashtable();
            priority.Add("~", 0);
            priority.Add("-", 0);
            priority.Add("/", 1);
            priority.Add("*", 1);
            priority.Add("^", 2);
        }

        /// <summary>
        /// Returns the unit at the tree's root. A UnitComposition result has its initial factor
        /// calculated and is simplified before it is returned. The two branches differ only in that
        /// the first builds the tree. Later calls repeat the calculate and simplify steps on
        /// whatever unit the cached tree yields.
        /// </summary>
        public Unit Evaluate
        {
            get
            {
                if (tree == null)
                {
                    tree = Postfix(_expression.ToString());
                    var pair = tree.NodeUnit;
                    var composition = pair as UnitComposition;
                    if (composition != null)
                    {
                        composition.CalculateInitialFactor();
                        composition.Simplify();
                    }
                    return pair;
                }
                else
                {
                    Unit result = tree.NodeUnit;
                    var derivedUnit = result as UnitComposition;
                    if (derivedUnit != null)
                    {
                        derivedUnit.CalculateInitialFactor();
                        derivedUnit.Simplify();
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Numbers and names go straight to the tree builder, while operators wait on the stack.
        /// Worked example for "m/s2": the tokens are m / s ^ 2 ), with "(" on the stack. m goes out
        /// and "/" is pushed. s goes out, and "^" is pushed above "/" because 1 &lt; 2. 2 goes out.
        /// Finally ")" pops "^" and then "/", giving m s 2 ^ /, which is m/(s^2).
        /// </summary>
        UnitParserTree Postfix(string str)
        {
            var stack = new Stack();
            var tokens = Split(str);
            var treeBuilder = new UnitParserTreeBuilder();
            // The appended ')' and the pushed '(' wrap the whole expression, so the final ')'
            // flushes every operator still on the stack. The loop ends once that sentinel '(' is
            // popped.
            tokens.Add(")");
            stack.Push("(");
            tokens.TrimToSize();
            var i = 0;

            while ((stack.Count != 0) && (i != tokens.Count))
            {
                var isNumber = true;
                double numericValue;
                // Any token that parses as a double under the current culture is a numeric
                // operand. NumberStyles.Any also accepts a leading sign, so a "-1" token produced
                // by Split counts as one number.
                if (!double.TryParse((string)tokens[i], NumberStyles.Any, CultureInfo.CurrentCulture, out numericValue))
                {
                    isNumber = false;
                }
                if (isNumber)
                {
                    treeBuilder.Add(numericValue);
                    i++;
                }
                else
                {
                    switch ((string)tokens[i])
                    {
                        case "(" :
                        {
                            stack.Push(tokens[i]);
                            i++;
                            break;
                        }
                        case ")" :
                        {
                            // Pops operators into the builder until the top ends with '('. That
                            // test matches both a bare "(" and a name token ending in '(' produced
                            // by Split.
                            while (((string)stack.Peek())[((string)stack.Peek()).Length - 1] != '(')
                            {
                                treeBuilder.Add((string)stack.Pop());
                            }
                            // A name token ending in '(' is longer than one character, so it goes
                            // to the builder as a token of its own after its argument. A bare "("
                            // is simply discarded.
                            if (((string)stack.Peek()).Length != 1)
                            {
                                treeBuilder.Add((string)stack.Peek());
                                stack.Pop();
                            }
                            else
                            {
                                stack.Pop();
                            }
                            i++;
                            break;
                        }
                        default:
                        {
                            // A name with its opening parenthesis attached acts like '(' on the
                            // stack.
                            if (((string)tokens[i])[((string)tokens[i]).Length - 1] == '(')
                            {
                                stack.Push(tokens[i]);
                                i++;
                            }
                            else if (((string)tokens[i] == "^") || ((string)tokens[i] == "*") || ((string)tokens[i] == "/")
                                || ((string)tokens[i] == "-") || ((string)tokens[i] == "~"))
                            {
                                // An incoming operator pops stacked operators of at least its own
                                // priority, so equal priorities group left to right: "m/s/h"
                                // becomes (m/s)/h. For "-" and "~" the loop condition holds for
                                // any top, so the loop relies on the priority check. A top missing
                                // from the table, such as '(', yields null and stops the loop.
                                while (((string)stack.Peek() == "^") || ((string)stack.Peek() == "*")
                                       || ((string)stack.Peek() == "/") || ((string)tokens[i] == "-")
                                       || ((string)tokens[i] == "~"))
                                {
                                    if ((priority[stack.Peek()] == null) || ((int)priority[stack.Peek()] < (int)priority[tokens[i]]))
                                    {
                                        break;
                                    }
                                    treeBuilder.Add((string)stack.Pop());
                                }
                                stack.Push(tokens[i]);
                                i++;
                            }
                            else
                            {
                                // Any other token is a unit name and is passed to the builder as
                                // an operand.
                                treeBuilder.Add((string)tokens[i]);
                                i++;
                            }
                        }
                        break;
                    }
                }
            }
            return treeBuilder.GetTree;
        }

        /// <summary>
        /// Scans the text character by character with a small state machine. The single buffer
        /// `number` holds either the digits of a number or the letters of a name, and State records
        /// which. Example "m/s2": 'm' starts a name. '/' flushes "m" and emits "/". 's' starts a
        /// name. '2' after a name emits "s" and an implicit "^" before starting the number. The
        /// result is m / s ^ 2.
        /// </summary>
        ArrayList Split(string str)
        {
            var strV = new StringBuilder(str);
            var tokens = new ArrayList(0);
            var number = new StringBuilder();
            var state = State.none;
            for (var i = 0; i < strV.Length; i++)
            {
                // Digits, the decimal separator and '-' all extend or start a number, so '-' is
                // read as a sign. After a name, the name becomes a base and the number its
                // exponent, so "m-1" gives m ^ -1.
                if (char.IsNumber(strV[i]) || strV[i] == decimalSeparator[0] || strV[i] == '-')
                {
                    if (state == State.number)
                    {
                        number.Append(strV[i]);
                    }
                    else if (state == State.var)
                    {
                        tokens.Add(number.ToString());
                        tokens.Add("^");

                        number.Remove(0, number.Length);

                        number.Append(strV[i]);

                        state = State.number;
                    }
                    else
                    {
                        number.Remove(0, number.Length);

                        number.Append(strV[i]);

                        state = State.number;
                    }
                }
                else
                    if (strV[i] == '-' || strV[i] == '/' || strV[i] == '*'
                        || strV[i] == '^')
                    {
                        if ((i == 0) && (strV[i] == '-'))
                        {
                            if (char.IsDigit(strV[i + 1]))
                            {
                                state = State.number;
                                number.Remove(0, number.Length);

                                number.Append(strV[i]);
                            }
                            else
                            {
                                state = State.none;
                                if (strV[i] == '-')
                                {
                                    tokens.Add("~");
                                }
                            }
                        }
                        else
                        {
                            if (i > 0)
                            {
                                // An operator right after '(' or another operator, and any '-',
                                // starts a signed number when a digit follows. Otherwise nothing
                                // is emitted for it, except '-', which becomes the unary '~'. The
                                // continue skips the flush below.
                                if (strV[i - 1] == '(' || strV[i - 1] == '*' || strV[i - 1] == '/' || strV[i - 1] == '^' || strV[i] == '-')
                                {
                                    if (char.IsDigit(strV[i + 1]))
                                    {
                                        state = State.number;
                                        number.Remove(0, number.Length);

                                        number.Append(strV[i]);

                                    }
                                    else
                                    {
                                        state = State.none;
                                        if (strV[i] == '-')
                                        {
                                            tokens.Add("~");
                                        }
                                    }
                                    continue;
                                }
                            }
                            // A binary operator ends any pending number or name, which is emitted
                            // first; the operator then becomes a one-character token.
                            state = State.none;
                            if (number.Length != 0)
                            {
                                tokens.Add(number.ToString());
                                number.Remove(0, number.Length);

                            }
                            tokens.Add(strV[i].ToString());
                        }
                    }
                    else
                        if (strV[i] == '(')
                        {
                            // A name directly followed by '(' becomes a single token ending in
                            // '(', which Postfix treats as an opening parenthesis. Otherwise a
                            // bare "(" token is emitted.
                            if (state == State.var)
                            {
                                number.Append('(');
                                tokens.Add(number.ToString());
                                number.Remove(0, number.Length);
                                state = State.none;
                            }
                            else
                            {
                                tokens.Add('('.ToString());
                                state = State.none;
                            }
                        }
                        else
                            if (strV[i] == ')')
                            {
                                // The pending number or name is flushed before ')' so that it
                                // stays inside its group.
                                if (number.Length != 0)
                                {
                                    tokens.Add(number.ToString());
                                    number.Remove(0, number.Length);
                                }
                                tokens.Add(')'.ToString());
                                state = State.none;
                            }
                            else
                                if (char.IsLetter(strV[i]) || strV[i] == '%' || strV[i] == '°')
                                {
                                    if (state == State.var)
                                    {
                                        number.Append(strV[i]);
                                    }
                                    else
                                    {
                                        number.Remove(0, number.Length);

                                        number.Append(strV[i]);

                                        state = State.var;
                                    }
                                }
            }
            // Whatever is still in the buffer at the end becomes the last token.
            if (number.Length != 0)
            {
                tokens.Add(number.ToString());
            }
            return tokens;
        }
        /// <summary>
        /// Which kind of token the shared buffer currently holds: nothing, a name (var) or a
        /// number.
        /// </summary>
        private enum State
        {
            none,
            var,
            number
        };
    }
}
