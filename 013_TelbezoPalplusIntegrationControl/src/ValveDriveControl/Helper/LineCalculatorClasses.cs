using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Helper
{
    /// <summary>
    /// Lanes taken left and right of one column of drives; the previous values allow giving back
    /// the last lane taken.
    /// </summary>
    class ColumnLimit
    {
        public ColumnLimit(int columnNumber, double leftXValue, double rightXValue)
        {
            ColumnNumber = columnNumber;
            LeftXValue = PreviousLeftXValue = leftXValue;
            RightXValue = PreviousRightXValue = rightXValue;
        }

        public int ColumnNumber { get; private set; }

        public double LeftXValue { get; set; }

        public double RightXValue { get; set; }

        public double PreviousLeftXValue { get; set; }

        public double PreviousRightXValue { get; set; }
    }

    /// <summary>
    /// Lanes taken above and below one row of drives; the previous values allow giving back the
    /// last lane taken.
    /// </summary>
    class RowLimit
    {
        public RowLimit(int rowNumber, double upperYValue, double bottomYValue)
        {
            RowNumber = rowNumber;
            UpperYValue = PreviousUpperYValue = upperYValue;
            BottomYValue = PreviousBottomYValue = bottomYValue;
            IsFirstUpperLimit = true;
            IsFirstBottomLimit = true;
        }

        public int RowNumber { get; private set; }

        public double UpperYValue { get; set; }

        public double BottomYValue { get; set; }

        public double PreviousUpperYValue { get; set; }

        public double PreviousBottomYValue { get; set; }

        /// <summary>
        /// True until the first upper lane of the row is taken.
        /// </summary>
        public bool IsFirstUpperLimit { get; set; }

        /// <summary>
        /// True until the first bottom lane of the row is taken.
        /// </summary>
        public bool IsFirstBottomLimit { get; set; }

        /// <summary>
        /// Whether the last upper lane went to an input or output line, and of which drive.
        /// </summary>
        public bool IsLastUpperInOrOutputType { get; set; }

        public string IsLastUpperValveName { get; set; }

        /// <summary>
        /// Whether the last bottom lane went to an input or output line, and of which drive.
        /// </summary>
        public bool IsLastBottomInOrOutputType { get; set; }

        public string IsLastBottomValveName { get; set; }
    }

    /// <summary>
    /// A vertical line with the points where horizontal lines cross it.
    /// </summary>
    class IntersectionLine
    {
        public IntersectionLine(List<Point> crossingPoints, Line verticalLine)
        {
            CrossingPoints = crossingPoints;
            VerticalLine = verticalLine;
        }

        public List<Point> CrossingPoints { get; private set; }

        public Line VerticalLine { get; private set; }
    }

    /// <summary>
    /// Sorts the ports of one drive into the four sides of the drive circle: 1 top, 2 right,
    /// 3 bottom, 4 left, by the direction from the middle of all ports to the port.
    /// </summary>
    class ValveDriveSegments
    {
        private readonly Dictionary<int, int> segmentOfPort = new Dictionary<int, int>();

        public ValveDriveSegments(List<Port> ports, string valveDrive)
        {
            ValveDrive = valveDrive;
            if (!ports.Any())
            {
                return;
            }
            var centerX = (ports.Min(p => p.Point.X) + ports.Max(p => p.Point.X)) / 2;
            var centerY = (ports.Min(p => p.Point.Y) + ports.Max(p => p.Point.Y)) / 2;
            foreach (var port in ports)
            {
                var dx = port.Point.X - centerX;
                var dy = port.Point.Y - centerY;
                int segment;
                if (System.Math.Abs(dy) >= System.Math.Abs(dx))
                {
                    segment = dy <= 0 ? 1 : 3;
                }
                else
                {
                    segment = dx > 0 ? 2 : 4;
                }
                segmentOfPort[port.PortNumber] = segment;
            }
        }

        /// <summary>
        /// Name of the drive (its ParentName).
        /// </summary>
        public string ValveDrive { get; private set; }

        /// <summary>
        /// Segment of the port; 0 for a port the drive does not have.
        /// </summary>
        public int GetSegmentNumber(int portNumber)
        {
            int segment;
            return segmentOfPort.TryGetValue(portNumber, out segment) ? segment : 0;
        }
    }
}
