/*
 * Extends the scheduler collector for V4 runs. Activation requires the V41SchedulerForecast
 * protocol feature, and the collector also forwards action-block updates and per-sample state
 * changes from the RunProcessorV4. Action-block updates go through SampleDataDtoFactory and are
 * sent only while the collector is started. Sample state changes are sent whenever their event
 * fires.
 */
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors.Scheduler
{
    class SchedulerStatusControlCollectorV4 : SchedulerStatusControlCollector
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Hides the base property with a cast, which throws when the run processor is not a
        /// RunProcessorV4. The register and unregister overrides reach the V4-only events through
        /// it.
        /// </summary>
        protected RunProcessorV4 RunProcessor => (RunProcessorV4)base.RunProcessor;

        internal SchedulerStatusControlCollectorV4(IPalPlusDriverInternal driver) :
            base(driver)
        {

        }

        #region Register Events

        protected override void RegisterSchedulerEvents()
        {
            base.RegisterSchedulerEvents();
            if (RunProcessor != null)
            {
                RunProcessor.OnSampleActionBlockUpdate += OnSampleActionBlockUpdate;
                RunProcessor.OnSampleStateUpdated += OnSampleStateUpdated;
            }
            logger.Debug($"{nameof(SchedulerStatusControlCollectorV4)} - Events Registered");
        }

        protected override void UnRegisterSchedulerEvents()
        {
            base.UnRegisterSchedulerEvents();
            if (RunProcessor != null)
            {
                RunProcessor.OnSampleActionBlockUpdate -= OnSampleActionBlockUpdate;
                RunProcessor.OnSampleStateUpdated -= OnSampleStateUpdated;
            }
            logger.Debug($"{nameof(SchedulerStatusControlCollectorV4)} - Events Unregistered");
        }

        #endregion

        /// <summary>
        /// The feature check runs before the base checks and before any handler is attached, so a
        /// missing feature leaves nothing subscribed.
        /// </summary>
        public override void Activate()
        { 
            if (!this.Driver.Features.IsActive(ProtocolFeatures.V41SchedulerForecast))
            {
                throw new DriverException($"Must be connected to a Robot with SchedulerForecast feature. FW > 4.0");
            }
            base.Activate();
        }

        #region Event Handlers

        /// <summary>
        /// Read without taking SampleDataRetrieveLock, so an update racing with Stop can still be
        /// added.
        /// </summary>
        private void OnSampleActionBlockUpdate(object sender, RunProcessorActionBlockUpdateArgs e)
        {
            if (!IsStarted)
            {
                logger.Trace($"Not Started! Cannot handle event {nameof(OnSampleActionBlockUpdate)}");
                return;
            }
            var info = SampleDataDtoFactory.ToActionBlockCollectorInfoDto(e);
            Add("ActionBlockUpdateV4", info);
        }

        /// <summary>
        /// Unlike the V3 handler, this one takes neither SampleDataRetrieveLock nor an IsStarted
        /// check, so a state change can be reported outside a started run.
        /// </summary>
        private void OnSampleStateUpdated(object sender, RunProcessorSampleStateUpdatedArgs e)
        {
            CollectorSampleStateDto sampleUpdated = new CollectorSampleStateDto()
            {
                SampleId = e.SampleId,
                State = e.JobState
            };

            logger.Trace($"OnSampleStateUpdated {sampleUpdated.SampleId} {sampleUpdated.State}");
            Add("SampleStateChanged", sampleUpdated);
        }

        #endregion
    }
}
