/*
 * Carries a free-space figure as a plain settable number, with no checks.
 */
namespace Telbezo.Palplus.Scheduler.Implementation
{
    class FileSystem
    {
        public long FreeSpace { get; set; }
    }
}
