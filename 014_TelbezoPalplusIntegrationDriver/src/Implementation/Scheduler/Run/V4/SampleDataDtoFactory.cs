/*
 * Converts the V4 run-time objects into collector transfer objects. A batch becomes an array with
 * one DTO per sample; each sample DTO lists its action blocks in the sample's current order.
 * Values are copied at call time.
 */
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    internal static class SampleDataDtoFactory
    {
        internal static SampleDataDto[] ToSampleDataBatchDto( RpSampleBatch batch )
        {
            List<SampleDataDto> list = new List<SampleDataDto>( );
            foreach ( RpSample sample in batch.Samples )
            {
                SampleDataDto dto = ToSampleDataDto( sample );
                list.Add( dto );
            }
            return list.ToArray( );
        }

        internal static SampleDataDto ToSampleDataDto( RpSample sample )
        {
            SampleDataDto dto = new SampleDataDto( )
            {
                SampleId = sample.SampleId,
                State = sample.JobState,
                Mode = sample.Mode,
                ActionBlocks = new List<ActionBlockDataDto>( )
            };

            foreach ( RpSampleActionBlock actionBlock in sample.ActionBlocks )
            {
                ActionBlockDataDto actionBlockDto = ToActionBlockDataDto( actionBlock );
                dto.ActionBlocks.Add( actionBlockDto );
            }
            return dto;
        }

        internal static ActionBlockDataDto ToActionBlockDataDto( RpSampleActionBlock actionBlock )
        {
            // ActionBlockNumber takes the numeric ActionBlockId reported by the scheduler, while
            // Id is the block's Guid.
            ActionBlockDataDto dto = new ActionBlockDataDto( )
            {
                Id = actionBlock.Id,
                ActionBlockNumber = actionBlock.ActionBlockId,
                State = actionBlock.State,
                Type = actionBlock.Type,
                StartTime = actionBlock.StartTime,
                Duration = actionBlock.Duration,
                ExecutingHead = actionBlock.ExecutingHead
            };

            return dto;
        }

        /// <summary>
        /// Wraps the block DTO with the event and the UTC timestamp carried by the update args.
        /// </summary>
        internal static CollectorActionBlockUpdateDto ToActionBlockCollectorInfoDto( RunProcessorActionBlockUpdateArgs updateArgs )
        {
            CollectorActionBlockUpdateDto dto = new CollectorActionBlockUpdateDto( )
            {
                ActionBlock = ToActionBlockDataDto( updateArgs.ActionBlock ),
                Event = updateArgs.Event,
                TimeStampUtc = updateArgs.TimeStampUtc,
            };

            return dto;
        }
    }
}
