namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections;
   using System.Collections.Generic;

   /// <summary>
   /// Hands out service instances by interface type. It can also be enumerated, which yields the
   /// ServiceSetup entries it was configured with.
   /// </summary>
   public interface IServiceFactory : IEnumerable<ServiceSetup>
   {
      /// <summary>
      /// Gets the service instance for a given service type.
      /// </summary>
      /// <param name="interfaceType">Having the type</param>
      /// <returns>The service instance</returns>
      IService GetService(Type interfaceType);

      /// <summary>
      /// Gets a service instance for a given service type.
      /// </summary>
      /// <typeparam name="TServiceType">Having the type</typeparam>
      /// <returns>service factory instance</returns>
      TServiceType GetService<TServiceType>()
         where TServiceType : class;
   }
}
