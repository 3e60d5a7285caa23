/*
 * Tracks whether a scheduler run is idle, a calculation-only run or a batch run, and drives the
 * shared start and stop sequence that subclasses extend through OnStarting, OnStarted and
 * OnStopped. Create picks the V4 subclass when the processor's TimeBasedCollector feature is
 * active, and the V3 one otherwise. Starting and stopping runs, pausing and resuming the timer,
 * and each timer tick all lock SyncSequenceTimingObject. A one-second timer asks the job processor
 * to publish batch timing while a timing status is set. Observers learn of starts, stops, messages
 * and errors through OnRunStartedOrStopped, and of changed samples through OnSamplesUpdated.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using System;
using System.Collections.Generic;
using System.Threading;
using NLog;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using System.Linq;


namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
    internal abstract class RunProcessor : IRunProcessorInternal, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Period of the timing timer: after a start or a resume it ticks at once, then every 1000
        /// ms.
        /// </summary>
        public const int BatchTimerIntervalInMilliseconds = 1000;


        internal readonly IJobProcessorInternal Processor;

        /// <summary>
        /// Rejects a null processor, because the members below reach Driver, offsets and callbacks
        /// through it without further checks.
        /// </summary>
        internal RunProcessor( IJobProcessorInternal processor )
        {
            if ( processor == null )
            {
                throw new ArgumentNullException( "processor" );
            }

            Processor = processor;
        }

        internal ISampleExecutionService ExecutionService
        {
            get
            {
                return Processor?.ExecutionService;
            }
        }

        /// <summary>
        /// Picks the implementation from the processor's feature set: with TimeBasedCollector
        /// active the result is a RunProcessorV4, otherwise a RunProcessorV3.
        /// </summary>
        internal static RunProcessor Create( IJobProcessorInternal processor )
        {
            if ( processor == null )
            {
                throw new ArgumentNullException( "processor" );
            }

            if ( processor.Features.IsActive( ProtocolFeatures.TimeBasedCollector ) )
            {
                return new RunProcessorV4( processor );
            }

            return new RunProcessorV3( processor );
        }

        protected IPalPlusDriverInternal Driver
        {
            get
            {
                return Processor.Driver;
            }
        }

        protected ISystemInformation SystemInformation
        {
            get
            {
                return Driver.GetSystemInformation( );
            }
        }

        public abstract SampleDataDto[] GetSampleBatchDataDto( );



        public TimeSpan PalOffsetTime
        {
            get
            {
                return Processor.PalOffsetTime;
            }
        }


        protected DateTime ToCorrectedTime( DateTime robotTime )
        {
            return Processor.ToCorrectedTime( robotTime );
        }

        /// <summary>
        /// DateTime.MinValue means no run has started since the last Clear.
        /// </summary>
        private DateTime _executionStartTime = DateTime.MinValue;


        protected abstract object OnStarting( );


        protected abstract void OnStarted( object onStartedInfo );

        protected abstract void OnStopped( );

        public abstract void EmitSequenceTimingUpdate( );

        /// <summary>
        /// Resets the start time, the per-job timing and the batch status; after this the timer
        /// tick skips publishing until a status is set again.
        /// </summary>
        public virtual void Clear( )
        {
            _executionStartTime = DateTime.MinValue;
            ActiveSequenceTimingJobStates.Clear( );
            _currentSequenceTimingStatus = BatchTimingStatus.Empty;
        }

        /// <summary>
        /// Sets the run type to Idle directly instead of calling Stop, so no stopped event and no
        /// OnStopped call happen here; it then clears state and disposes the timer.
        /// </summary>
        public virtual void Dispose( )
        {
            _runType = RunType.Idle;
            Clear( );
            StopBatchTimingUpdatedTimer( );
        }

        public event EventHandler<RunProcessorArgs> OnRunStartedOrStopped;


        /// <summary>
        /// Reuses the start/stop event and sets only Error, so subscribers must tell error args
        /// from start and stop args.
        /// </summary>
        protected void EmitError( string errorMessage )
        {
            OnRunStartedOrStopped?.Invoke( this, new RunProcessorArgs
            {
                Error = errorMessage
            } );
        }

        public string LastMessage { get; private set; }

        /// <summary>
        /// Stores the text as LastMessage before raising the event, so it is kept even when no one
        /// is subscribed.
        /// </summary>
        protected void EmitMessage( string message )
        {
            LastMessage = message;
            OnRunStartedOrStopped?.Invoke( this, new RunProcessorArgs
            {
                Message = message
            } );
        }

        public event EventHandler<RunProcessorSamplesUpdateArgs> OnSamplesUpdated;

        /// <summary>
        /// The sample ids are copied into an array only when there is a subscriber; otherwise the
        /// sequence is never enumerated.
        /// </summary>
        protected void FireUpdateSampleEvent( IEnumerable<string> newSamples )
        {
            if ( OnSamplesUpdated != null )
            {
                OnSamplesUpdated( this, new RunProcessorSamplesUpdateArgs( newSamples.ToArray( ) ) );
            }
        }

        public DateTime ExecutionStartTime
        {
            get
            {
                return _executionStartTime;
            }
        }

        /// <summary>
        /// The source for IsStarted, IsIdle, IsCalculationOnlyRun and IsBatchRun.
        /// </summary>
        private RunType _runType;

        public bool IsStarted
        {
            get
            {
                return _runType != RunType.Idle;
            }
        }


        public bool IsIdle
        {
            get
            {
                return _runType == RunType.Idle;
            }
        }


        public bool IsCalculationOnlyRun
        {
            get
            {
                return _runType == RunType.CalculationOnly;
            }
        }


        public bool IsBatchRun
        {
            get
            {
                return _runType == RunType.Batch;
            }
        }

        /// <summary>
        /// Set only while a calculation-only run is active; StopCalculationOnlyRun takes it and
        /// clears it.
        /// </summary>
        private IJobBatchInternal _calculationOnlyBatch;

        /// <summary>
        /// Starts a schedule calculation without executing a batch and returns false if any run is
        /// already active. The order is reset state, mark the run, initialise the batch, tell the
        /// job processor the batch started, then raise the started event and ask the execution
        /// service to calculate.
        /// </summary>
        public bool StartCalculationOnly( IJobBatchInternal batch, TimeSpan fittingResolution, DateTime? localStartTime = null )
        {
            lock ( SyncSequenceTimingObject )
            {
                if ( IsStarted )
                {
                    var runTypeStr = ( IsBatchRun ) ? "Batch" : "Calculation";
                    logger.Warn( $"Cannot start a calculation while a {runTypeStr} is already running!" );
                    return false;
                }

                Clear( );
                _calculationOnlyBatch = batch;
                _runType = RunType.CalculationOnly;
                // A caller-supplied local start time wins; otherwise the current local time is
                // used.
                _executionStartTime = localStartTime ?? DateTime.Now;
                logger.Debug( $"Started {_runType} at {_executionStartTime}" );
                
                batch.InitializeStart();

                Processor.OnBatchStrategyBatchStarted( this, new JobBatchEventArgs( batch ) );

                EmitMessage( "Calculating ." );

                OnRunStartedOrStopped?.Invoke( this, new RunProcessorArgs( true ) );


                // Each job is cast to JobInfo to reach its JobObject; a job of another type makes
                // the enumeration throw InvalidCastException once CalculateSchedule reads it.
                var realSampleDescriptions = batch.Jobs.Select( j => ( (JobInfo)j ).JobObject );


                // Only a time-based collector receives the fitting resolution, passed as ticks
                // (one second gives 10,000,000).
                if ( Driver.Features.IsActive( ProtocolFeatures.TimeBasedCollector ) )
                {
                    ExecutionService.CalculateSchedule( Processor.ClientId.ToString( ), realSampleDescriptions, fittingResolution.Ticks );
                }
                else
                {
                    ExecutionService.CalculateSchedule( Processor.ClientId.ToString( ), realSampleDescriptions );
                }

                EmitMessage( "Calculating ..." );

                return true;
            }
        }

        /// <summary>
        /// Does nothing when no calculation-only batch is held. It clears the field before
        /// notifying, so a repeated call cannot finish the same batch twice.
        /// </summary>
        internal void StopCalculationOnlyRun( bool isAborted )
        {
            lock ( SyncSequenceTimingObject )
            {
                if ( _calculationOnlyBatch != null )
                {
                    var calcBatch = _calculationOnlyBatch;
                    _calculationOnlyBatch = null;
                    EmitMessage( $"Calculation {( ( isAborted ) ? "aborted!" : "finished" )}." );


                    // On abort every job in the batch is flagged as sequence-aborted before the
                    // batch is marked completed and reported finished.
                    if ( isAborted )
                    {
                        foreach ( var job in calcBatch )
                        {
                            ( (IJobInfoInternal)job ).SetSequenceAborted( true );
                        }
                    }

                    calcBatch.SetCompleted( );

                    Processor.OnBatchStrategyBatchFinished( this, new JobBatchEventArgs( calcBatch ) );
                }
            }
        }


        /// <summary>
        /// BatchTimingStatus.Empty is the "nothing to publish" marker that the timer tick checks.
        /// </summary>
        private BatchTimingStatus _currentSequenceTimingStatus = BatchTimingStatus.Empty;

        /// <summary>
        /// Remaining timing per active job, keyed by job or sample id.
        /// </summary>
        protected readonly Dictionary<string, JobTimingStatus> ActiveSequenceTimingJobStates =
            new Dictionary<string, JobTimingStatus>( );

        internal readonly object SyncSequenceTimingObject = new object( );



        public BatchTimingStatus CurrentSequenceTimingStatus
        {
            get
            {
                return _currentSequenceTimingStatus;
            }
            protected set
            {
                _currentSequenceTimingStatus = value;
            }
        }

        /// <summary>
        /// Returns TimeSpan.Zero for an id that has no timing entry.
        /// </summary>
        public TimeSpan GetActiveSequenceTiming( string jobId )
        {
            JobTimingStatus timing;
            if ( ActiveSequenceTimingJobStates.TryGetValue( jobId, out timing ) )
            {
                return timing.RemainingTime;
            }

            return TimeSpan.Zero;
        }

        public JobBatchTimingUpdatedEventArgs CreateSequenceTimingUpdatedEventArgs( )
        {
            return new JobBatchTimingUpdatedEventArgs( CurrentSequenceTimingStatus, ActiveSequenceTimingJobStates.Values );
        }

        public bool RemoveActiveSequenceTimingSample( string sampleId )
        {
            return ActiveSequenceTimingJobStates.Remove( sampleId );
        }


        /// <summary>
        /// Starts a batch run under the lock and returns false if a batch run is already active. A
        /// calculation-only run is stopped first, which aborts its batch.
        /// </summary>
        protected bool StartBatch( DateTime? localStartTime = null )
        {
            lock ( SyncSequenceTimingObject )
            {

                if ( IsCalculationOnlyRun )
                {
                    logger.Debug( "Stopping Calculation run" );
                    // The lock is re-entrant for the same thread, so calling Stop here while
                    // holding SyncSequenceTimingObject does not deadlock.
                    Stop( );
                }

                if ( !IsIdle )
                {
                    logger.Warn( $"{nameof( RunProcessor )} already started as {_runType} type !" );
                    return false;
                }

                Clear( );
                _runType = RunType.Batch;
                _executionStartTime = localStartTime ?? DateTime.Now;
                logger.Debug( $"Started {_runType} at {_executionStartTime}" );
                // OnStarting runs before the started event and the timer; whatever it returns is
                // handed to OnStarted only after the timer is running.
                var onStartedInfo = OnStarting( );
                OnRunStartedOrStopped?.Invoke( this, new RunProcessorArgs( true ) );

                StartBatchTimingUpdatedTimer( );

                OnStarted( onStartedInfo );
                return true;
            }
        }

        /// <summary>
        /// Stops any kind of run; for an idle processor it returns at once.
        /// </summary>
        protected void Stop( )
        {
            lock ( SyncSequenceTimingObject )
            {
                if ( IsIdle )
                {
                    return;
                }

                // The run type becomes Idle first, so a nested Stop from a subclass callback
                // returns early.
                _runType = RunType.Idle;
                logger.Debug( "Stopping" );

                // Aborts a pending calculation-only batch, if one exists, and flags its jobs.
                StopCalculationOnlyRun( true );

                StopBatchTimingUpdatedTimer( );

                OnRunStartedOrStopped?.Invoke( this, new RunProcessorArgs( false ) );

                OnStopped( );
                // Clear runs after OnStopped, so subclass code in OnStopped still sees the timing
                // dictionary and status as they were.
                Clear( );
                logger.Trace( "Stopped" );
            }
        }


        /// <summary>
        /// Null when no timer exists. While paused it still exists, with an infinite period.
        /// </summary>
        private Timer _oneSecondBatchTimingUpdatedTimer;

        public void PauseBatchTimingUpdatedTimer( )
        {
            lock ( SyncSequenceTimingObject )
            {
                var timer = _oneSecondBatchTimingUpdatedTimer;
                if ( timer == null )
                {
                    return;
                }

                // Change(Infinite, Infinite) suspends callbacks without disposing, so Resume can
                // restart the same timer.
                timer.Change( Timeout.Infinite, Timeout.Infinite );
            }
        }


        public void ResumeBatchTimingUpdatedTimer( )
        {
            lock ( SyncSequenceTimingObject )
            {
                var timer = _oneSecondBatchTimingUpdatedTimer;
                if ( timer == null )
                {
                    return;
                }

                // Due time 0 fires one tick immediately, then one every
                // BatchTimerIntervalInMilliseconds.
                timer.Change( 0, BatchTimerIntervalInMilliseconds );
            }
        }


        /// <summary>
        /// Creates the timer on first use and resumes the existing one otherwise.
        /// </summary>
        public void StartBatchTimingUpdatedTimer( )
        {
            if ( _oneSecondBatchTimingUpdatedTimer == null )
            {
                _oneSecondBatchTimingUpdatedTimer = new Timer( ( a ) =>
                {
                    lock ( SyncSequenceTimingObject )
                    {
                        // Nothing is published until a subclass sets a non-empty timing status.
                        if ( Equals( CurrentSequenceTimingStatus, BatchTimingStatus.Empty ) )
                        {
                            return;
                        }

                        Processor.FireBatchJobTimingUpdateEvent( );
                    }
                }, null, 0, BatchTimerIntervalInMilliseconds );
            }
            else
            {
                ResumeBatchTimingUpdatedTimer( );
            }
        }


        /// <summary>
        /// True whenever a timer object exists, including while it is paused.
        /// </summary>
        public bool IsBatchTimingUpdatedTimerRunning
        {
            get
            {
                if ( _oneSecondBatchTimingUpdatedTimer == null )
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Disposes and drops the timer, so the next Start creates a fresh one.
        /// </summary>
        public void StopBatchTimingUpdatedTimer( )
        {
            if ( _oneSecondBatchTimingUpdatedTimer != null )
            {
                _oneSecondBatchTimingUpdatedTimer.Dispose( );
                _oneSecondBatchTimingUpdatedTimer = null;
            }
        }
    }

    /// <summary>
    /// Event data listing the ids of samples whose data changed.
    /// </summary>
    public class RunProcessorSamplesUpdateArgs : EventArgs
    {
        private RunProcessorSamplesUpdateArgs( )
        {

        }

        internal RunProcessorSamplesUpdateArgs( string[] updatedSampleIds )
        {
            UpdatedSampleIds = updatedSampleIds;
        }

        public string[] UpdatedSampleIds { get; }


        public override string ToString( )
        {
            return $"<{nameof( RunProcessorSamplesUpdateArgs )} SampleIds:{UpdatedSampleIds}  >";
        }
    }


}
