using System;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// A selected position in the processing list, numbered by EntryIndex in processing order.
    /// </summary>
    public class ProcessingEntry : ViewModelBase
    {
        private bool isSelected;
        private int entryIndex;

        public ProcessingEntry(Position position)
            : this(position.Tray, position)
        {
        }

        public ProcessingEntry(Tray tray, Position position)
        {
            if (position == null)
            {
                throw new ArgumentNullException("position");
            }
            Tray = tray;
            Position = position;
        }

        public Tray Tray { get; private set; }

        public Position Position { get; private set; }

        /// <summary>
        /// Index of the position on its tray.
        /// </summary>
        public int Index
        {
            get { return Position.Index; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// 1-based place of the entry in the processing list.
        /// </summary>
        public int EntryIndex
        {
            get { return entryIndex; }
            set
            {
                entryIndex = value;
                OnPropertyChanged("EntryIndex");
            }
        }

        public override string ToString()
        {
            return string.Format("[ProcessingEntry: {0} {1}]", EntryIndex, Position.DisplayName);
        }
    }
}
