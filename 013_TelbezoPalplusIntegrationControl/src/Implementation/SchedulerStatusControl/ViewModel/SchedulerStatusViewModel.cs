/*
 * Shows scheduler status from collector data. The view model owns an overlapping chart model and a
 * processor, and Update hands each package to that processor. The processor's Process override
 * dispatches every row by its string key and casts the row data to the type that key carries. It
 * then either sets the status or error message on the view model or calls into the chart model.
 * Once Dispose has run, the chart model is null, so each later row is logged as an error and
 * dropped, whatever its key.
 */
namespace Telbezo.Palplus.Integration.Controls.Implementation.SchedulerStatusControl.ViewModel
{
    using System;
    using System.Windows;
    using System.Windows.Threading;
    using Telbezo.Palplus.Integration.Controls.OverlappingChart;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
    using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
    using NLog;

    internal class SchedulerStatusViewModel : ViewModelBase, IDisposable
    {
        private readonly SchedulerStatusControlCollectorProcessor _schedulerStatusControlCollectorProcessor;
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private string _errorMessage;

        public SchedulerStatusViewModel(Dispatcher dispatcher)
        {
            overlappingChartViewModel = new OverlappingChartViewModel(dispatcher);
            // The processor keeps this view model and reads OverlappingStatus on each row, so it
            // sees the current chart model, including null after disposal.
            _schedulerStatusControlCollectorProcessor = new SchedulerStatusControlCollectorProcessor(this);
        }

        internal void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            // Delegates to the processor; the per-row handling is the Process(row) override in
            // SchedulerStatusControlCollectorProcessor.
            _schedulerStatusControlCollectorProcessor.Process(collectorDataPackage);
        }

        private OverlappingChartViewModel overlappingChartViewModel;
        public OverlappingChartViewModel OverlappingStatus => overlappingChartViewModel;

        private string statusMessage;

        public string StatusMessage
        {
            get { return statusMessage; }
            internal set
            {
                // Notifies only when the text changes, whereas ErrorMessage notifies on every set,
                // even with the same value.
                if (statusMessage != value)
                {
                    statusMessage = value;
                    OnPropertyChanged(nameof(StatusMessage));
                }
            }
        }
      

        public string ErrorMessage
        {
            get { return _errorMessage; }
            internal set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

       
        /// <summary>
        /// Disposes the chart model once; a second call finds null and does nothing, and
        /// OverlappingStatus returns null from then on.
        /// </summary>
        public void Dispose()
        {
            if (overlappingChartViewModel != null)
            {
                overlappingChartViewModel.Dispose();
                overlappingChartViewModel = null;
            }
            
        }
    }

    internal class SchedulerStatusControlCollectorProcessor : ControlCollectorDataProcessor
    {
        internal readonly SchedulerStatusViewModel Model;
        /// <summary>
        /// Read through the view model on each access, so it reflects disposal rather than holding
        /// its own reference.
        /// </summary>
        internal OverlappingChartViewModel OverlappingModel => Model.OverlappingStatus;



        internal SchedulerStatusControlCollectorProcessor(SchedulerStatusViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            Model = viewModel;
        }

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A null row and a disposed chart model are logged and skipped. An unknown key throws
        /// ArgumentOutOfRangeException with the key as the parameter name.
        /// </summary>
        protected override void Process(ControlDataCollectorRow row)
        {
            if (row == null)
            {
                logger.Error($"The Process Data Row is Null! This should not happen!");
                return;
            }

            if (OverlappingModel == null)
            {
                logger.Error($"The OverlappingModel is Disposed or Null!");
                return;
            }

            // The key must be a string; any other key type throws InvalidCastException here.
            var key = (string)row.Key;
            
            logger.Debug("Process Data Row [{0}]", key);

            switch (key)
            {
                case nameof(CollectorKey.SampleStateChanged):
                {
                    // Each case casts Data to the DTO type for its key, so a mismatched payload
                    // throws InvalidCastException.
                    var result = (CollectorSampleStateDto)row.Data;
                    OverlappingModel.UpdateSampleState(result);
                }
                break;
                case nameof(CollectorKey.StatusMessageChanged):
                {
                    var result = (string)row.Data;
                    Model.StatusMessage = result;
                }
                break;
                case nameof(CollectorKey.ErrorMessage):
                {
                    var result = (string)row.Data;
                    Model.ErrorMessage = result;
                }
                break;
                case nameof(CollectorKey.StartSchedule):
                {
                    logger.Debug("SchedulerStatusControlCollectorProcessor - StartSchedule ");

                    var result = (CollectorStartDto)row.Data;

                    // The start time arrives as UTC and is shown in local time; all three values
                    // are set before StartExecution is called.
                    OverlappingModel.ExecutionStartTime = result.StartTimeUtc.ToLocalTime();
                    Model.StatusMessage = result.StatusMessage;
                    OverlappingModel.IsNewScheduler = result.IsV4Scheduler;

                    OverlappingModel.StartExecution();
                }
                break;
                case nameof(CollectorKey.UpdateSchedule):
                {
                    logger.Debug("SchedulerStatusControlCollectorProcessor - UpdateSchedule ");

                    var result = (CollectorUpdateDto)row.Data;

                    OverlappingModel.UpdateSchedule(result.SampleData);
                }
                break;
                case nameof(CollectorKey.ActionBlockUpdateV4):
                {
                    logger.Trace("SchedulerStatusControlCollectorProcessor - OnActionBlockUpdate");

                    var result = (CollectorActionBlockUpdateDto)row.Data;

                    OverlappingModel.UpdateScheduleActionBlockV4(result);
                }
                break;
                case nameof(CollectorKey.FinishedSchedule):
                {
                    logger.Debug("SchedulerStatusControlCollectorProcessor - FinishedSchedule");

                    // Any error message left from the run is cleared before the chart finishes the
                    // schedule.
                    Model.ErrorMessage = null;
                    OverlappingModel.FinishedSchedule();
                }
                break;
                default:
                    throw new ArgumentOutOfRangeException(key);
            }
        }
    }
}
