/*
 * Enumerates four set styles; Erroneous, as zero, is the default.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    public enum SetStyle
    {
        Erroneous,
        Constant,
        NamedConstant,
        Type
    }
}
