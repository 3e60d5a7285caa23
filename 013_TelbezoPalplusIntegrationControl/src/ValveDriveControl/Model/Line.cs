using System.Windows;
using System.Windows.Media;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    /// <summary>
    /// One straight piece of a drawn connection between two points. A piece that starts or ends at
    /// a port carries the drive and port it touches and the segment of the drive the port lies in.
    /// </summary>
    public class Line : ViewModelBase
    {
        public static readonly Color DefaultLineColor = Colors.Black;

        public static readonly Color ErrorLineColor = Colors.Red;

        private Point from;
        private Point to;
        private SolidColorBrush stroke;
        private int segmentNumberForPortLine;

        public Line()
            : this(null, DefaultLineColor)
        {
        }

        public Line(string type, Color color)
        {
            Type = type;
            stroke = new SolidColorBrush(color);
        }

        /// <summary>
        /// The connection type (e.g. "Pump", "Loop") the piece belongs to.
        /// </summary>
        public string Type { get; set; }

        public Point From
        {
            get { return from; }
            set { from = value; OnPropertyChanged("From"); }
        }

        public Point To
        {
            get { return to; }
            set { to = value; OnPropertyChanged("To"); }
        }

        public SolidColorBrush Stroke
        {
            get { return stroke; }
            set { stroke = value; OnPropertyChanged("Stroke"); }
        }

        /// <summary>
        /// Segment (1 top, 2 right, 3 bottom, 4 left) of the drive whose port the piece touches.
        /// Setting it marks the piece as a port line.
        /// </summary>
        public int SegmentNumberForPortLine
        {
            get { return segmentNumberForPortLine; }
            set
            {
                segmentNumberForPortLine = value;
                IsPortLine = true;
            }
        }

        public bool IsPortLine { get; set; }

        public string ValveDriveFromFrom { get; set; }

        public int PortFromFrom { get; set; }

        public string ValveDriveFromTo { get; set; }

        public int PortFromTo { get; set; }

        /// <summary>
        /// End of the piece where an input or output icon sits; (0, 0) when there is none.
        /// </summary>
        public Point StartPointFromInOrOutput { get; set; }
    }
}
