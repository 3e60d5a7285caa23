// Needed by the integration driver (014/015/016): its offline direct service works on the simulated
// machine services (SimulatedMachineServices) and its routing service hosts the RouterService.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
