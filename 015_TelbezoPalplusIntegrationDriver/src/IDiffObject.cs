/*
 * Base for difference entries; each reports whether it was added, removed or changed.
 */
namespace Telbezo.Palplus.Integration.Driver
{
    public interface IDiffObject
    {
        DiffReason DiffReason
        { get; }
    }
}
