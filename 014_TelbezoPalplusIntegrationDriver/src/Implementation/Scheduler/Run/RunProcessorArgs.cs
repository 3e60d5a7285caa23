/*
 * Event data describing a run processor's started or stopped state, with optional message and
 * error text whose presence is derived from non-empty strings.
 */
#region using

using System;

#endregion

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
    public class RunProcessorArgs : EventArgs
    {
        /// <summary>
        /// Leaves Started false, so these args report Stopped.
        /// </summary>
        internal RunProcessorArgs()
        {
        }

        internal RunProcessorArgs(bool started)
        {
            Started = started;
        }


        public bool Started { get; }

        public bool Stopped
        {
            // Stopped is always the inverse of Started, so there is no third state.
            get { return !Started; }
        }


        public bool HasError
        {
            get { return !string.IsNullOrEmpty(Error); }
        }


        public string Message { get; set; }

        public bool HasMessage
        {
            get { return !string.IsNullOrEmpty(Message); }
        }


        public string Error { get; set; }


        public override string ToString()
        {
            return string.Format("<{0} State:{1}  Error:{2}  >", nameof(RunProcessorArgs), Started ? "Started" : "Stopped", Error);
        }
    }
}
