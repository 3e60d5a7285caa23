using System.Runtime.CompilerServices;

// The driver's DriverRuntimeError derives the error category with PalActivityRuntimeError.InitCategory.
[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
