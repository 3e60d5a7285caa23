using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// The jobs of the chart; AddRange adds many jobs with a single change notification.
    /// </summary>
    public class ObservableJobCollection : ObservableCollection<JobViewModel>
    {
        public void AddRange(IEnumerable<JobViewModel> jobs)
        {
            foreach (var job in jobs)
            {
                Items.Add(job);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
