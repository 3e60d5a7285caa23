// Stands in for the instrument scheduler's schedule calculation (the firmware's forecast, which
// cannot be had): the schedule the stand-in's own scheduler (021's OfflineSchedulerService on the
// simulation) runs. That scheduler runs the samples of a batch one after the other on the robot and
// gives each an even share of the simulated script time; nothing in the project turns a script into
// action blocks, so each sample is one robot action block of that share. The project's timing model
// (019's JobList) places the jobs and gives their start times, in seconds from the batch start.
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.SampleLibrary.TimingInformation;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Soap = Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice;

namespace InstrumentHost
{
    internal static class ScheduleForecast
    {
        /// <summary>
        /// The schedule of the samples, in the order given, when the batch takes the given script
        /// time.
        /// </summary>
        internal static Soap.TimingInformationDataType Calculate(IList<string> sampleIds, TimeSpan scriptExecutionTime)
        {
            var robot = new Resource(ResourceType.Robot.ToString(), ResourceType.Robot);
            var samples = new List<Soap.SampleTimingInformationDataType>();
            var actionBlocks = new List<Soap.ActionBlockTimingInformationDataType>();
            using (var jobs = new JobList())
            {
                foreach (var sampleId in sampleIds)
                {
                    // The contract counts whole seconds; a share that ends within a second takes it.
                    var duration = (int)Math.Ceiling(scriptExecutionTime.TotalSeconds / sampleIds.Count);
                    var job = new Job(new[] { new ActionBlock(ActionBlockType.SampleProcessing.ToString(), 0, duration, robot) });
                    jobs.AddOverlapped(job);

                    var references = new List<Soap.ActionBlockReferenceDataType>();
                    foreach (var actionBlock in job.ActionBlocks)
                    {
                        var timing = new Soap.ActionBlockTimingInformationDataType
                        {
                            id = actionBlocks.Count + 1,
                            type = actionBlock.Name,
                            assignedResourceType = actionBlock.AssignedResource.ResourceType.ToString(),
                            assignedResourceName = actionBlock.AssignedResource.Name,
                            startTime = actionBlock.StartTime,
                            duration = actionBlock.Duration,
                            state = (int)ActionBlockState.Pending
                        };
                        actionBlocks.Add(timing);
                        references.Add(new Soap.ActionBlockReferenceDataType { id = references.Count + 1, referenceId = timing.id });
                    }
                    samples.Add(new Soap.SampleTimingInformationDataType
                    {
                        sampleId = sampleId,
                        startTime = job.StartTime,
                        ActionBlockRefs = references.ToArray()
                    });
                }
            }
            return new Soap.TimingInformationDataType
            {
                SampleTimings = new Soap.TimingInformationDataTypeSampleTimings
                {
                    SampleTimingInformation = samples.ToArray(),
                    ActionBlocks = actionBlocks.ToArray()
                },
                AllocatedResources = new[] { new Soap.ResourceDataType { id = robot.Name, type = robot.ResourceType.ToString(), positionCount = 1 } }
            };
        }

        /// <summary>
        /// The part of the schedule for the given samples (all samples for none given), with the
        /// action blocks they refer to; the resources only when asked for.
        /// </summary>
        internal static Soap.TimingInformationDataType Select(Soap.TimingInformationDataType schedule, string[] sampleIds, bool includeResources)
        {
            var samples = schedule.SampleTimings.SampleTimingInformation
                .Where(sample => sampleIds == null || sampleIds.Contains(sample.sampleId)).ToArray();
            var referenced = samples.SelectMany(sample => sample.ActionBlockRefs).Select(reference => reference.referenceId).ToList();
            return new Soap.TimingInformationDataType
            {
                SampleTimings = new Soap.TimingInformationDataTypeSampleTimings
                {
                    SampleTimingInformation = samples,
                    ActionBlocks = schedule.SampleTimings.ActionBlocks.Where(block => referenced.Contains(block.id)).ToArray()
                },
                AllocatedResources = includeResources ? schedule.AllocatedResources : null
            };
        }
    }
}
