/*
 * Minimal contract exposing a parameter's name and whether it currently has a value.
 */
namespace Telbezo.Palplus.PalPlusObjects
{
    public interface IParameterAccessor
    {
        string Name { get; }
        bool HasValue { get; }
    }
}
