/*
 * Wraps one parse-tree node whose kind depends on the constructor: a number gives a constant unit,
 * a name a looked-up unit, and an operator with two subtrees a binary node. NodeUnit defers to
 * that node.
 */
namespace Telbezo.Palplus.Base.Units
{
    internal class UnitParserTree
    {
        readonly UnitParserNode node;

        public Unit NodeUnit
        {
            get
            {
                return node.NodeUnit;
            }
        }

        public UnitParserTree(double k)
        {
            node = new UnitParserUnitNode(k);
        }

        public UnitParserTree(string ch)
        {
            node = new UnitParserUnitNode(ch);
        }

        public UnitParserTree(UnitParserTree left, string op, UnitParserTree right)
        {
            node = new UnitParserBinaryNode(op, left, right);
        }
    }
}
