namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IRemoteService" />.
    /// </summary>
    public static class RemoteServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IRemoteService" />.
        /// </summary>
        public static IRemoteService GetRemoteService(this IServiceLocator locator)
        {
            return locator.GetService<IRemoteService>();
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusRoutingService" />.
    /// </summary>
    public static class RoutingServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusRoutingService" />.
        /// </summary>
        public static IPalPlusRoutingService GetRoutingService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusRoutingService>();
        }
    }
}
