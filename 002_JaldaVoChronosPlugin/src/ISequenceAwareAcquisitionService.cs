using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// An acquisition service that wants to be treated in a special manner to allow the callers to optimize the time required to prepare all relevant devices.
    /// </summary>
    [Guid("8D501F13-E70E-4251-B899-7C52996F01E6")]
    public interface ISequenceAwareAcquisitionService : IAcquisitionServiceBase
    {
        /// <summary>
        /// To be called when the <see cref="ISampleListAccessor"/> instance that will be used by the current schedule is known.
        /// In CHRONOS this is the moment the tasks of the schedule are being created.
        /// </summary>
        /// <param name="pathToChronosSampleList">Absolute path to the file of the current CHRONOS sample list.</param>
        void BeginSequence(string pathToChronosSampleList);
        
        /// <summary>Called before the execution of the current schedule is starting.</summary>
        void EndSequence();
    }
}
