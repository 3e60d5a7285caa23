using System;
using System.Collections.ObjectModel;
using System.Windows;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
    /// <summary>
    /// Base of the valve drive view models: the drive's names, its place in the diagram grid
    /// (Row, Column) and the geometry derived from it, and its ports.
    /// A drive takes a square cell of 2 * (ValveDriveRadius + ValveDriveMargin); the drive circle
    /// sits ValveDriveMargin inside the cell's top left corner (StartPoint). Port points are the
    /// top left corners of the port circles, relative to StartPoint.
    /// </summary>
    public abstract class ValveDriveViewModelBase : ViewModelBase
    {
        protected const string ActualPositionParameterName = "ActualPosition";

        /// <summary>
        /// The common port of a selector, in the middle of the drive.
        /// </summary>
        public const int CenterPortNumber = 99;

        private readonly ObservableCollection<Port> portList = new ObservableCollection<Port>();
        private int row;
        private int column;
        private int numberOfPorts;
        private double offsetPort1;
        private double valveDrivePosition;
        private int? portStatus;
        private bool showLocation;

        protected ValveDriveViewModelBase(IMachineObjectData valveDrive)
        {
            if (valveDrive == null)
            {
                throw new ArgumentNullException("valveDrive");
            }
            ValveDriveId = valveDrive.ObjectId;
            ParentName = valveDrive.Name;
            Name = valveDrive.Name;
            ValveDriveRadius = 50;
            PortRadius = 6;
            ValveDriveMargin = 60;
        }

        public event EventHandler PortListChanged;

        /// <summary>
        /// Object id of the valve drive; collector rows address the drive by it.
        /// </summary>
        public Guid ValveDriveId { get; private set; }

        /// <summary>
        /// Name of the valve drive module; connections name their drives by it.
        /// </summary>
        public string ParentName { get; set; }

        public string Name { get; set; }

        public string TypeName { get; set; }

        public double ValveDriveRadius { get; protected set; }

        public int PortRadius { get; protected set; }

        public double ValveDriveMargin { get; protected set; }

        public int Row
        {
            get { return row; }
            set { row = value; OnPropertyChanged("Row"); OnPropertyChanged("StartPoint"); OnPropertyChanged("EndPoint"); }
        }

        public int Column
        {
            get { return column; }
            set { column = value; OnPropertyChanged("Column"); OnPropertyChanged("StartPoint"); OnPropertyChanged("EndPoint"); }
        }

        private double CellSize
        {
            get { return 2 * (ValveDriveRadius + ValveDriveMargin); }
        }

        /// <summary>
        /// Top left corner of the drive circle on the canvas.
        /// </summary>
        public Point StartPoint
        {
            get { return new Point(Column * CellSize + ValveDriveMargin, Row * CellSize + ValveDriveMargin); }
        }

        /// <summary>
        /// Bottom right corner of the drive's cell on the canvas.
        /// </summary>
        public Point EndPoint
        {
            get { return new Point((Column + 1) * CellSize, (Row + 1) * CellSize); }
        }

        /// <summary>
        /// Middle of the drive circle, relative to StartPoint.
        /// </summary>
        public Point Origin
        {
            get { return new Point(ValveDriveRadius, ValveDriveRadius); }
        }

        public ObservableCollection<Port> PortList
        {
            get { return portList; }
        }

        /// <summary>
        /// Number of ports on the drive circle. Setting it lays out ports 1 to N clockwise from
        /// the top, port 1 turned by OffsetPort1 degrees, and the common port 99 in the middle.
        /// </summary>
        public int NumberOfPorts
        {
            get { return numberOfPorts; }
            set
            {
                numberOfPorts = value;
                BuildPorts();
                OnPropertyChanged("NumberOfPorts");
            }
        }

        /// <summary>
        /// Angle in degrees of port 1 from the top of the drive.
        /// </summary>
        public double OffsetPort1
        {
            get { return offsetPort1; }
            set
            {
                offsetPort1 = value;
                BuildPorts();
                OnPropertyChanged("OffsetPort1");
            }
        }

        /// <summary>
        /// Current position of the valve in degrees.
        /// </summary>
        public double ValveDrivePosition
        {
            get { return valveDrivePosition; }
            set { valveDrivePosition = value; OnPropertyChanged("ValveDrivePosition"); }
        }

        /// <summary>
        /// The port the valve currently connects (selector); null while unknown.
        /// </summary>
        public int? PortStatus
        {
            get { return portStatus; }
            set
            {
                portStatus = value;
                OnPortListChanged(EventArgs.Empty);
                OnPropertyChanged("PortStatus");
            }
        }

        /// <summary>
        /// Whether the drive is highlighted in the diagram.
        /// </summary>
        public bool ShowLocation
        {
            get { return showLocation; }
            set { showLocation = value; OnPropertyChanged("ShowLocation"); }
        }

        protected virtual void OnPortListChanged(EventArgs e)
        {
            var handler = PortListChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void BuildPorts()
        {
            portList.Clear();
            if (numberOfPorts <= 0)
            {
                return;
            }
            for (int i = 0; i < numberOfPorts; i++)
            {
                var angle = (offsetPort1 + i * 360.0 / numberOfPorts) * Math.PI / 180.0;
                var center = new Point(Origin.X + ValveDriveRadius * Math.Sin(angle), Origin.Y - ValveDriveRadius * Math.Cos(angle));
                portList.Add(new Port(i + 1, new Point(center.X - PortRadius, center.Y - PortRadius)));
            }
            portList.Add(new Port(CenterPortNumber, new Point(Origin.X - PortRadius, Origin.Y - PortRadius)));
            OnPortListChanged(EventArgs.Empty);
        }
    }
}
