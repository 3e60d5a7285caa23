namespace Telbezo.Palplus.PalPlusApi.Offline
{
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// Offline services are not intended to be used in production systems. They can be used to work with imports or exports.
   /// </summary>
   public interface IMachineOfflineService : IService
   {
      /// <summary>
      /// Gets a value indicating whether the service is able to read configurations or not. (database is loaded)
      /// </summary>
      bool IsLoaded { get; }

      /// <summary>
      /// Writes the loaded configuration to the stream supplied by the data provider.
      /// </summary>
      void WriteConfiguration(IPalPlusDataProvider dataProvider);

      /// <summary>
      /// Read the whole given configuration.
      /// </summary>
      void ReadConfiguration(IPalPlusDataProvider dataProvider);

      /// <summary>
      /// Reads the configuration from a live data service.
      /// </summary>
      void ReadConfiguration(IMachineDataService dataService);

      /// <summary>
      /// Reads the configuration from a live data service together with its maintenance service.
      /// </summary>
      void ReadConfiguration(IMachineDataService dataService, IMachineMaintenanceService maintenanceService);

      /// <summary>
      /// Limits the read to the given distinct references, and adds the given objects to the
      /// configuration that is read.
      /// </summary>
      void ReadConfiguration(IMachineDataService dataService, IMachineMaintenanceService maintenanceService, IEnumerable<MachineObjectReference> distinctReferencesToLoad, IEnumerable<IMachineObjectData> distinctObjectesToInclude);

      /// <summary>
      /// Replaces the given objects within the loaded configuration.
      /// </summary>
      void UpdateConfiguration(IEnumerable<IMachineObjectData> objectsToUpdate);

      /// <summary>
      /// Gets or sets the parameter fragment that is used when objects are synchronized.
      /// </summary>
      ParameterFragment SynchronizedParameterFragment { get; set; }

      /// <summary>
      /// When this is true, inactive activities are synchronized as well.
      /// </summary>
      bool SynchronizeInactiveActivities { get; set; }
   }
}
