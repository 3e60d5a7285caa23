using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// GetService&lt;T&gt; is documented to throw a DriverServiceException when the service is
    /// absent. DriverServiceNotFoundException is one such subtype and carries the contract name.
    /// TryGetService instead returns false and a null service. GetService(Type) returns an object
    /// that may not cast to the requested type. HasService reports availability beforehand.
    /// </summary>
    public interface IServiceLocator
    {
        /// <summary>
        /// Determines if a service is available and can be aquired later through s call to <see cref="GetService{T}"/> with the same interface type.
        /// </summary>
        /// <param name="interfaceType">The type of the service to check it`s availabillity.</param>
        /// <returns>true if the service can be acquired, otherwise false.</returns>
        bool HasService(Type serviceContract);
                
        /// <summary>
        /// Determines if a service is avialable and can be aquired later through s call to <see cref="GetService{T}"/> with the same interface type.
        /// </summary>
        /// <typeparam name="T">The type of the service to check it`s availabillity.</typeparam>
        /// <returns>true if the service can be acquired, otherwise false.</returns>
        bool HasService<T>();

        /// <summary>
        /// Gets the service object of the specified type.
        /// </summary>
        /// <param name="interfaceType">An service interface of a specfied serivce the driver provide.</param>
        /// <returns>A service object of type <typeparamref name="interfaceType"/> if availabille, otherwise no vaild <typeparamref name="object"/> to cast for <typeparamref name="interfaceType"/> to get the specified service.</typeparam>        
        object GetService(Type interfaceType);

        /// <summary>
        /// Gets the service object of the specified type.
        /// </summary>
        /// <typeparam name="T">A service interface of a specfied serivce the driver provide.</typeparam>
        /// <returns>A service object of type <typeparamref name="T"/> if availabille, otherwise throws a <typeparamref name="DriverServiceException"/>.</typeparam>     
        T GetService<T>();

        /// <summary>
        /// Gets the specified service, if available
        /// </summary>
        /// <typeparam name="T">A service interface of a specfied serivce the driver provide.</typeparam>
        /// <param name="service">The requested service, otherwise null if not available.</param>
        /// <returns>Returns <code>true</code> if the service is available, otherwise <code>false</code></returns>
        bool TryGetService<T>(out T service);
    }
}
