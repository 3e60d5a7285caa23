/*
 * Holds the state of one sample run for the scheduler: the sample, the client identity, batch,
 * loggers, parser environment, settings, script cache, activity session, and flags for skipped,
 * aborted or script-raised outcomes. Only Sample is fixed by the constructor, and the other
 * members are assigned afterwards. Disposing releases the owned resources once.
 */
using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SampleLibrary;
using Telbezo.Palplus.SampleLibrary.Implementation;
using Telbezo.Palplus.SampleLibrary.Implementation.ErrorReactionStrategies;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting;

namespace Telbezo.Palplus.Scheduler.Implementation
{
    internal class SampleContext : ISampleContext, IDisposable
    {
        /// <summary>
        /// Set at the end of Dispose(bool), so any later Dispose call returns at once.
        /// </summary>
        private bool isDisposed;

        public SampleContext(ISample sample)
        {
            Sample = sample;
        }

        public string ClientId { get; set; }
        public string ClientRoleName { get; set; }

        public bool ExceptionRaisedFromScript { get; set; }
        public ISample Sample { get; private set; }

        public ISampleBatch Batch { get; set; }
        public ErrorLogger ErrorLogger { get; internal set; }
        public IMachineLayerAccess MachineLayerAccess { get; set; }

        public ILogger ExecutionLogger { get; set; }
        public ParserEnvironment ParserEnvironment { get; set; }

        public ISchedulerSettings SchedulerSettings { get; set; }

        public IScriptCache ScriptCache { get; set; }

        public IActivitySession ActivitySession { get; set; }

        /// <summary>
        /// Builds the strategy through ErrorReactionModeFactory on each call, so SchedulerSettings
        /// must already be assigned.
        /// </summary>
        public ErrorReactionMode GetErrorReactionStrategy()
        {
            return ErrorReactionModeFactory.GetErrorReactionMode(SchedulerSettings.ErrorReactionMode);
        }

        public bool SkippedSample { get; set; }
        public bool SequenceAborted { get; set; }

        #region Dispose pattern implementation

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because cleanup has already run explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose passes true here; with false, the managed cleanup is skipped but the object is
        /// still marked disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (isDisposed)
            { 
                return; 
            }

            // Only the parser and the error logger are disposed and the execution log is closed
            // here, each skipped if never assigned;
            // batch, machine access, cache and session are not.
            if (disposing)
            {
                // Free any disposable stuffs
                if (ParserEnvironment != null)
                {
                    ParserEnvironment.Dispose();
                }

                if (ErrorLogger != null)
                {
                    ErrorLogger.Dispose();
                }

                if (ExecutionLogger != null)
                {
                    // The execution logger is only closed here, not disposed.
                    ExecutionLogger.CloseLog();
                }
            }
            
            isDisposed = true;
        }

        #endregion
    }
}
