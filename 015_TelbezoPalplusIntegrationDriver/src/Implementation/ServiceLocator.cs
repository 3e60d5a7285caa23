/*
 * Keeps a registry of service implementations keyed by the contract type's simple Name, so
 * typeof(T).Name lookups find what RegisterService(Type, ...) stored. Registering a name twice
 * throws. Lookups of unknown names throw DriverServiceNotFoundException, while TryGetService
 * checks with HasService first. Dispose disposes every registered IDisposable.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class ServiceLocator : IServiceLocator, IDisposable
    {
        internal void RegisterService(string serviceContractName, object serviceImplementation)
        {
            // Because only the simple name is used, two contracts with the same name in different
            // namespaces collide here and the second one throws.
            if (_services.ContainsKey(serviceContractName))
            {
                throw new DriverServiceException(string.Format("A Service with the name [{0}] is already registered!", serviceContractName));
            }

            _services[serviceContractName] = serviceImplementation;
        }

        internal void RegisterService(Type serviceContract, object serviceImplementation)
        {
            this.RegisterService(serviceContract.Name, serviceImplementation);
        }

        private bool HasService(string serviceContractName)
        {
            return _services.ContainsKey(serviceContractName);
        }

        public bool HasService(Type serviceContract)
        {
            return _services.ContainsKey(serviceContract.Name);
        }

        public bool HasService<T>()
        {
            return this.HasService(typeof(T).Name);
        }

        private object GetService(string serviceContractName)
        {
            object service = null;
            if (_services.TryGetValue(serviceContractName, out service))
            {
                return service;
            }

            throw new DriverServiceNotFoundException(serviceContractName, "The Service Contract [" + serviceContractName + "] is not found! Check by using HasService() function first.");
        }

        public object GetService(Type serviceContract)
        {
            return this.GetService(serviceContract.Name);
        }

        /// <summary>
        /// On a miss, service stays default(T) and false is returned, without an exception.
        /// </summary>
        public bool TryGetService<T>(out T service)
        {
            service = default(T);
            if (!this.HasService<T>())
            {
                return false;
            }

            service = this.GetService<T>();
            return true;
        }

        public T GetService<T>()
        {
            // The cast throws InvalidCastException if the object registered under this name is not
            // a T.
            return (T)this.GetService(typeof(T).Name);
        }

        /// <summary>
        /// Disposes all registered services
        /// </summary>
        public void Dispose()
        {
            // The registry is not cleared, so disposed services can still be fetched afterwards.
            foreach (KeyValuePair<string, object> service in _services)
            {
                IDisposable disposableService = service.Value as IDisposable;
                if (disposableService != null)
                {
                    disposableService.Dispose();
                }
            }
        }

        private readonly Dictionary<string, object> _services = new Dictionary<string, object>();
    }
}
