/*
 * Wraps one immutable action block of a sample with the run-time values the scheduler reports:
 * number, state, start and duration. Update stores them and tells the owning sample to recompute
 * its totals only when start or duration changed. Equality and hashing use the block's Guid Id.
 */
using System;
using Telbezo.Palplus.Base;
using NLog;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    class RpSampleActionBlock
    {
        internal RpSample Sample { get; }

        private ImmutableActionBlockData _actionBlockData;

        internal RpSampleActionBlock( RpSample sample, ImmutableActionBlockData actionBlockData )
        {
            Sample = sample;
            if ( Sample == null )
            {
                throw new ArgumentNullException( nameof( sample ) );
            }

            UpdateImmutableActionBlockData( actionBlockData );
        }

        public Guid Id => _actionBlockData.Id;

        public ActionBlockType Type => _actionBlockData.Type;

        public RobotHead ExecutingHead => _actionBlockData.ExecutingHead;

        /// <summary>
        /// Swaps in the block's static data and throws on null; the run-time timing fields are
        /// kept.
        /// </summary>
        internal void UpdateImmutableActionBlockData( ImmutableActionBlockData actionBlockData )
        {
            _actionBlockData = actionBlockData;
            if ( _actionBlockData == null )
            {
                throw new ArgumentNullException( nameof( actionBlockData ) );
            }
        }

        public int ActionBlockId { get; private set; }
        public ActionBlockState State { get; private set; }

        private int _duration;

        /// <summary>
        /// ActionBlockId and State are always overwritten. The sample is recalculated only when the
        /// start or the duration differs from the stored value.
        /// </summary>
        public void Update( int eStartTime, int eDuration, int actionBlockId, ActionBlockState state )
        {
            ActionBlockId = actionBlockId;
            State = state;
            var hasNewDurationUpdate = false;

            if ( StartTime != eStartTime )
            {
                StartTime = eStartTime;
                hasNewDurationUpdate = true;
            }

            if ( _duration != eDuration )
            {
                _duration = eDuration;
                hasNewDurationUpdate = true;
            }

            if ( hasNewDurationUpdate )
            {
                Sample.UpdateDuration( this );
            }
        }

        public int StartTime { get; private set; }
        public int Duration => _duration;
        /// <summary>
        /// Derived, not stored: start 12 with duration 5 gives 17.
        /// </summary>
        public int EndTime => StartTime + Duration;



        public override int GetHashCode( )
        {
            return Id.GetHashCode( );
        }

        public override bool Equals( object obj )
        {
            var actionBlock = obj as RpSampleActionBlock;
            if ( actionBlock == null )
            {
                return false;
            }

            return Equals( Id, actionBlock.Id );
        }

        public override string ToString( )
        {
            return $"<ActionBlock [{State}] <{Sample.SampleId}>  {StartTime}-{EndTime} {Duration} ({Type})  [{Id}]>";
        }
    }
}
