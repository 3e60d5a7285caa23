using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SampleLibrary.Implementation
{
    /// <summary>
    /// Provides helper methods for checking sample state.
    /// </summary>
    public static class SampleHelperMethods
    {
        /// <summary>
        /// Whether sample processing has finished.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample processing has finished, otherwise false.</returns>
        public static bool IsFinal(this SampleState sampleState)
        {
            // Five states count as final, and Running is not one of them. Deleted and Done are
            // final but not unfinished, so a finished sample is either completed, deleted, or one
            // of the unfinished states.
            return sampleState == SampleState.Aborted || sampleState == SampleState.Done || sampleState == SampleState.Deleted || sampleState == SampleState.Refused || sampleState == SampleState.Error;
        }

        /// <summary>
        /// Whether sample processing could not be completed.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample is unfinished, otherwise false.</returns>
        public static bool IsUnfinished(this SampleState sampleState)
        {
            // This is a subset of IsFinal: Aborted, Refused and Error. Deleted and Done are
            // excluded, so a deleted sample is final but not unfinished.
            return sampleState == SampleState.Aborted || sampleState == SampleState.Refused || sampleState == SampleState.Error;
        }

        /// <summary>
        /// Whether sample processing has been aborted.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample processing has been aborted, otherwise false.</returns>
        public static bool IsAborted(this SampleState sampleState)
        {
            // Error also counts as aborted here, so a sample in Error state returns true from
            // IsAborted, IsError, IsUnfinished and IsFinal at once.
            return sampleState == SampleState.Aborted || sampleState == SampleState.Error;
        }

        /// <summary>
        /// Whether sample processing has been deleted.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if processing has been deleted, otherwise false.</returns>
        public static bool IsDeleted(this SampleState sampleState)
        {
            return sampleState == SampleState.Deleted;
        }

        /// <summary>
        /// Whether sample processing encountered an error.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if an error occurred, otherwise false.</returns>
        public static bool IsError(this SampleState sampleState)
        {
            return sampleState == SampleState.Error;
        }
        /// <summary>
        /// Whether sample processing has been refused.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample processing has been refused, otherwise false.</returns>
        public static bool IsRefused(this SampleState sampleState)
        {
            return sampleState == SampleState.Refused;
        }

        /// <summary>
        /// Whether sample processing is running.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample processing is running, otherwise false.</returns>
        public static bool IsRunning(this SampleState sampleState)
        {
            return sampleState == SampleState.Running;
        }


        /// <summary>
        /// Whether sample processing has been completed successfully.
        /// </summary>
        /// <param name="sampleState">The sample state.</param>
        /// <returns>True if sample processing has been completed successfully, otherwise false.</returns>
        public static bool IsDone(this SampleState sampleState)
        {
            // Only Done counts as success; IsFinal can be true while this is false.
            return sampleState == SampleState.Done;
        }
    }
}
