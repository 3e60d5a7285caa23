// Needed by the integration driver (014/015/016): its DriverRuntimeError derives the error category
// of an error code with PalActivityRuntimeError.InitCategory, which is internal to this assembly.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
