using System.Runtime.CompilerServices;

// The driver's ModuleDataManager passes changed tool data to Specialized.PalSystem.Robot.UpdateToolData.
[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
