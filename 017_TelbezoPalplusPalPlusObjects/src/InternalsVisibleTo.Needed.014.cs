// Needed by the integration driver (014/015/016): its ModuleDataManager passes changed tool data to
// Specialized.PalSystem.Robot.UpdateToolData, which is internal to this assembly.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
