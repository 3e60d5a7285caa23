/*
 * Kind of change made to module data: created, modified or deleted.
 */
namespace Telbezo.Palplus.Integration.Driver
{
    public enum ModuleDataChangeType
    {
        Created,
        Modified,
        Deleted
    }
}
