namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// A session in which activities are executed one after the other on one robot resource.
   /// Dispose or Close it to end the session on the machine.
   /// </summary>
   public interface IActivitySession : IDisposable
   {
      /// <summary>Gets the id of the session scope on the machine.</summary>
      uint ScopeId { get; }

      /// <summary>Gets the name the session was opened with.</summary>
      string ScopeName { get; }

      IAsyncResult BeginExecuteActivity(IActivityData activityData, AsyncCallback callback);

      IActivityResultData ExecuteActivity(IActivityData activityData);

      IActivityResultData EndExecuteActivity(IAsyncResult result);

      IActivityResultData EndExecuteActivity(IAsyncResult result, bool throwOnError);

      IAsyncResult BeginExecuteActivities(IEnumerable<IActivityData> activities, AsyncCallback callback);

      IEnumerable<IActivityResultData> EndExecuteActivities(IAsyncResult result, bool throwOnError);

      MachineObjectReference CreateVial(MachineObjectReference target, int index);

      IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference);

      void RequestAbort();

      void RequestAbort(bool includeAllSessions);

      void EmitStatusMessage(StatusMessage statusMessage);

      void EmitActivityEvent(ActivityEventData activityEvent);

      IEnumerable<ActivityEventData> GetActivityEvents();

      void SuspendSystemFeatures(SystemFeature systemFeatures);

      void ResumeSystemFeatures(SystemFeature systemFeatures);

      void Close();
   }
}
