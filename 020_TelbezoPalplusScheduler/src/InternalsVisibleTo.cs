// The tests reach the script store and the executor types, which are internal.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.Scheduler.Tests")]
