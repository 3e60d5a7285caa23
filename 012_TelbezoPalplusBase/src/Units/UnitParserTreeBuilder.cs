/*
 * Builds the parse tree from postfix tokens using an operand stack. Numbers and names push leaf
 * trees. '/', '*' and '^' pop the right operand, then the left, and push a combined tree. '~'
 * negates the value of the top operand in place. Once all tokens have been added, GetTree pops the
 * root. An operator that finds too few operands throws a UnitException that includes the token in
 * its message.
 */
using System.Collections;

namespace Telbezo.Palplus.Base.Units
{
    internal class UnitParserTreeBuilder
    {
        readonly Stack operands = new Stack();

        internal void Add(string token)
        {
            switch (token)
            {
                case "~" :
                {
                    // Unary minus changes the value of the unit already on the stack instead of
                    // adding a node, so the operand count stays the same.
                    if (operands.Count > 0)
                    {
                        var unit = (UnitParserTree)operands.Pop();
                        unit.NodeUnit.Value = -unit.NodeUnit.Value;
                        operands.Push(unit);
                        return;
                    }
                    break;
                }
                case "/" :
                {
                    if (operands.Count >= 2)
                    {
                        // Pop order matters here: the top of the stack is the right operand, so
                        // postfix "m s /" yields m / s, not s / m.
                        var right = (UnitParserTree)operands.Pop();
                        var left = (UnitParserTree)operands.Pop();
                        operands.Push(new UnitParserTree(left, "/", right));
                        return;
                    }
                    break;
                }
                case "*" :
                {
                    if (operands.Count >= 2)
                    {
                        var right = (UnitParserTree)operands.Pop();
                        var left = (UnitParserTree)operands.Pop();
                        operands.Push(new UnitParserTree(left, "*", right));
                        return;
                    }
                    break;
                }
                case "^" :
                {
                    if (operands.Count >= 2)
                    {
                        var right = (UnitParserTree)operands.Pop();
                        var left = (UnitParserTree)operands.Pop();
                        operands.Push(new UnitParserTree(left, "^", right));
                        return;
                    }
                    break;
                }
                // Any other string, including a name ending in '(', becomes a leaf looked up by
                // that name.
                default :
                {
                    operands.Push(new UnitParserTree(token));
                    return;
                }
            }
            // Reached only when an operator case breaks out because it lacks enough operands.
            throw new UnitException("Syntax error![UnitParserTreeBuilder: " + token + " operation]");
        }

        public void Add(double number)
        {
            operands.Push(new UnitParserTree(number));
        }

        public UnitParserTree GetTree
        {
            get
            {
                // Returns the top operand as the root. An empty stack means the expression
                // produced nothing, which is reported as a syntax error.
                if (operands.Count != 0)
                {
                    return (UnitParserTree)operands.Pop();
                }
                throw new UnitException("Syntax error![UnitParserTreeBuilder]");
            }
        }
    }
}
