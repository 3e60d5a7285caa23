namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   /// <summary>
   /// This service is used internally to map data-logs to events. Example for data logs:
   /// 1. A machine object has changed. All subscribers to the MachineObjectChanged event are notified.
   /// </summary>
   public interface IDataLogsToEventsMediator : IService
   {
      /// <summary>Indicates that a machine object has changed</summary>
      event EventHandler<DataLogMachineObjectEventArgs> MachineObjectChangedDataLogReceive;
   }
}
