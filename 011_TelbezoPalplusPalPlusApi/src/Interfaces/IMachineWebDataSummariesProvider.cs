/*
 * Turns web-call arguments, either an activity execution bundle or an array of machine object
 * references, into summary strings.
 */
namespace Telbezo.Palplus.PalPlusApi.Interfaces
{
   using System;
   using Telbezo.Palplus.Base;

   public interface IMachineWebDataSummariesProvider
   {
      String GetAsyncActivityExecutionDataSummary(IActivityExecutionData data);
      String GetMachineObjectReferenceArraySummary(MachineObjectReference[] dataItems);
   }
}
