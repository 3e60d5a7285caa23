/*
 * An extension that asks the provider for its sample-specific hash, passing an empty string
 * sequence.
 */
using System.Linq;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    public static class SampleHashDataProviderUtils
	{
	    public static string GetSampleSpecificHash (this ISampleHashDataProvider provider)
	    {
	        return provider.GetSampleSpecificHashFor(Enumerable.Empty<string>());
	    }
	}
}
