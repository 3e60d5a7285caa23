using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// A service setup encapsulates a service type and a service instance
    /// that exposes the specified service type.
    /// </summary>
    public class ServiceSetup
    {
        /// <summary>
        /// Creates a new ServiceSetup.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <param name="serviceInstance">Service instance.</param>
        public ServiceSetup(Type serviceType, IService serviceInstance)
        {
            // Both checks mean a ServiceSetup never holds a null type or instance.
            // ServiceFactoryBase.GetService relies on this when it reads ServiceInstance.
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            if (serviceInstance == null)
            {
                throw new ArgumentNullException("serviceInstance");
            }
            ServiceType = serviceType;
            ServiceInstance = serviceInstance;
        }

        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>The type of the service.</value>
        public Type ServiceType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the service instance.
        /// </summary>
        /// <value>The service instance.</value>
        public IService ServiceInstance
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override string ToString()
        {
            // Formats both values with their ToString. For example, "[ServiceSetup:
            // type=System.String, instance=...]".
            return String.Format("[ServiceSetup: type={0}, instance={1}]", ServiceType, ServiceInstance);
        }
    }
}
