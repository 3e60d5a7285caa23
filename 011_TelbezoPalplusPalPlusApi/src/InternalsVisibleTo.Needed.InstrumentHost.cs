// Needed by the instrument stand-in (stubs/InstrumentHost): it hosts the internal web-service
// contract PalPlusMachineWebserviceSoap and the eventing contract, and builds their data types
// with the internal XmlObjectFactory and transport factories.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("InstrumentHost")]
