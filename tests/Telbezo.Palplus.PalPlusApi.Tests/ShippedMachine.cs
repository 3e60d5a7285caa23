/*
 * Feeds the machine configuration embedded in the API assembly to a factory's offline service, so
 * tests start from the shipped machine; OpenConfiguration hands out the raw stream to callers that
 * read it themselves.
 */
using System.IO;
using Telbezo.Palplus.PalPlusApi.Offline;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    /// <summary>
    /// Loads the machine configuration that ships with the API into a service factory.
    /// </summary>
    internal static class ShippedMachine
    {
        internal const string ResourceName = "Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml";

        internal static Stream OpenConfiguration()
        {
            return typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream(ResourceName);
        }

        internal static IServiceFactory Load(IServiceFactory factory)
        {
            // Stream and provider are disposed once ReadConfiguration returns.
            using (var stream = OpenConfiguration())
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                factory.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }
            return factory;
        }
    }
}
