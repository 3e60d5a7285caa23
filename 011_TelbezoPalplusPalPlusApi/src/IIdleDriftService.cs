namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Units;

   /// <summary>
   /// Idle drifts can be stopped, but the stop only takes hold once the PreIdleDrift effects are
   /// done, so callers must allow time before the drift really ends.
   /// </summary>
   public interface IIdleDriftService : IService
   {       
      /// <summary>
      /// Stops all currently running idle drifts on the machine. This is used by the PalPlus frontend
      /// to stop Idle Drifts if the timeout is elapsed. Note that stopping a currently running Idle Drift
      /// will only stop it after the PreIdleDrift effects are done. Therefore a certain amount of time must be expected
      /// until en Idle Drift is really interrupted.
      /// </summary>
      void StopAllCurrentlyRunningIdleDrifts();
   }
}
