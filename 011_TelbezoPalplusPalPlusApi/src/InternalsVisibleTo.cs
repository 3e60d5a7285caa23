using System.Runtime.CompilerServices;

// The driver works on the simulated machine services and hosts the RouterService; the machine
// objects set ActivityData.ActivityDescription; the remote scheduler services override the proxy
// handling of RemoteServiceBase and build activities with the DataObjectFactory; the instrument
// stand-in hosts the web-service contracts and builds their data types.
[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Driver")]
[assembly: InternalsVisibleTo("Telbezo.Palplus.PalPlusObjects")]
[assembly: InternalsVisibleTo("Telbezo.Palplus")]
[assembly: InternalsVisibleTo("InstrumentHost")]
