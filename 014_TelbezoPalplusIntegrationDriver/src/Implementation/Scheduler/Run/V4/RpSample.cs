/*
 * Holds one sample of a batch and the action blocks that make it up, and derives the sample's
 * start, end and gap totals from the blocks' timing. When a block's timing changes it calls
 * UpdateDuration on the sample, which recomputes the totals and calls the batch only if a total
 * changed. Update swaps in new immutable sample data and reuses existing blocks by Id, so their
 * timing survives. Equality and hashing use only SampleId.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    class RpSample
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced as a whole by Update; Mode and SampleId always read the latest data.
        /// </summary>
        private ImmutableSampleData _sampleData;

        public RpSampleBatch Batch { get; }

        public IEnumerable<RpSampleActionBlock> ActionBlocks => _blocks;


        private readonly List<RpSampleActionBlock> _blocks = new List<RpSampleActionBlock>();

        public RpSample( RpSampleBatch batch, ImmutableSampleData sampleData )
        {
            if ( batch == null )
            {
                throw new ArgumentNullException( nameof( batch ) );
            }

            if ( sampleData == null )
            {
                throw new ArgumentNullException( nameof( sampleData ) );
            }

            Batch = batch;
            _sampleData = sampleData;
            foreach ( var actionBlock in sampleData.ActionBlocks )
            {
                _blocks.Add( new RpSampleActionBlock( this, actionBlock ) );
            }
        }

        public SampleExecutionMode Mode => _sampleData.Mode;

        /// <summary>
        /// Rebuilds the block list in the order of the new data. A block whose Id already exists is
        /// kept, with its timing, and given the new data; an unknown Id gets a new block; a block
        /// missing from the new data is dropped.
        /// </summary>
        internal void Update(ImmutableSampleData sampleData)
        {
            if ( sampleData == null )
            {
                throw new ArgumentNullException( nameof( sampleData ) );
            }

            _sampleData = sampleData;

            var updatedBlocks = new List<RpSampleActionBlock>();

            foreach ( var adData in sampleData.ActionBlocks )
            {
                var block = _blocks.FirstOrDefault( b => b.Id == adData.Id );
                if ( block != null )
                {
                    block.UpdateImmutableActionBlockData( adData );
                    updatedBlocks.Add( block );
                }
                else
                {
                    //New block
                    var newBlock = new RpSampleActionBlock( this, adData );
                    updatedBlocks.Add( newBlock );
                }
            }

            _blocks.Clear( );
            _blocks.AddRange( updatedBlocks );
        }

        public string SampleId => _sampleData.SampleId;
        public PalPlusSampleState JobState { get; set; }



        public int StartTime { get; private set; }
        public int EndTime { get; private set; }

        public int JitterGapsOverallTime { get; private set; }
        /// <summary>
        /// Integer percentage of the span spent in gaps: jitter 2 over span 0–17 gives 200 / 17 =
        /// 11. It returns 0 when EndTime is 0 or equals StartTime, which avoids division by zero.
        /// </summary>
        public int JitterGapsOverallPercent
        {
            get
            {
                if ( EndTime == 0 || EndTime == StartTime )
                {
                    return 0;
                }

                return ( 100 * JitterGapsOverallTime ) / ( EndTime - StartTime );
            }
        }

        /// <summary>
        /// Recomputes the totals from all blocks except ConfigCheck ones and returns whether any
        /// total changed. Example: A at 0 for 10 (end 10) and B at 12 for 5 (end 17) give start 0,
        /// end 17 and jitter 2; B starting at 8 overlaps by 2, which also adds 2.
        /// </summary>
        private bool UpdateDuration( )
        {
            var oldEndTime = EndTime;
            var oldStartTime = StartTime;
            var oldJitter = JitterGapsOverallTime;

            var minStartOffsetTicks = Int32.MaxValue;
            var maxEndOffsetTicks = 0;
            var jitternessTicks = 0;
            var cleanBlocks = _blocks.Where( b => b.Type != ActionBlockType.ConfigCheck ).ToList( );
            var tmpIndex = 0;
            foreach ( var block in cleanBlocks )
            {
                tmpIndex++;
                if ( block.StartTime < minStartOffsetTicks )
                {
                    minStartOffsetTicks = block.StartTime;
                }

                if ( block.EndTime > maxEndOffsetTicks )
                {
                    maxEndOffsetTicks = block.EndTime;
                }

                // A gap is counted only between neighbours in list order when both have a positive
                // duration and the next one has a positive end.
                if ( block.Duration > 0 && tmpIndex < cleanBlocks.Count )
                {
                    var nextBlock = cleanBlocks[tmpIndex];
                    if ( nextBlock.Duration > 0 && nextBlock.EndTime > 0 )
                    {
                        var jitterness = nextBlock.StartTime - block.EndTime;
                        if ( jitterness != 0 )
                        {
                            jitternessTicks += Math.Abs( jitterness );
                        }
                    }
                }
            }

            var hasChanged = false;
            // The MaxValue check keeps StartTime unchanged when no block qualified; EndTime and
            // jitter then fall to 0.
            if ( minStartOffsetTicks != StartTime && minStartOffsetTicks != Int32.MaxValue )
            {
                StartTime = minStartOffsetTicks;
                hasChanged = true;
            }

            if ( maxEndOffsetTicks != EndTime )
            {
                EndTime = maxEndOffsetTicks;
                hasChanged = true;
            }

            if ( jitternessTicks != JitterGapsOverallTime )
            {
                JitterGapsOverallTime = jitternessTicks;
                hasChanged = true;
            }

            return hasChanged;
        }

        /// <summary>
        /// Propagates to the batch only when the sample's own totals changed, so updates that
        /// change nothing stop here.
        /// </summary>
        internal void UpdateDuration( RpSampleActionBlock actionBlock )
        {
            if ( UpdateDuration( ) )
            {
                Batch.UpdateDuration( actionBlock );
            }
        }


        public override int GetHashCode( )
        {
            return SampleId.GetHashCode( );
        }

        public override bool Equals( object obj )
        {
            var sample = obj as RpSample;
            if ( sample == null )
            {
                return false;
            }

            return Equals( SampleId, sample.SampleId );
        }

        public override string ToString( )
        {
            return $"<{nameof(JobProcessor)}Sample <{SampleId}> {StartTime}-{EndTime} State:{JobState} Jitter:{JitterGapsOverallTime}s , {JitterGapsOverallPercent}%  >";
        }
    }
}
