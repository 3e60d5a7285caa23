/*
 * Checks how JobList places, reorders and removes jobs built from three action blocks. CreateJob
 * gives every job the same robot resource and a separate incubator position, so only the Prepare
 * and Inject blocks can collide. AddSubsequent chains jobs end to end, while AddOverlapped and
 * Overlap move later jobs into earlier incubations. ActionBlocks is expected in start-time order
 * across all jobs.
 */
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.SampleLibrary.TimingInformation;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Xunit;

namespace Telbezo.Palplus.SampleLibrary.Tests
{
    public class JobListTests
    {
        /// <summary>
        /// A single robot is shared by every job from CreateJob, so the jobs' Prepare and Inject
        /// blocks compete for it.
        /// </summary>
        private readonly Resource robot = new Resource("Robot", ResourceType.Robot);

        // A sample: robot prepares (0..10), incubates on its own position (10..40), robot injects (40..50).
        private Job CreateJob(string incubatorPosition)
        {
            // The incubator name comes from the caller, so two jobs given different names never
            // share the incubation resource.
            return new Job(new[]
            {
                new ActionBlock("Prepare", 0, 10, robot),
                new ActionBlock("Incubate", 10, 30, new Resource(incubatorPosition, ResourceType.OverlappingResource)),
                new ActionBlock("Inject", 40, 10, robot),
            });
        }

        [Fact]
        public void AddOverlapped_PlacesSecondJobsPreparationIntoTheFirstJobsIncubation()
        {
            var jobs = new JobList();
            var first = CreateJob("Incubator1");
            var second = CreateJob("Incubator2");

            // Second at 10: Prepare 10..20 falls inside the first Incubate (10..40), and its
            // Inject at 50..60 follows the first Inject at 40..50 on the robot.
            jobs.AddOverlapped(first);
            jobs.AddOverlapped(second);

            Assert.Equal(0, first.StartTime);
            Assert.Equal(10, second.StartTime);
            Assert.True(JobList.AreNested(first, second));
            Assert.False(JobList.AreSequential(first, second));
            // Blocks are sorted by start time, and at the tie at 10 the first job's Incubate comes
            // before the second job's Prepare.
            Assert.Equal(new[] { "Prepare", "Incubate", "Prepare", "Incubate", "Inject", "Inject" },
                         jobs.ActionBlocks.Select(ab => ab.Name));
        }

        [Fact]
        public void Overlap_ActionBlocksFollowTheNewStartTimes()
        {
            var jobs = new JobList();
            // AddSubsequent starts the second job after the first ends at 50, so the blocks stay
            // grouped job by job.
            jobs.AddSubsequent(CreateJob("Incubator1"));
            jobs.AddSubsequent(CreateJob("Incubator2"));
            Assert.Equal(new[] { "Prepare", "Incubate", "Inject", "Prepare", "Incubate", "Inject" },
                         jobs.ActionBlocks.Select(ab => ab.Name));

            // The second job now starts at 10, inside the first job's incubation.
            jobs.Overlap();

            // After Overlap the order matches the one AddOverlapped produced in the first test.
            Assert.Equal(new[] { "Prepare", "Incubate", "Prepare", "Incubate", "Inject", "Inject" },
                         jobs.ActionBlocks.Select(ab => ab.Name));
        }

        [Fact]
        public void AddOverlapped_RefusesAJobWhoseBlocksCollideOnAResource()
        {
            var jobs = new JobList();
            jobs.AddOverlapped(CreateJob("Incubator1"));
            var colliding = CreateJob("Incubator2");

            // Placed at the end of the first job's incubation, its preparation meets the first
            // job's injection on the robot.
            var incubation = jobs.GetLast().ActionBlocks.ElementAt(1);
            // The refused add must leave the list unchanged, so Count stays at 1.
            Assert.Throws<PalSchedulerException>(() => jobs.AddOverlapped(colliding, incubation));
            Assert.Equal(1, jobs.Count);
        }

        [Fact]
        public void RemoveRange_DropsTheRemovedJobsBlocksAndRaisesTheChange()
        {
            var jobs = new JobList();
            jobs.AddSubsequent(CreateJob("Incubator1"));
            var second = CreateJob("Incubator2");
            jobs.AddSubsequent(second);
            var changes = 0;
            jobs.JobListChanged += (sender, args) => changes++;

            // Removing one job raises JobListChanged once, and only the second job's three blocks
            // remain.
            jobs.RemoveRange(0, 1);

            Assert.Equal(1, changes);
            Assert.Equal(3, jobs.ActionBlocks.Count());
            Assert.All(jobs.ActionBlocks, ab => Assert.Same(second, ab.AssociatedJob));
        }
    }
}
