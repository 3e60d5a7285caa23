namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Messaging;

   /// <summary>
   /// While this lock is held, only the locking client is allowed to use the client services.
   /// </summary>
   public interface IServiceLockService : IService
   {
      /// <summary>Locks all client services. Only the requesting client is allowed to use services from now on. Do not forgot to call ReleaseDependenciesDependingOnFockedResources after unlocking to make this service working again properly.</summary>
      /// <param name="clientId">The requesting client at the server.</param>
      void ActivateServiceLock(Guid clientId);

      /// <summary>Releases the client services locked. Do not forgot to call ReleaseDependenciesDependingOnFockedResources after unlocking to make this service working again properly.</summary>
      /// <param name="clientId">The requesting client at the server.</param>
      void ReleaseServiceLock(Guid clientId);

      /// <summary>Checks if the service lockf can be locked.</summary>
      /// <param name="clientId">The requesting client at the server.</param>
      /// <returns>true, if the service lockf can be locked, false otherwise.</returns>
      bool CheckServiceLockAvailable(Guid clientId);
   }
}
