/*
 * Declares a factory that builds a run processor for a given job processor.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
    internal interface IRunProcessorFactory
    {
        IRunProcessorInternal CreateRunProcessor(IJobProcessorInternal jobProcessor);

    }
}
