/*
 * Leaf node holding a unit. A number becomes a UnitConstant with that value, and a symbol is
 * resolved through UnitFactory, with the symbol kept as given.
 */
namespace Telbezo.Palplus.Base.Units
{
    internal class UnitParserUnitNode : UnitParserNode
    {
        readonly Unit unit;

        readonly string symbol;

        public override Unit NodeUnit
        {
            get
            {
                return unit;
            }
        }

        public UnitParserUnitNode(double k)
        {
            unit = new UnitConstant(k);
        }

        public UnitParserUnitNode(string ch)
        {
            symbol = ch;
            unit = UnitFactory.GetUnit(symbol);
        }
    }
}
