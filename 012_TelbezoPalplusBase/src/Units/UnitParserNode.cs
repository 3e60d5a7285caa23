/*
 * Base for parse-tree nodes; each node exposes the unit it evaluates to.
 */
namespace Telbezo.Palplus.Base.Units
{
    internal abstract class UnitParserNode
    {
        public abstract Unit NodeUnit { get; }
    }
}
