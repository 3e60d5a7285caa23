using System.Runtime.CompilerServices;

// The integration controls (013) work on the internals of the driver's control configurations
// (tool data, robot, offline simulation, InitializeMachineData, SamplePosition).
[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Controls")]
