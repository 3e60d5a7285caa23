/*
 * Shows tray status from collected data: Update hands each data package to a processor built
 * around this view model, and vial status updates arrive through the UpdateVialStatus overloads.
 * Both public overloads resolve a position through the base class GetPosition, either from a
 * position string or from container name, slot index and index, and return quietly when nothing is
 * found. The private overload then sets the vial state, copies the batch ID and, when
 * UseVialHistory is set, appends the entry to the position's history.
 */
using System;
using Telbezo.Palplus.Integration.Controls.Implementation.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    public class TrayStatusViewModel : TrayViewModelBase
    {
        private readonly TrayStatusControlCollectedDataProcessor _trayStatusControlDataProcessor;
        private bool _hideStatusMessage;
        private string _batchId;
        private string _statusMessage;

        public TrayStatusViewModel()
            : base()
        {
            _batchId = string.Empty;
            // Update passes every package to this processor, which is given this view model to
            // work on.
            _trayStatusControlDataProcessor = new TrayStatusControlCollectedDataProcessor(this);
        }

        public string BatchId
        {
            get
            {
                return _batchId;
            }
            internal set
            {
                // Notification fires only when the value differs, using ordinal string equality.
                if (_batchId != value)
                {
                    _batchId = value;
                    OnPropertyChanged(() => BatchId);
                }
            }
        }

        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }
            internal set
            {
                if (_statusMessage != value)
                {
                    _statusMessage = value;
                    OnPropertyChanged(() => StatusMessage);
                }
            }
        }

        public void UpdateVialStatus(string samplePosition, SamplePositionHistory historyEntry)
        {
            var position = GetPosition(samplePosition);
            if (position == null)
            {
                return;
            }
            UpdateVialStatus(position, historyEntry);
        }

        public void UpdateVialStatus(Driver.ISamplePosition samplePosition, SamplePositionHistory historyEntry)
        {
            var position = GetPosition(samplePosition.ContainerName, samplePosition.SlotIndex, samplePosition.Index);
            if (position == null)
            {
                return;
            }
            UpdateVialStatus(position, historyEntry);
        }

        private void UpdateVialStatus(Position position, SamplePositionHistory historyEntry)
        {
            // The public overloads already drop null positions, so this check only matters for a
            // new caller.
            if (position == null)
            {
                throw new ArgumentNullException("position");
            }
            position.VialState = historyEntry.State;
            // Each entry overwrites BatchId, so it shows the batch of the most recently applied
            // entry.
            BatchId = historyEntry.BatchID;
            // UseVialHistory is a plain property without change notification, so switching it
            // affects only entries applied afterwards.
            if (UseVialHistory)
            {
                position.AddHistory(historyEntry);
            }
        }

        public bool HideStatusMessage
        {
            get { return _hideStatusMessage; }
            set
            {
                // Unlike the other setters, this raises a notification on every assignment, even
                // when the value is unchanged.
                _hideStatusMessage = value;
                OnPropertyChanged("HideStatusMessage");
            }
        }

        public bool UseVialHistory { get; set; }
        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            _trayStatusControlDataProcessor.Process(collectorDataPackage);
        }
    }
}
