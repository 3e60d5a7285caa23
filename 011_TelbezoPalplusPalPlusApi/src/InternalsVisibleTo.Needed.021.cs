// Needed by 021 (Telbezo.Palplus): its remote scheduler services override RemoteServiceBase's
// protected internal OpenProxy/CloseProxy, and RemoteSchedulerService builds activities with the
// internal DataObjectFactory.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus")]
