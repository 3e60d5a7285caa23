using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// A service factory that returns a IService for a service type from a list of registered services.
    /// </summary>
    public abstract class ServiceFactoryBase : IServiceFactory, IEnumerable<ServiceSetup>
    {
        /// <summary>
        /// Keyed by the service type, so each type has at most one registration. Registering the
        /// same type again replaces the earlier setup, and the last one wins.
        /// </summary>
        private readonly Dictionary<Type, ServiceSetup> _registrations = new Dictionary<Type, ServiceSetup>();
        
        public IEnumerator<ServiceSetup> GetEnumerator()
        {
            return _registrations.Values.GetEnumerator();
        }

        /// <summary>
        /// Register all services of this factoy to this factory.
        /// </summary>
        /// <param name="sourceFactory"></param>
        public void RegisterFactory(IServiceFactory sourceFactory)
        {
            // Setups are copied one by one through the indexer. Entries from the source overwrite
            // existing ones for the same type, and types that are registered only here are kept.
            foreach (ServiceSetup setup in sourceFactory)
            {
                _registrations[setup.ServiceType] = setup;
            }
        }

        /// <summary>
        /// Register a service for serviceType.
        /// </summary>
        /// <param name="serviceType"></param>
        /// <param name="implementation"></param>
        protected void RegisterService(Type serviceType, IService implementation)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            if (implementation == null)
            {
                throw new ArgumentNullException("implementation");
            }
            _registrations[serviceType] = new ServiceSetup(serviceType, implementation);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gets the service for an IService interface.
        /// </summary>
        public virtual IService GetService(Type interfaceType)
        {
            ServiceSetup registration;
            _registrations.TryGetValue(interfaceType, out registration);
            // Returns null for a type that was never registered, rather than throwing.
            return registration == null ? null : registration.ServiceInstance;
        }

        public virtual TServiceType GetService<TServiceType>() where TServiceType : class
        {
            // This is a direct cast, not "as". If an unregistered type is asked for, null casts to
            // null. If a registered instance does not implement TServiceType, an
            // InvalidCastException is thrown.
            return (TServiceType)((Object)GetService(typeof (TServiceType)));
        }
    }
}
