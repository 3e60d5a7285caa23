/*
 * Extends the scheduler collector for V3 runs by also listening to the job processor's JobUpdated
 * event. Each job update is reported as a "SampleStateChanged" entry, with the job ID used as the
 * sample ID. The extra subscription rides on the base register/unregister pair, so it follows
 * Activate and Deactivate.
 */
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors.Scheduler
{
    class SchedulerStatusControlCollectorV3 : SchedulerStatusControlCollector
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Hides the base property with a cast, which throws when the run processor is not a
        /// RunProcessorV3.
        /// </summary>
        protected RunProcessorV3 RunProcessor => (RunProcessorV3)base.RunProcessor;

        internal SchedulerStatusControlCollectorV3(IPalPlusDriverInternal driver) :
            base(driver)
        {
        }

        #region Register Events

        protected override void RegisterSchedulerEvents()
        {
            base.RegisterSchedulerEvents();
            if (JobProcessor != null)
            {
                JobProcessor.JobUpdated += JobProcessorOnJobUpdated;
            }

            logger.Debug($"{nameof(SchedulerStatusControlCollectorV3)} - Events Registered");
        }

        protected override void UnRegisterSchedulerEvents()
        {
            base.UnRegisterSchedulerEvents();
            if (JobProcessor != null)
            {
                JobProcessor.JobUpdated -= JobProcessorOnJobUpdated;
            }

            logger.Debug($"{nameof(SchedulerStatusControlCollectorV3)} - Events Unregistered");
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// There is no IsStarted check, so job state changes are added even when no run is being
        /// collected. Holding the lock orders this entry against start, finish and batch entries.
        /// </summary>
        private void JobProcessorOnJobUpdated(object sender, JobEventArgs e)
        {
            lock (SampleDataRetrieveLock)
            {
                IJobInfo jobInfo = e.JobInfo;
                CollectorSampleStateDto sampleUpdated = new CollectorSampleStateDto()
                {
                    SampleId = jobInfo.JobId,
                    State = jobInfo.JobState
                };

                logger.Trace($"OnSampleStateUpdated {sampleUpdated.SampleId} {sampleUpdated.State}");
                Add("SampleStateChanged", sampleUpdated);
            }
        }

        #endregion
    }
}
