namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Provides a simple service factory which can be setup.
    /// </summary>
    public class MutableServiceFactory : ServiceFactoryBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MutableServiceFactory"/> class.
        /// </summary>
        public MutableServiceFactory()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MutableServiceFactory"/> class.
        /// </summary>
        /// <param name="sourceFactory">The source factory.</param>
        public MutableServiceFactory(IServiceFactory sourceFactory)
        {
            // Copies the registrations of the given factory so they can be extended or overridden
            // afterwards.
            RegisterFactory(sourceFactory);
        }

        /// <summary>
        /// Registers a implementation of a service <typeparamref name="T"/>
        /// to return when <see cref="ServiceFactoryBase.GetService{T}"/> is called
        /// </summary>
        /// <typeparam name="T">The service interface for which to return an implementation</typeparam>
        /// <param name="implementation">The T which will be returend</param>
        public void RegisterService<T>(IService implementation)
        {
            RegisterService(typeof (T), implementation);
        }

        /// <summary>
        /// Registers a implementation of a service of type <paramref name="serviceType"/>
        /// </summary>
        /// <param name="serviceType">The service interface for which to return an implementation</param>
        /// <param name="implementation">The implementation which will be returned</param>
        public void RegisterService(System.Type serviceType, IService implementation)
        {
            base.RegisterService(serviceType, implementation);
        }
    }
}
