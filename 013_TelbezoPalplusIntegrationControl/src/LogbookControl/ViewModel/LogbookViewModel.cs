/*
 * Holds logbook entries for a grid and serves them filtered. Each read of the LogbookEntries
 * getter builds a new collection from the filter text, column, date range and type, and only
 * returns the stored collection itself when no filter is active. Entries are loaded from the
 * control configuration or added one at a time, and Update hands collector packages to the logbook
 * processor. The Filter overloads and ClearFilter change filter state and then raise change on
 * LogbookEntries, so the view reads it again. GetValuesAsStream exports the filtered entries as
 * delimited text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Telbezo.Palplus.Integration.Controls.Implementation.LogbookControl;
using Telbezo.Palplus.Integration.Controls.Interaction;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.LogbookControl.ViewModel
{
	public class LogbookViewModel : ControlViewModelBase<LogbookConfiguration>
	{
		private readonly LogbookControlCollectorProcessor _logbookProcessor;
		private List<LogbookEntry> _selectedItems;

		private Brush _alternationBrushEven;
		private Brush _alternationBrushOdd;
		private Brush _searchTextHighlightBrush;
		private Brush _selectedSearchTextHighlightBrush;
		private string _startDate;
		private string _endDate;
		private string _dateHeader;
		private string _typeHeader;
		private string _messageHeader;
		private string _searchText;


		public RelayCommand SearchCommand { get; private set; }
		public RelayCommand CommandMarkedAsDeleted { get; private set; }
		public RelayCommand CommandUndoMarkedAsDeleted { get; private set; }

		/// <summary>
		/// The full, unfiltered entry set; every filter runs against it.
		/// </summary>
		private ObservableCollection<LogbookEntry> _logbookEntries = new ObservableCollection<LogbookEntry>();
		private string _filterText = string.Empty;
		private string _filterColumn = string.Empty;
		/// <summary>
		/// All means no type filter.
		/// </summary>
		private TypeEnum _filterType = TypeEnum.All;

		public LogbookViewModel()
		{
			DateHeader = ControlsResources.Logbook_Column_Date;
			TypeHeader = ControlsResources.Logbook_Column_Type;
			MessageHeader = ControlsResources.Logbook_Column_Message;
			SearchCommand = new RelayCommand((s) => SearchCommandExecute(s));
			CommandMarkedAsDeleted = new RelayCommand(MarkedSelectedItemsAsDeletedExecute);
			CommandUndoMarkedAsDeleted = new RelayCommand(UndoMarkedSelectedItemsAsDeletedExecute);
			_logbookProcessor = new LogbookControlCollectorProcessor(this);
		}

		private void UndoMarkedSelectedItemsAsDeletedExecute(object selectedItems)
		{
			if (selectedItems != null)
			{
				// The parameter must be an IList of LogbookEntry. Each item is matched by EntryId
				// against the stored entries, and ids that are not found are skipped.
				foreach (LogbookEntry selectedItem in ((System.Collections.IList)selectedItems).Cast<LogbookEntry>())
				{
					LogbookEntry logEntry = _logbookEntries.FirstOrDefault(x => x.EntryId.Equals(selectedItem.EntryId));
					if (logEntry != null)
						logEntry.ToDelete = false;
				}
			}
			// Raised even if nothing matched, so the grid re-reads the filtered view.
			OnPropertyChanged("LogbookEntries");
		}

		private void MarkedSelectedItemsAsDeletedExecute(object selectedItems)
		{
			if (selectedItems != null)
			{
				foreach (LogbookEntry selectedItem in ((System.Collections.IList)selectedItems).Cast<LogbookEntry>())
				{
					// Same lookup as the undo command, but it sets ToDelete to true.
					LogbookEntry logEntry = _logbookEntries.FirstOrDefault(x => x.EntryId.Equals(selectedItem.EntryId));
					if (logEntry != null)
						logEntry.ToDelete = true;
				}
			}

			OnPropertyChanged("LogbookEntries");
		}
    

		internal protected override void LoadModelFromControlConfiguration()
		{
			// Each configuration load replaces all entries, including ones added through
			// AddLogbookEntry.
			_logbookEntries.Clear();

			if (ControlConfiguration.IsLogbookAvailableInFirmware)
			{
				//model is generated with driver logbook items
				foreach (var logBookDataItem in ControlConfiguration.LogbookEntries.ToList())
				{
					_logbookEntries.Add(new LogbookEntry(logBookDataItem.Id, logBookDataItem.Message, logBookDataItem.MessageType, logBookDataItem.TimeStampUtc));
				}
			}
			else
			{
				// Without firmware logbook support, a single placeholder entry with an empty id
				// carries the not-supported text.
				var entry = new LogbookEntry(default(Guid), ControlsResources.LogBook_NotSupported, 1, DateTime.Now);
				_logbookEntries.Add(entry);
			}
			OnPropertyChanged("LogbookEntries");
		}

		/// <summary>
		/// Changes no state; it only makes bound views read LogbookEntries again.
		/// </summary>
		private void SearchCommandExecute(object obj)
		{
			OnPropertyChanged("LogbookEntries");
		}



		public string FilterText
		{
			get { return _filterText; }
			set { _filterText = value; OnPropertyChanged("FilterText"); }
		}

		public string StartDate
		{
			get { return _startDate; }
			set { _startDate = value; OnPropertyChanged("StartDate"); }
		}

		public string EndDate
		{
			get { return _endDate; }
			set { _endDate = value; OnPropertyChanged("EndDate"); }
		}

		public string SearchText
		{
			get { return _searchText; }
			set { _searchText = value; OnPropertyChanged("SearchText"); }
		}


		/// <summary>
		/// Clears the flag on every entry and then sets it on the first entry equal to the given
		/// one, so at most one entry is marked.
		/// </summary>
		public void SetCurrentSearchPosition(LogbookEntry entry)
		{
			foreach (var d in _logbookEntries)
			{
				d.IsCurrentSearchPosition = false;
			}
			var foundItem = _logbookEntries.FirstOrDefault(x => x.Equals(entry));

			if (foundItem != null)
				foundItem.IsCurrentSearchPosition = true;
			OnPropertyChanged("LogbookEntries");
		}


		public List<LogbookEntry> SelectedItems
		{
			get { return _selectedItems; }
			set { _selectedItems = value; OnPropertyChanged("SelectedItems"); }
		}


		public ObservableCollection<LogbookEntry> LogbookEntries
		{
			get
			{

				// This branch runs when there is filter text or a date but no column. Text matches
				// case-insensitively in the message, the type or the date string; for example,
				// "Pump" matches "pump stopped". Empty text matches every entry, so a date alone
				// filters only by date.
				if (!string.IsNullOrEmpty(_filterText) || !string.IsNullOrEmpty(_startDate) || !string.IsNullOrEmpty(_endDate))
				{
					if (string.IsNullOrEmpty(_filterColumn))
					{
						var filteredEntries = _logbookEntries.Where(x =>
							x.Message.ToLower().Contains(_filterText.ToLower()) ||
							x.Type.ToString().ToLower().Contains(_filterText.ToLower()) ||
							x.DateTimeString.ToString().ToLower().Contains(_filterText.ToLower()));

						//Filter start date
						if (!string.IsNullOrEmpty(_startDate))
						{
							// DateTime.Parse uses the current culture and throws FormatException
							// on text it cannot read.
							var startDateTime = DateTime.Parse(_startDate);
							// Both bounds are exclusive, so an entry stamped exactly at the start
							// or end is left out.
							filteredEntries = filteredEntries.Where(x => x.DateTime > startDateTime);
						}
						//Filter end date
						if (!string.IsNullOrEmpty(_endDate))
						{
							var endDateTime = DateTime.Parse(_endDate);
							filteredEntries = filteredEntries.Where(x => x.DateTime < endDateTime);

						}
						if (_filterType != TypeEnum.All)
						{
							filteredEntries = filteredEntries.Where(x => x.Type == _filterType);
						}

						return new ObservableCollection<LogbookEntry>(filteredEntries);
					}
				}
				// With a column set, only the type text is searched, whatever the column name, and
				// the dates are ignored.
				if (!string.IsNullOrEmpty(_filterColumn) && !string.IsNullOrEmpty(_filterText))
				{
					var filteredEntries = _logbookEntries.Where(x =>
							x.Type.ToString().ToLower().Contains(_filterText.ToLower()));
					if (_filterType != TypeEnum.All)
					{
						filteredEntries = filteredEntries.Where(x => x.Type == _filterType);
					}
					return new ObservableCollection<LogbookEntry>(filteredEntries);
				}
				if (_filterType != TypeEnum.All)
				{
					return new ObservableCollection<LogbookEntry>(_logbookEntries.Where(x => x.Type == _filterType));
				}
				// With no filter the stored collection is returned, so entries added later show up
				// at once; filtered results are separate snapshot collections.
				return _logbookEntries;
			}
			set
			{
				// Replaces the stored set; later filters run against the new collection.
				_logbookEntries = value;
				OnPropertyChanged("LogbookEntries");
			}
		}

		public Brush AlternationBrushEven
		{
			get { return _alternationBrushEven; }
			set
			{
				if (Equals(value, _alternationBrushEven)) return;
				_alternationBrushEven = value;
				OnPropertyChanged("AlternationBrushEven");
			}
		}
		public Brush AlternationBrushOdd
		{
			get { return _alternationBrushOdd; }
			set
			{
				if (Equals(value, _alternationBrushOdd)) return;
				_alternationBrushOdd = value;
				OnPropertyChanged("AlternationBrushOdd");
			}
		}

		public Brush SearchTextHighlightBrush
		{
			get { return _searchTextHighlightBrush; }
			set
			{
				if (Equals(value, _searchTextHighlightBrush)) return;
				_searchTextHighlightBrush = value;
				OnPropertyChanged("SearchTextHighlightBrush");
			}
		}
		public Brush SelectedSearchTextHighlightBrush
		{
			get { return _selectedSearchTextHighlightBrush; }
			set
			{
				if (Equals(value, _selectedSearchTextHighlightBrush)) return;
				_selectedSearchTextHighlightBrush = value;
				OnPropertyChanged("SelectedSearchTextHighlightBrush");
			}
		}


		public void AddLogbookEntry(LogbookEntry logbookEntry)
		{
			// The add is marshalled onto the application's dispatcher thread. Invoke blocks until
			// it is done, so the notification below follows the add.
			Application.Current.Dispatcher.Invoke(new Action(() => _logbookEntries.Add(logbookEntry)));
			OnPropertyChanged("LogbookEntries");
		}


		public void Update(ControlCollectorDataPackage collectorDataPackage)
		{
			_logbookProcessor.Process(collectorDataPackage);
		}


		/// <summary>
		/// Writes a header line and then one line per entry of the current filtered view. An
		/// unlisted separator value leaves fields joined with no separator.
		/// </summary>
		public System.IO.Stream GetValuesAsStream(SeparatorEnum separatorEnum)
		{
			var separator = string.Empty;
			switch (separatorEnum)
			{
				case SeparatorEnum.Tab:
					separator = "\t";
					break;
				case SeparatorEnum.Semicolon:
					separator = ";";
					break;
				case SeparatorEnum.Comma:
					separator = ",";
					break;
			}
			var strBuilder = new System.Text.StringBuilder();
			var ms = new System.IO.MemoryStream();
			var sw = new System.IO.StreamWriter(ms);
			strBuilder.Append(DateHeader + separator + TypeHeader + separator + MessageHeader);
			strBuilder.Append("\n");
			foreach (var logbookEntry in LogbookEntries)
			{
				var dateTime = logbookEntry.DateTimeString;
				var type = logbookEntry.Type;
				var message = logbookEntry.Message;
				// Line breaks become spaces and the message is wrapped in single quotes, so a
				// message "a", newline, "b" is written as 'a b' on one line.
				message = message.Replace("\n", " ");
				message = message.Replace("\r", " ");
				message = "'" + message + "'";
				strBuilder.Append(dateTime + separator + type + separator + message);
				strBuilder.Append("\n");
			}

			sw.Write(strBuilder.ToString());
			// Flushing pushes the buffered text into the memory stream; disposing the writer would
			// close that stream, so it stays open.
			sw.Flush();
			// Rewound so the caller reads from the start.
			ms.Position = 0;
			return ms;
		}

		/// <summary>
		/// Sets the column but leaves the type, dates and other filter state from earlier calls.
		/// </summary>
		public void Filter(string filterString, string columnName)
		{
			_filterColumn = columnName;
			FilterText = filterString;
			OnPropertyChanged("LogbookEntries");
		}
		public void Filter(string filterString, TypeEnum type, string columnName)
		{
			_filterColumn = columnName;
			_filterType = type;
			FilterText = filterString;
			OnPropertyChanged("LogbookEntries");
		}

		/// <summary>
		/// Keeps the current column, type and dates.
		/// </summary>
		public void Filter(string filterString)
		{
			FilterText = filterString;
			OnPropertyChanged("LogbookEntries");
		}
		/// <summary>
		/// Keeps the column and type from earlier calls.
		/// </summary>
		public void Filter(string filterString, string startDate, string endDate)
		{
			FilterText = filterString;
			StartDate = startDate;
			EndDate = endDate;
			OnPropertyChanged("LogbookEntries");
		}

		/// <summary>
		/// Resets text, dates and type but keeps _filterColumn, so a later text filter still takes
		/// the column branch of the getter.
		/// </summary>
		public void ClearFilter()
		{
			FilterText = string.Empty;
			StartDate = string.Empty;
			EndDate = string.Empty;
			_filterType = TypeEnum.All;
			OnPropertyChanged("LogbookEntries");
		}

		public string DateHeader
		{
			get { return _dateHeader; }
			set { _dateHeader = value; OnPropertyChanged("DateHeader"); }
		}

		public string TypeHeader
		{
			get { return _typeHeader; }
			set { _typeHeader = value; OnPropertyChanged("TypeHeader"); }
		}

		public string MessageHeader
		{
			get { return _messageHeader; }
			set { _messageHeader = value; OnPropertyChanged("MessageHeader"); }
		}
	}
}
