namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base.ParameterFramework;
   using Telbezo.Palplus.Base.Units;

   /// <summary>
   /// Machine configuration object
   /// </summary>
   public interface IMachineDataServiceWinCE : IService
   {
      /// <summary>
      /// Saves the object
      /// </summary>
      /// <param name="machineObjectData">The data</param>
      /// <param name="persistIntoDatabase">If true, additionally the data is persisted in the database</param>
      void SaveMachineObject(IMachineObjectData machineObjectData, bool persistIntoDatabase);
   }
}
