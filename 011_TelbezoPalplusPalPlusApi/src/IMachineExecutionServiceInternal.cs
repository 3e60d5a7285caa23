namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   using Base;
   using Base.Mathematics;
   using Base.Units;

   /// <summary>
   /// Internal interface of the machine operation service.
   /// </summary>
   public interface IMachineExecutionServiceInternal : IMachineExecutionService, IIdleDriftService, IService
   {
      ///<summary>
      ///Aborts an ongoing activity execution without raising an exception immediately but instead having the service store it internally to be thrown by the EndActivity() call as
      ///</summary>
      void AbortActivityOnError(Guid clientId, AbortRequest request);
   }
}
