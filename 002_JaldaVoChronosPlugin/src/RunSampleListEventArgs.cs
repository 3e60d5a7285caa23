using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Arguments for triggering starting a sample list
    /// </summary>
    public class RunSampleListEventArgs : EventArgs
    {
        /// <summary>
        /// The ssl file to start
        /// </summary>
        public string SampleListFile;
        /// <summary>
        /// Indicates if the start is triggerd from the Optimization page
        /// </summary>
        public bool OptimizationRun;
        /// <summary>
        /// Indicates, if the list is a extension of the last planner
        /// </summary>
        public bool ExtendLastPlanner;
        /// <summary>
        /// Indicates, if only the list queue should be started
        /// </summary>
        public bool JustStartQueue;
        /// <summary>
        /// Indicates, if the current sample list shall injected into a specific planner.
        /// </summary>
        public IPlannerInfo InjectIntoPlanner;
        /// <summary>
        /// Indicates, if the app shall wait until the list has finished
        /// </summary>
        public bool StartAndWaitForEnd = true;
        /// <summary>
        /// Indicates, if the app shall switch to the schedule view
        /// </summary>
        public bool SwitchToSchedulesView = true;
        /// <summary>
        /// Indicates, if the app shall respect the smaple selection
        /// </summary>
        public bool RespectSelection = true;
        /// <summary>
        /// Optional position, where to insert the list in the run plan.
        /// </summary>
        public int InsertAtJobIndex = -1;
    }
}
