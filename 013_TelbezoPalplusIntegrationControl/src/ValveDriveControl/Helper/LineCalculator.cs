/*
 * Routes right-angled tubing lines between valve drives placed in rows and columns. It then traces
 * flow from pump and sampler inputs so it can colour the connections and place direction arrows.
 * The constructor derives the row and column limits once. Routing steps claim the next free
 * parallel track by moving such a limit outward by step, so the order in which connections are
 * routed decides which track each one gets. SetLines is the entry point: it routes every
 * connection into its own Lines collection, traces the inputs, and replaces crossings of vertical
 * and horizontal lines with hops. It then splits crossed horizontal lines, places tool icons and
 * adjusts the ends of vertical lines.
 */
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel;
using static Telbezo.Palplus.Resources.ResourcesWpfMapper;
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Type = Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model.Type;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Helper
{
    #region Classes

    /// <summary>
    /// Class for calculating all lines and their route depending on the startPoint, endPoint and the other valveDrive limits
    /// </summary>
    class LineCalculator
    {
        #region Fields

        /// <summary>
        /// Used only by SetLines, to log at debug level how long CalculateLines took.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(LineCalculator).FullName);
        /// <summary>
        /// Half-size of the hop drawn where a vertical line crosses a horizontal one. For a
        /// crossing at (100,200), CalculateIntersectionLinesForOnePoint yields
        /// (100,192)-&gt;(108,192)-&gt;(108,208)-&gt;(100,208): a bracket 8 to the right and 16
        /// tall.
        /// </summary>
        private readonly int crossingDistancePoint = 8;

        /// <summary>
        /// Holds one entry per distinct column, created in InitizalizeValveDriveLimits. The
        /// GetNextFreeX methods move its left and right X values outward by one track per call and
        /// keep the prior values so ResetLimit can undo the last claim. Lookups use First, so a
        /// drive whose column was not present at construction throws InvalidOperationException.
        /// </summary>
        private readonly List<ColumnLimit> columnLimits = new List<ColumnLimit>();

        /// <summary>
        /// Row counterpart of columnLimits. It holds the upper and bottom Y tracks, plus the flags
        /// that GetNextFreeYUpHorizontalLinePoint and GetNextFreeYBottomHorizontalLinePoint use to
        /// decide whether in/out connections may share a track.
        /// </summary>
        private readonly List<RowLimit> rowLimits = new List<RowLimit>();

        /// <summary>
        /// Collects every crossing found by GetCrossingPoints, over all connections of one SetLines
        /// pass. SplitLinesThroughIntersectionLines reads it afterwards, so it must be filled
        /// first.
        /// </summary>
        private readonly List<Point> allCrossingPoints = new List<Point>();

        /// <summary>
        /// Widens the span computed for each row and column in InitizalizeValveDriveLimits by 10 on
        /// each side. As a result, track claims start farther from the drive than radius minus step
        /// alone would place them.
        /// </summary>
        private int minDistance = 10; // <- Min distance to set for the limits between two ValveDrives (in one direction)

        /// <summary>
        /// Spacing between neighbouring parallel tracks. Each GetNextFree call moves a limit by
        /// step (25), or by 2 * step (50) in some in/out cases.
        /// GetAllVerticalLinesAndManipulateThem declares a local step of 2.5 that hides this field.
        /// </summary>
        private static readonly int step = 25; // <= The distance between parallel lines

        /// <summary>
        /// double.Epsilon is the smallest positive double, so every Math.Abs(a - b) &lt; TOLERANCE
        /// test here holds only when a and b are exactly equal. A line therefore counts as vertical
        /// or horizontal only if its two coordinates match exactly.
        /// </summary>
        private double TOLERANCE = double.Epsilon;

        /// <summary>
        /// Icon and arrow positions are shifted up and left by this amount from the line point they
        /// belong to. HandleInAndOutputConnection also uses it to place in/out icons to the left of
        /// a drive.
        /// </summary>
        private int iconOffset = 20;

        /// <summary>
        /// Connections already visited by the flow trace in GetInputConnections. Meeting one again
        /// ends the trace after the current step, which stops endless cycles through valves. The
        /// list is cleared at the start of every GetInputConnections call.
        /// </summary>
        private List<Connection> alreadyInvestigatedConnections = new List<Connection>();

        /// <summary>
        /// Input connections reached at the far end of another input's trace. They are marked with
        /// the error colour there, and GetInputConnections skips them when they come up as trace
        /// starters.
        /// </summary>
        private List<Connection> inputToInputConnections = new List<Connection>();

        /// <summary>
        /// GetInputConnections hands these out in order to Pump connections; the eighth and later
        /// pumps get Colors.Black.
        /// </summary>
        private List<Color> pumpColors = new List<Color> { Colors.Chartreuse, Colors.BlueViolet, Colors.CornflowerBlue,
        Colors.Magenta, Colors.Cyan, Colors.DarkBlue, Colors.DarkOrange};

        /// <summary>
        /// Same scheme for Sampler connections: six colours, then Colors.Black.
        /// </summary>
        private List<Color> syringeColors = new List<Color> { Colors.Yellow, Colors.SaddleBrown, Colors.ForestGreen,
        Colors.DarkSalmon, Colors.BlanchedAlmond, Colors.DeepPink};

        /// <summary>
        /// Maps a connection type to the short icon name that GetBitmapSource resolves; SetType and
        /// HandleInAndOutputConnection may append "R" or "L" to it. An unknown type yields null
        /// through TryGetValue, which in the end gives a null icon.
        /// </summary>
        private readonly Dictionary<string, string> typeMapper = new Dictionary<string, string>
        {
            { "Sampler", "S" },
            { "Pump", "P" },
            { "Loop", "L" },
            { "Column", "C" },
            { "Waste", "W" },
            { "Capillary", "CA" },
            { "Trap", "T" },
            { "Detector", "D" },
            { "Column+Detector", "CD"  },
            { "Column+DetectorR", "CDR" },
            { "Column+DetectorL", "CDL" },
            { "ColumnRotated", "CR" },
            { "LoopRotated", "LR" },
            { "CapillaryRotated", "CAR"  },
            { "TrapRotated", "TR" },
            { "SamplerR", "SR" },
            { "SamplerL", "SL" }
        };

        /// <summary>
        /// Groups the connection types. Input types start flow traces and get colours, Output types
        /// end traces, and Tool types get a centred icon in HandleTypes; IsInOrOutput tests the
        /// first two groups. A type in none of the lists gets none of this handling.
        /// </summary>
        private readonly Dictionary<string, List<string>> toInOutputOrNormalTypeMapper = new Dictionary<string, List<string>>
        {
            { "Input", new List<string> { "Pump", "Sampler" } },
            { "Output", new List<string> { "Waste", "Detector", "Column+Detector" } },
            { "Tool", new List<string> { "Loop", "Column", "Trap", "Capillary" } },
        };

        /// <summary>
        /// Checked by GetNextFreeYUpHorizontalLinePoint: a drive name listed here is denied reuse
        /// of the current upper track and is moved two steps out instead.
        /// </summary>
        private List<string> MemoryForInOrOutputGetNextFreeYUpHorizontalLinePoint = new List<string>();
        /// <summary>
        /// Names of drives that claimed a bottom track through the second or third branch of
        /// GetNextFreeYBottomHorizontalLinePoint; duplicates are allowed. Once a name is here,
        /// every later bottom request for that drive moves 2 * step (50) out and never reuses the
        /// current track.
        /// </summary>
        private List<string> MemoryForInOrOutputGetNextFreeYBottomHorizontalLinePoint = new List<string>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The limits are built only here, from the drives passed in. Later calls must use drives
        /// whose rows and columns were among them, because limit lookups use First and throw
        /// otherwise. Track claims accumulate over the life of the instance.
        /// </summary>
        public LineCalculator(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels)
        {
            this.InitizalizeValveDriveLimits(valveDriveViewModels);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Calculates all lines between two valveDrives depending on their start and end point as wall as their row and column (for now in direction LEFT and RIGHT)
        /// </summary>
        public void CalculateConnections(Connection valveDriveConnection, List<ValveDriveSegments> allValveDriveSegments, ObservableCollection<Line> lines,
            ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, ObservableCollection<Type> types)
        {
            // Appends the line segments of one connection to lines. It finds both drives and their
            // segment maps, rewrites a selector's port 0 to its centre port, and computes each
            // port's edge point on the canvas. It then picks a route by comparing both ports'
            // sides (1 top, 2 right, 3 bottom, 4 left, matching how TransformPoint moves the
            // point) and the drives' rows and columns. Routes claim tracks from shared limits, so
            // the result depends on earlier calls. A null connection adds nothing.
            if (valveDriveConnection == null)
            {
                return;
            }
            var valveDriveType = valveDriveConnection.Type;
            var lineColor = valveDriveConnection.ConnectionColor;

            // A null StartParentObject or TargetParentObject finds no drive here. This is how
            // connections with one free end, such as a pump or a waste, reach the single-drive
            // branch below.
            var startValveDrive = valveDriveViewModels.ToList().FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.StartParentObject));
            var endValveDrive = valveDriveViewModels.ToList().FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject));

            // With neither drive known there is nothing to anchor a line to.
            if (startValveDrive == null && endValveDrive == null)
            {
                return;
            }

            var startPortNumber = valveDriveConnection.StartChildObject;
            var targetPortNumber = valveDriveConnection.TargetChildObject;

            // Segment maps are matched by drive name. GetSegmentNumber turns a port number into
            // the side (1 to 4) that the port sits on.
            var startValveDriveSegments = allValveDriveSegments.FirstOrDefault(x => x.ValveDrive.Equals(valveDriveConnection.StartParentObject));
            var endValveDriveSegments = allValveDriveSegments.FirstOrDefault(x => x.ValveDrive.Equals(valveDriveConnection.TargetParentObject));

            #region Selector => Connection to Selector Special Port
            // Port 0 on a selector stands for its special link. A line is drawn from the port
            // listed as 0 to the centre port, and a short stub leaves the centre. The connection's
            // start port is then rewritten to CenterPortNumber, so the rest of this method routes
            // from the centre port. ResetSelectorValveDriveConnection later turns it back into 0.
            if (valveDriveConnection.StartChildObject == 0 && valveDriveConnection.StartParentObject != null)
            {
                var selectorVD = valveDriveConnection.StartParentObject;
                var firstLatestSelectorVD = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(selectorVD));
                if (firstLatestSelectorVD != null)
                {
                    var latestSelectorVD = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(selectorVD));
                    // Port points are stored relative to the drive; adding StartPoint and
                    // PortRadius gives the port centre on the canvas. If no port matches,
                    // FirstOrDefault on the projected points returns (0,0).
                    var selectorStartPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.StartParentObject)).PortList.Where(x => x.PortNumber == startPortNumber).Select(x => x.Point).FirstOrDefault();
                    var selectorTransformStartPoint = new Point(selectorStartPoint.X + latestSelectorVD.StartPoint.X + latestSelectorVD.PortRadius, selectorStartPoint.Y + latestSelectorVD.StartPoint.Y + latestSelectorVD.PortRadius);
                    var specialPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.StartParentObject)).PortList.Where(x => x.PortNumber == ValveDriveViewModelBase.CenterPortNumber).Select(x => x.Point).FirstOrDefault();
                    var selectorTransformSpecialPoint = new Point(specialPoint.X + latestSelectorVD.StartPoint.X + latestSelectorVD.PortRadius, specialPoint.Y + latestSelectorVD.StartPoint.Y + latestSelectorVD.PortRadius);
                    var line = new Line(valveDriveConnection.Type, valveDriveConnection.ConnectionColor)
                    {
                        From = selectorTransformStartPoint,
                        To = selectorTransformSpecialPoint
                    };
                    lines.Add(line);
                    // Updates the connection and the local variable together, so the segment
                    // lookup below and all later routing use the centre port.
                    valveDriveConnection.StartChildObject = startPortNumber = ValveDriveViewModelBase.CenterPortNumber;
                    var segmentNumber = startValveDriveSegments.GetSegmentNumber(startPortNumber);

                    Point toPoint = new Point();
                    // Stub direction by segment: 1 moves the end up by PortRadius, 3 down, 2 left
                    // and 4 right. For a centre at (300,200) with PortRadius 6 and segment 2, the
                    // stub ends at (294,200). A segment outside 1 to 4 leaves toPoint at (0,0).
                    if (segmentNumber == 1)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X, selectorTransformSpecialPoint.Y - latestSelectorVD.PortRadius);
                    }
                    else if (segmentNumber == 2)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X - latestSelectorVD.PortRadius, selectorTransformSpecialPoint.Y);
                    }
                    else if (segmentNumber == 3)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X, selectorTransformSpecialPoint.Y + latestSelectorVD.PortRadius);
                    }
                    else if (segmentNumber == 4)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X + latestSelectorVD.PortRadius, selectorTransformSpecialPoint.Y);
                    }
                    var line2 = new Line(valveDriveConnection.Type, valveDriveConnection.ConnectionColor)
                    {
                        From = selectorTransformSpecialPoint,
                        To = toPoint
                    };
                    lines.Add(line2);
                }
            }
            // Mirror of the start-side handling for a selector's port 0 at the target end; here
            // TargetChildObject is rewritten to CenterPortNumber.
            if (valveDriveConnection.TargetChildObject == 0)
            {
                var selectorVD = valveDriveConnection.TargetParentObject;
                var firstLatestSelectorVD = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(selectorVD));
                if (firstLatestSelectorVD != null)
                {
                    var latestSelectorVD = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(selectorVD));
                    var selectorEndPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject)).PortList.Where(x => x.PortNumber == targetPortNumber).Select(x => x.Point).FirstOrDefault();
                    var selectorTransformEndPoint = new Point(selectorEndPoint.X + latestSelectorVD.StartPoint.X + latestSelectorVD.PortRadius, selectorEndPoint.Y + latestSelectorVD.StartPoint.Y + latestSelectorVD.PortRadius);
                    var specialPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject)).PortList.Where(x => x.PortNumber == ValveDriveViewModelBase.CenterPortNumber).Select(x => x.Point).FirstOrDefault();

                    var selectorTransformSpecialPoint = new Point(specialPoint.X + latestSelectorVD.StartPoint.X + latestSelectorVD.PortRadius, specialPoint.Y + latestSelectorVD.StartPoint.Y + latestSelectorVD.PortRadius);
                    var line = new Line(valveDriveConnection.Type, valveDriveConnection.ConnectionColor)
                    {
                        From = selectorTransformEndPoint,
                        To = selectorTransformSpecialPoint
                    };
                    lines.Add(line);
                    valveDriveConnection.TargetChildObject = targetPortNumber = ValveDriveViewModelBase.CenterPortNumber;
                    var segmentNumber = endValveDriveSegments.GetSegmentNumber(targetPortNumber);

                    Point toPoint = new Point();
                    if (segmentNumber == 1)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X, selectorTransformSpecialPoint.Y - latestSelectorVD.PortRadius);
                    }
                    else if (segmentNumber == 2)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X - latestSelectorVD.PortRadius, selectorTransformSpecialPoint.Y);
                    }
                    else if (segmentNumber == 3)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X, selectorTransformSpecialPoint.Y + latestSelectorVD.PortRadius);
                    }
                    else if (segmentNumber == 4)
                    {
                        toPoint = new Point(selectorTransformSpecialPoint.X + latestSelectorVD.PortRadius, selectorTransformSpecialPoint.Y);
                    }
                    var line2 = new Line(valveDriveConnection.Type, valveDriveConnection.ConnectionColor)
                    {
                        From = selectorTransformSpecialPoint,
                        To = toPoint
                    };
                    lines.Add(line2);
                }
            }
            #endregion Selector => Connection to Selector Special Port

            // At least one drive is known at this point, so the radius comes from whichever one
            // exists. The start drive's radius is then used for both ends below.
            var portRadius = startValveDrive != null ? startValveDrive.PortRadius : endValveDrive.PortRadius;
            // Without a segment map for either end no side can be determined, so nothing is
            // routed.
            if (startValveDriveSegments == null && endValveDriveSegments == null)
            {
                return;
            }

            // An end whose map or drive is unknown keeps segment 0 and point (0,0).
            var startSegmentNumber = 0;
            var targetSegmentNumber = 0;

            var transformedStartPortPoint = new Point(0, 0);
            var transformedTargetPortPoint = new Point(0, 0);

            if (startValveDriveSegments != null)
            {
                startSegmentNumber = startValveDriveSegments.GetSegmentNumber(startPortNumber);
                transformedStartPortPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.StartParentObject)).PortList.Where(x => x.PortNumber == startPortNumber).Select(x => x.Point).FirstOrDefault();
            }
            if (endValveDriveSegments != null && endValveDrive != null)
            {
                targetSegmentNumber = endValveDriveSegments.GetSegmentNumber(targetPortNumber);
                transformedTargetPortPoint = valveDriveViewModels.ToList().First(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject)).PortList.Where(x => x.PortNumber == targetPortNumber).Select(x => x.Point).FirstOrDefault();
            }

            // Only one drive is known, so this is an in/out connection with a single valve end. A
            // null or empty type stops here. Otherwise the known port's edge point is computed,
            // and HandleInAndOutputConnection draws the stub, the icon and any extra line.
            if (endValveDrive == null || startValveDrive == null)
            {
                if (string.IsNullOrEmpty(valveDriveType))
                {
                    return;
                }
                ValveDriveViewModelBase valveDrive;
                Point point;
                if (startValveDrive != null)
                {
                    valveDrive = startValveDrive;
                    var start = valveDrive.StartPoint;
                    // Converts the port point to canvas coordinates, then moves it to the port
                    // edge. Example: port point (40,0), radius 6, drive StartPoint (100,100) and
                    // segment 1 give (146,106) and then (146,100).
                    point = TransformPoint(new Point(transformedStartPortPoint.X + portRadius + start.X, transformedStartPortPoint.Y + portRadius + start.Y), startSegmentNumber, portRadius); //transforms the point from assembly to portradius border
                }
                else
                {
                    valveDrive = endValveDrive;
                    var end = valveDrive.StartPoint;
                    // The target drive's side is passed on as the segment of the single known end.
                    startSegmentNumber = targetSegmentNumber;
                    point = TransformPoint(new Point(transformedTargetPortPoint.X + portRadius + end.X, transformedTargetPortPoint.Y + portRadius + end.Y), targetSegmentNumber, portRadius); //transforms the point from assembly to portradius border
                }
                HandleInAndOutputConnection(valveDriveType, lineColor, valveDrive, startSegmentNumber, point, valveDriveConnection, lines, types);
                return;
            }

            var start1 = startValveDrive.StartPoint;
            var end2 = endValveDrive.StartPoint;

            #region Manipulate segment end and start points
            // TransformPoint moves the point from the port centre to its edge on the port's side.
            // Adding the drive offsets afterwards gives the same result as the single-drive
            // branch, because the additions commute.
            transformedStartPortPoint = TransformPoint(transformedStartPortPoint, startSegmentNumber, portRadius); //transforms the point from assembly to portradius border
            transformedTargetPortPoint = TransformPoint(transformedTargetPortPoint, targetSegmentNumber, portRadius); //transforms the point from assembly to portradius border

            var startPoint = new Point(transformedStartPortPoint.X + portRadius + start1.X, transformedStartPortPoint.Y + portRadius + start1.Y);
            var endPoint = new Point(transformedTargetPortPoint.X + portRadius + end2.X, transformedTargetPortPoint.Y + portRadius + end2.Y);
            #endregion

            // A connection that leaves and enters the same drive gets its own U- or L-shaped
            // routes.
            if (valveDriveConnection.StartParentObject.Equals(valveDriveConnection.TargetParentObject)) //Start and End ValveDrive are the same
            {
                CalculateLinesForSameValveDrive(startSegmentNumber, targetSegmentNumber, startValveDrive, startPoint, endPoint, valveDriveType, lines, lineColor, valveDriveConnection);
                return;
            }
            // Handles ports on the same side with drives in the same row. For top or bottom ports,
            // one horizontal track serves both drives: the route goes from the start port to the
            // row's next free track, across, then straight to the end port. For left or right
            // ports, both ends first step sideways on their own columns, then meet on a track
            // below (right side) or above (left side) the row.
            if (startSegmentNumber == targetSegmentNumber && startValveDrive.Row == endValveDrive.Row) //have same segmentNr && same rows
            {
                if (startValveDriveSegments == null)
                {
                    return;
                }
                var segmentNumber = startValveDriveSegments.GetSegmentNumber(startPortNumber);
                if (segmentNumber == 1 || segmentNumber == 3)
                {
                    // GetDistancePointDependingOnSegment claims the next track on the start
                    // drive's side and returns the start point moved onto it. Each call moves a
                    // limit, so calling it again would give a different track.
                    var firstStepPoint = this.GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    // Records the side the port line leaves from.
                    // GetAllVerticalLinesAndManipulateThem, GetIntersectionLines and the arrow
                    // code in GetInputConnections read it.
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);

                    // Runs along the claimed track to the end port's X.
                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = new Point(endPoint.X, firstStepPoint.Y)
                    };
                    lines.Add(secondLine);

                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = new Point(endPoint.X, firstStepPoint.Y),
                        To = endPoint
                    };
                    thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(thirdLine);
                }
                else if (segmentNumber == 2 || segmentNumber == 4)
                {
                    // Both ends claim a sideways track, each on its own drive's column.
                    var firstStepPoint = this.GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = this.GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);

                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    secondLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(secondLine);

                    // A right-side pair routes below the row and a left-side pair above it.
                    var nextFreePointY = 0d;

                    if (segmentNumber == 2)
                    {
                        nextFreePointY = this.GetNextFreeYBottomHorizontalLinePoint(startValveDrive);
                    }
                    else
                    {
                        nextFreePointY = this.GetNextFreeYUpHorizontalLinePoint(startValveDrive);
                    }
                    #region next point on horizontal limits
                    // Route: from the start step point vertically to the horizontal track, across
                    // to the end step point's X, then vertically down or up to the end step point.
                    // The end port line added above joins that point to the port.
                    var nextPointOnHorizontalLimit = new Point(firstStepPoint.X, nextFreePointY);
                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = nextPointOnHorizontalLimit
                    };
                    lines.Add(thirdLine);

                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        From = nextPointOnHorizontalLimit,
                        To = new Point(endStepPoint.X, nextPointOnHorizontalLimit.Y),
                    };
                    lines.Add(fourthLine);
                    var fifthLine = new Line(valveDriveType, lineColor)
                    {
                        From = new Point(endStepPoint.X, nextPointOnHorizontalLimit.Y),
                        To = endStepPoint
                    };
                    lines.Add(fifthLine);
                    #endregion
                }
            }
            else if (startSegmentNumber == targetSegmentNumber && startValveDrive.Column == endValveDrive.Column) //have same segmentNr && same columns
            {
                // Handles the transposed case of the same side in the same column. For left or
                // right ports, one vertical track of the start column serves both drives. Top or
                // bottom ports each step out on their own rows, then meet on a vertical track to
                // the right (top side) or left (bottom side) of the column.
                if (startValveDriveSegments == null)
                {
                    return;
                }
                var segmentNumber = startValveDriveSegments.GetSegmentNumber(startPortNumber);
                if (segmentNumber == 4 || segmentNumber == 2)
                {
                    var firstStepPoint = this.GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    // Both drives share the column, so the start drive's track X also lies beside
                    // the end port. Only the end port's Y is needed to turn the corner.
                    var secondStepPoint = new Point(firstStepPoint.X, endPoint.Y);

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);

                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = secondStepPoint
                    };
                    lines.Add(secondLine);

                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = secondStepPoint,
                        To = endPoint
                    };
                    thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(thirdLine);
                }
                else if (segmentNumber == 1 || segmentNumber == 3)
                {
                    var firstStepPoint = this.GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = this.GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);

                    var lineToEndPoint = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    lineToEndPoint.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(lineToEndPoint);

                    // Top-side pairs detour on the right of the column and bottom-side pairs on
                    // the left.
                    var nextFreePointX = 0d;

                    if (segmentNumber == 1)
                    {
                        nextFreePointX = this.GetNextFreeXRightVerticalLinePoint(startValveDrive);
                    }
                    else
                    {
                        nextFreePointX = this.GetNextFreeXLeftVerticalLinePoint(startValveDrive);
                    }
                    #region next point on vertical limits
                    // Route: horizontally from the start step point to the vertical track, along
                    // it to the end step point's Y, then horizontally to the end step point.
                    var nextPointOnVerticalLimit = new Point(nextFreePointX, firstStepPoint.Y);
                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = nextPointOnVerticalLimit
                    };
                    lines.Add(thirdLine);

                    var endNextOnVerticalPoint = new Point(nextPointOnVerticalLimit.X, endStepPoint.Y);
                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        From = nextPointOnVerticalLimit,
                        To = endNextOnVerticalPoint,
                    };
                    lines.Add(fourthLine);

                    var fifthLine = new Line(valveDriveType, lineColor)
                    {
                        From = endNextOnVerticalPoint,
                        To = endStepPoint
                    };
                    lines.Add(fifthLine);
                    #endregion
                }
            }
            else if (startSegmentNumber == targetSegmentNumber
                && startValveDrive.Column != endValveDrive.Column
                && startValveDrive.Row != endValveDrive.Row) //have same Segments but won't be rendered on one side because one is up/down and other left/right
            {
                // Handles the same side when the drives differ in both row and column. After both
                // ends step out, a third track is claimed from the start drive's row or column,
                // chosen by where the end drive lies.
                var firstStepPoint = this.GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                var endStepPoint = this.GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                var firstLine = new Line(valveDriveType, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = firstStepPoint
                };
                firstLine.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine);

                var nextFreePointX = 0d;
                var nextFreePointY = 0d;
                Point point = new Point();
                Line secondLine, thirdLine, fourthLine, fifthLine;
                if (startSegmentNumber == 2 || startSegmentNumber == 4)
                {
                    // For left or right ports, a start row number greater than the end's takes the
                    // start row's upper track; otherwise the route uses its bottom track. Example:
                    // start row 2 and end row 1 use the upper track.
                    if (startValveDrive.Row > endValveDrive.Row)
                    {
                        nextFreePointY = GetNextFreeYUpHorizontalLinePoint(startValveDrive);
                    }
                    else
                    {
                        nextFreePointY = GetNextFreeYBottomHorizontalLinePoint(startValveDrive);
                    }
                    point = new Point(firstStepPoint.X, nextFreePointY);
                    secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = point
                    };
                    lines.Add(secondLine);
                    // The corner lies level with the claimed track, directly above or below the
                    // end step point; the route then goes straight to that point.
                    var nextStepPoint = new Point(endStepPoint.X, point.Y);
                    thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = point,
                        To = nextStepPoint
                    };
                    lines.Add(thirdLine);
                    fourthLine = new Line(valveDriveType, lineColor)
                    {
                        From = nextStepPoint,
                        To = endStepPoint
                    };
                    lines.Add(fourthLine);
                    fifthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fifthLine);
                }
                else
                {
                    // For top or bottom ports, a start column number greater than the end's takes
                    // the start column's left track; otherwise the route uses its right track.
                    nextFreePointX = startValveDrive.Column > endValveDrive.Column ? GetNextFreeXLeftVerticalLinePoint(startValveDrive) : GetNextFreeXRightVerticalLinePoint(startValveDrive);
                    point = new Point(nextFreePointX, firstStepPoint.Y);
                    secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = point
                    };
                    lines.Add(secondLine);
                    var nextStepPoint = new Point(point.X, endStepPoint.Y);
                    thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = point,
                        To = nextStepPoint
                    };
                    lines.Add(thirdLine);
                    fourthLine = new Line(valveDriveType, lineColor)
                    {
                        From = nextStepPoint,
                        To = endStepPoint
                    };
                    lines.Add(fourthLine);
                    fifthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fifthLine);
                }
            }
            else if (Math.Abs(startSegmentNumber - targetSegmentNumber) == 1 ||
                     ((startSegmentNumber == 1 && targetSegmentNumber == 4) || (startSegmentNumber == 4 && targetSegmentNumber == 1))) //have same Segments but won't be rendered on one side because one is up/down and other left/right
            {
                // Handles adjacent sides (1 and 2, 2 and 3, 3 and 4, or 1 and 4). Both ends step
                // out, and the two step points are joined through one corner. Example: start side
                // 1 with step point (100,50) and target side 2 with step point (300,120) meet at
                // (300,50).
                var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                var firstLine = new Line(valveDriveType, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = firstStepPoint
                };
                firstLine.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine);

                // This end port line runs from the port out to its step point, the reverse
                // direction of the final lines in the other branches, so its From is the port
                // edge.
                var thirdLine = new Line(valveDriveType, lineColor)
                {
                    ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                    PortFromTo = valveDriveConnection.TargetChildObject,
                    From = endPoint,
                    To = endStepPoint
                };
                thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                lines.Add(thirdLine);

                var fifthStepPoint = new Point();
                // A top or bottom start keeps the start step point's Y and takes the end's X. A
                // left or right start keeps the start step point's X and takes the end's Y. Either
                // way, the corner lies where the two step directions meet.
                switch (startSegmentNumber)
                {
                    case 1:
                        {
                            fifthStepPoint = new Point(endStepPoint.X, firstStepPoint.Y);
                            break;
                        }
                    case 3:
                        {
                            fifthStepPoint = new Point(endStepPoint.X, firstStepPoint.Y);
                            break;
                        }
                    case 2:
                        {
                            fifthStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);
                            break;
                        }
                    case 4:
                        {
                            fifthStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);
                            break;
                        }
                }

                var secondLine = new Line(valveDriveType, lineColor)
                {
                    From = firstStepPoint,
                    To = fifthStepPoint
                };
                lines.Add(secondLine);

                var fourthLine = new Line(valveDriveType, lineColor)
                {
                    From = fifthStepPoint,
                    To = endStepPoint
                };
                lines.Add(fourthLine);
            }
            else if (Math.Abs(startSegmentNumber - targetSegmentNumber) == 2)//if segmentnr diff is 2 check for lagging positions
            {
                // Handles opposite sides (1 and 3, or 2 and 4). A chain of special cases follows,
                // each drawing its route and returning. Anything none of them takes falls through
                // to the generic route over the start row's upper track at the end.
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    // Covers a top or bottom start whose drives differ in row and column. A right
                    // track of the start column carries the route vertically between the heights
                    // of the two step points.
                    if (startValveDrive.Column != endValveDrive.Column && startValveDrive.Row != endValveDrive.Row) //have not same columns/rowns
                    {
                        var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                        var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                        var firstLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                            PortFromFrom = valveDriveConnection.StartChildObject,
                            From = startPoint,
                            To = firstStepPoint
                        };
                        firstLine.SegmentNumberForPortLine = startSegmentNumber;
                        lines.Add(firstLine);

                        // Runs horizontally from the start step point to the start column's next
                        // right track.
                        var nextPointOnVerticalLimit = new Point(GetNextFreeXRightVerticalLinePoint(startValveDrive), firstStepPoint.Y);
                        var secondLine = new Line(valveDriveType, lineColor)
                        {
                            From = firstStepPoint,
                            To = nextPointOnVerticalLimit
                        };
                        lines.Add(secondLine);

                        // Runs down or up the right track to the end step point's Y, then across
                        // to that point.
                        var lengingYPoint = new Point(nextPointOnVerticalLimit.X, endStepPoint.Y);
                        var thirdLine = new Line(valveDriveType, lineColor)
                        {
                            From = nextPointOnVerticalLimit,
                            To = lengingYPoint
                        };
                        lines.Add(thirdLine);
                        var fourthLine = new Line(valveDriveType, lineColor)
                        {
                            From = lengingYPoint,
                            To = endStepPoint
                        };
                        lines.Add(fourthLine);
                        var fifthLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                            PortFromTo = valveDriveConnection.TargetChildObject,
                            From = endStepPoint,
                            To = endPoint
                        };
                        fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                        lines.Add(fifthLine);
                        return;
                    }
                }

                // Draws the same five-line right-track route when the drives share a row but not a
                // column.
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    if (startValveDrive.Column != endValveDrive.Column && startValveDrive.Row == endValveDrive.Row) //have not same columns/rowns
                    {
                        var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                        var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                        var firstLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                            PortFromFrom = valveDriveConnection.StartChildObject,
                            From = startPoint,
                            To = firstStepPoint
                        };
                        firstLine.SegmentNumberForPortLine = startSegmentNumber;
                        lines.Add(firstLine);

                        var nextPointOnVerticalLimit = new Point(GetNextFreeXRightVerticalLinePoint(startValveDrive), firstStepPoint.Y);
                        var secondLine = new Line(valveDriveType, lineColor)
                        {
                            From = firstStepPoint,
                            To = nextPointOnVerticalLimit
                        };
                        lines.Add(secondLine);

                        var lengingYPoint = new Point(nextPointOnVerticalLimit.X, endStepPoint.Y);
                        var thirdLine = new Line(valveDriveType, lineColor)
                        {
                            From = nextPointOnVerticalLimit,
                            To = lengingYPoint
                        };
                        lines.Add(thirdLine);
                        var fourthLine = new Line(valveDriveType, lineColor)
                        {
                            From = lengingYPoint,
                            To = endStepPoint
                        };
                        lines.Add(fourthLine);
                        var fifthLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                            PortFromTo = valveDriveConnection.TargetChildObject,
                            From = endStepPoint,
                            To = endPoint
                        };
                        fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                        lines.Add(fifthLine);
                        return;
                    }
                }

                // A left start side in the same row as the target but a different column. The
                // route rises to the start row's next upper track, crosses, and comes down to the
                // end step point.
                if (startSegmentNumber == 4 && (targetSegmentNumber == 2 || targetSegmentNumber == 4))
                {
                    if (startValveDrive.Column != endValveDrive.Column && startValveDrive.Row == endValveDrive.Row) //have not same columns/rowns
                    {
                        var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                        var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                        var firstLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                            PortFromFrom = valveDriveConnection.StartChildObject,
                            From = startPoint,
                            To = firstStepPoint
                        };
                        firstLine.SegmentNumberForPortLine = startSegmentNumber;
                        lines.Add(firstLine);

                        // Passing IsInOrOutput may let an in/out connection reuse the upper track
                        // just claimed by another drive's in/out connection, or push it two steps
                        // out; GetNextFreeYUpHorizontalLinePoint makes that choice.
                        var point = new Point(firstStepPoint.X, GetNextFreeYUpHorizontalLinePoint(startValveDrive, IsInOrOutput(valveDriveType)));
                        var secondLine = new Line(valveDriveType, lineColor)
                        {
                            From = firstStepPoint,
                            To = point
                        };
                        lines.Add(secondLine);
                        var stepPoint = new Point(endStepPoint.X, point.Y);
                        var thirdLine = new Line(valveDriveType, lineColor)
                        {
                            From = point,
                            To = stepPoint
                        };
                        lines.Add(thirdLine);
                        var fourthLine = new Line(valveDriveType, lineColor)
                        {
                            From = stepPoint,
                            To = endStepPoint
                        };
                        lines.Add(fourthLine);
                        var fifthLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                            PortFromTo = valveDriveConnection.TargetChildObject,
                            From = endStepPoint,
                            To = endPoint
                        };
                        fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                        lines.Add(fifthLine);
                        return;
                    }
                }

                // Vertically adjacent drives facing each other in one column: a bottom port with
                // the end one row number higher, or a top port with the end one row number lower.
                // && binds tighter than ||, so these are two complete alternatives.
                if (startSegmentNumber == 3 && startValveDrive.Column == endValveDrive.Column && startValveDrive.Row == endValveDrive.Row - 1 ||
                    startSegmentNumber == 1 && startValveDrive.Column == endValveDrive.Column && startValveDrive.Row == endValveDrive.Row + 1)
                {
                    var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    // When both step points share the exact same X, ResetLimit undoes the last
                    // track claimed on the start row's side.
                    if (Math.Abs(firstStepPoint.X - endStepPoint.X) < TOLERANCE)
                    {
                        this.ResetLimit(startValveDrive, startSegmentNumber, firstStepPoint);
                    }

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);
                    // The corner is at (start step X, end step Y). One horizontal piece runs from
                    // it to the end step point and one vertical piece back to the start step
                    // point. When the X values match, the horizontal piece has zero length.
                    var endYStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);
                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = endYStepPoint,
                        To = endStepPoint
                    };
                    lines.Add(secondLine);
                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = endYStepPoint,
                        To = firstStepPoint
                    };
                    lines.Add(thirdLine);
                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    fourthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fourthLine);
                    return;
                }
                // A top or bottom start in the same column but a different row, not caught by the
                // adjacent case above. It uses the five-line detour over the start column's next
                // right track.
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    if (startValveDrive.Column == endValveDrive.Column && startValveDrive.Row != endValveDrive.Row) //have not same rows
                    {
                        var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                        var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                        var firstLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                            PortFromFrom = valveDriveConnection.StartChildObject,
                            From = startPoint,
                            To = firstStepPoint
                        };
                        firstLine.SegmentNumberForPortLine = startSegmentNumber;
                        lines.Add(firstLine);

                        var nextPointOnVerticalLimit = new Point(GetNextFreeXRightVerticalLinePoint(startValveDrive), firstStepPoint.Y);
                        var secondLine = new Line(valveDriveType, lineColor)
                        {
                            From = firstStepPoint,
                            To = nextPointOnVerticalLimit
                        };
                        lines.Add(secondLine);

                        var lengingYPoint = new Point(nextPointOnVerticalLimit.X, endStepPoint.Y);
                        var thirdLine = new Line(valveDriveType, lineColor)
                        {
                            From = nextPointOnVerticalLimit,
                            To = lengingYPoint
                        };
                        lines.Add(thirdLine);
                        var fourthLine = new Line(valveDriveType, lineColor)
                        {
                            From = lengingYPoint,
                            To = endStepPoint
                        };
                        lines.Add(fourthLine);
                        var fifthLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                            PortFromTo = valveDriveConnection.TargetChildObject,
                            From = endStepPoint,
                            To = endPoint
                        };
                        fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                        lines.Add(fifthLine);
                        return;
                    }
                }

                // A left start side with a right target side, where the end drive has a higher
                // column number and a lower row number. The route goes to the end drive's row's
                // upper track, not the start row's, crosses, and comes back to the end step point.
                if (startSegmentNumber == 4 && targetSegmentNumber == 2 && startValveDrive.Column < endValveDrive.Column && startValveDrive.Row > endValveDrive.Row)
                {
                    var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);

                    var point = new Point(firstStepPoint.X, GetNextFreeYUpHorizontalLinePoint(endValveDrive));
                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = point
                    };
                    lines.Add(secondLine);
                    var stepPoint = new Point(endStepPoint.X, point.Y);
                    var thirdLine = new Line(valveDriveType, lineColor)
                    {
                        From = point,
                        To = stepPoint
                    };
                    lines.Add(thirdLine);
                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        From = stepPoint,
                        To = endStepPoint
                    };
                    lines.Add(fourthLine);
                    var fifthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endStepPoint,
                        To = endPoint
                    };
                    fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fifthLine);
                    return;
                }

                // Horizontally adjacent drives facing each other in one row: a right port with the
                // end one column number higher, or a left port with the end one column number
                // lower.
                if (startSegmentNumber == 2 && startValveDrive.Row == endValveDrive.Row && startValveDrive.Column == endValveDrive.Column - 1
                    || startSegmentNumber == 4 && startValveDrive.Row == endValveDrive.Row && startValveDrive.Column == endValveDrive.Column + 1)
                {
                    var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    // When both step points have the same Y, ResetLimit undoes the last claim on
                    // the start column's side.
                    if (Math.Abs(firstStepPoint.Y - endStepPoint.Y) < TOLERANCE)
                    {
                        this.ResetLimit(startValveDrive, startSegmentNumber, firstStepPoint);
                    }

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);
                    // Only the end step point's Y is used: a vertical piece goes to that height,
                    // then the end port line runs straight into the end port. The end step claim
                    // still moves the end column's limit.
                    var endYStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);

                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = endYStepPoint
                    };
                    lines.Add(secondLine);
                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = endYStepPoint,
                        To = endPoint
                    };
                    fourthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fourthLine);
                    return;
                }

                // A right start side with a left target side, where the end drive has both a
                // higher row and a higher column number. There is one corner at (start step X, end
                // step Y), then the route runs straight into the end port.
                if (startSegmentNumber == 2 && targetSegmentNumber == 4 && startValveDrive.Row < endValveDrive.Row && startValveDrive.Column < endValveDrive.Column)
                {
                    var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                    var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                    var firstLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                        PortFromFrom = valveDriveConnection.StartChildObject,
                        From = startPoint,
                        To = firstStepPoint
                    };
                    firstLine.SegmentNumberForPortLine = startSegmentNumber;
                    lines.Add(firstLine);
                    var secondStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);

                    var secondLine = new Line(valveDriveType, lineColor)
                    {
                        From = firstStepPoint,
                        To = secondStepPoint
                    };
                    lines.Add(secondLine);
                    var fourthLine = new Line(valveDriveType, lineColor)
                    {
                        ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                        PortFromTo = valveDriveConnection.TargetChildObject,
                        From = secondStepPoint,
                        To = endPoint
                    };
                    fourthLine.SegmentNumberForPortLine = targetSegmentNumber;
                    lines.Add(fourthLine);
                    return;
                }
                // Top or bottom starts in one column. First comes the straight link for facing
                // neighbours (#1), then a case that applies only to a right start side (#2), and
                // otherwise a right-track detour.
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    if (startValveDrive.Column == endValveDrive.Column)
                    {
                        //#1 Quick rendering
                        if (startSegmentNumber == 3 && startValveDrive.Column == endValveDrive.Column && startValveDrive.Row == endValveDrive.Row - 1 ||
                            startSegmentNumber == 1 && startValveDrive.Column == endValveDrive.Column && startValveDrive.Row == endValveDrive.Row + 1)
                        {
                            // Straight link for facing neighbours: a vertical piece at the start
                            // step X down or up to the end step Y, then into the end port.
                            var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                            var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                            var firstLine = new Line(valveDriveType, lineColor)
                            {
                                ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                                PortFromFrom = valveDriveConnection.StartChildObject,
                                From = startPoint,
                                To = firstStepPoint
                            };
                            firstLine.SegmentNumberForPortLine = startSegmentNumber;
                            lines.Add(firstLine);
                            var endYStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);

                            var secondLine = new Line(valveDriveType, lineColor)
                            {
                                From = firstStepPoint,
                                To = endYStepPoint
                            };
                            lines.Add(secondLine);

                            var thirdLine = new Line(valveDriveType, lineColor)
                            {
                                ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                                PortFromTo = valveDriveConnection.TargetChildObject,
                                From = endYStepPoint,
                                To = endPoint
                            };
                            thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                            lines.Add(thirdLine);
                        }
                        //#2
                        if (startSegmentNumber == 2 && startValveDrive.Row < endValveDrive.Row && startValveDrive.Column == endValveDrive.Column - 1)
                        {
                            // Applies to a right start side with the end in a higher row number
                            // and the next column number: one corner at (start step X, end step
                            // Y), then into the end port.
                            var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                            var endStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                            var firstLine = new Line(valveDriveType, lineColor)
                            {
                                ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                                PortFromFrom = valveDriveConnection.StartChildObject,
                                From = startPoint,
                                To = firstStepPoint
                            };
                            firstLine.SegmentNumberForPortLine = startSegmentNumber;
                            lines.Add(firstLine);

                            var nextYPoint = new Point(firstStepPoint.X, endStepPoint.Y);
                            var secondLine = new Line(valveDriveType, lineColor)
                            {
                                From = firstStepPoint,
                                To = nextYPoint
                            };
                            lines.Add(secondLine);
                            var thirdLine = new Line(valveDriveType, lineColor)
                            {
                                ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                                PortFromTo = valveDriveConnection.TargetChildObject,
                                From = nextYPoint,
                                To = endPoint
                            };
                            thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                            lines.Add(thirdLine);
                            return;
                        }

                        // Five-line detour over the start column's next right track, as in the
                        // earlier cases.
                        var currentFirstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                        var currentEndStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);
                        var currentFirstLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                            PortFromFrom = valveDriveConnection.StartChildObject,
                            From = startPoint,
                            To = currentFirstStepPoint
                        };
                        currentFirstLine.SegmentNumberForPortLine = startSegmentNumber;
                        lines.Add(currentFirstLine);

                        // Claims the right track of the start column; the corner sits on that
                        // track at the end step point's height.
                        var nextPointOnVerticalLimits = new Point(GetNextFreeXRightVerticalLinePoint(startValveDrive), currentFirstStepPoint.Y);
                        var lengingYPointCurrent = new Point(nextPointOnVerticalLimits.X, currentEndStepPoint.Y);
                        var currentSecondLine = new Line(valveDriveType, lineColor)
                        {
                            From = currentFirstStepPoint,
                            To = nextPointOnVerticalLimits
                        };
                        lines.Add(currentSecondLine);

                        var currentThirdLine = new Line(valveDriveType, lineColor)
                        {
                            From = nextPointOnVerticalLimits,
                            To = lengingYPointCurrent
                        };
                        lines.Add(currentThirdLine);
                        var currentFourthLine = new Line(valveDriveType, lineColor)
                        {
                            From = lengingYPointCurrent,
                            To = currentEndStepPoint
                        };
                        lines.Add(currentFourthLine);
                        var currentFifthLine = new Line(valveDriveType, lineColor)
                        {
                            ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                            PortFromTo = valveDriveConnection.TargetChildObject,
                            From = currentEndStepPoint,
                            To = endPoint
                        };
                        currentFifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                        lines.Add(currentFifthLine);
                        return;
                    }
                }

                // Generic fallback for opposite sides: step out, rise to the start row's next
                // upper track, cross to above the end step point, drop to it, and enter the end
                // port.
                var lastFirstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                var lastEndStepPoint = GetDistancePointDependingOnSegment(endPoint, targetSegmentNumber, endValveDrive);

                var firstLine2 = new Line(valveDriveType, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = lastFirstStepPoint
                };
                firstLine2.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine2);

                // The in/out sharing rules of the upper track apply only when the rows differ, the
                // start port is on the left or right side, and the type is an input or an output.
                var isInOrOutput = startValveDrive.Row != endValveDrive.Row && (startSegmentNumber == 4 || startSegmentNumber == 2) && IsInOrOutput(valveDriveType);
                var nextPointOnHorizontalLimit = new Point(lastFirstStepPoint.X, GetNextFreeYUpHorizontalLinePoint(startValveDrive, isInOrOutput));
                // The second corner sits on the claimed upper track, straight above or below the
                // end step point.
                var lastStepPoint = new Point(lastEndStepPoint.X, nextPointOnHorizontalLimit.Y);

                var secondLine2 = new Line(valveDriveType, lineColor)
                {
                    From = lastFirstStepPoint,
                    To = nextPointOnHorizontalLimit
                };
                lines.Add(secondLine2);
                var thirdLine2 = new Line(valveDriveType, lineColor)
                {
                    From = nextPointOnHorizontalLimit,
                    To = lastStepPoint
                };
                lines.Add(thirdLine2);
                var fourthLine2 = new Line(valveDriveType, lineColor)
                {
                    From = lastStepPoint,
                    To = lastEndStepPoint
                };
                lines.Add(fourthLine2);
                var fifthLine2 = new Line(valveDriveType, lineColor)
                {
                    ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                    PortFromTo = valveDriveConnection.TargetChildObject,
                    From = lastEndStepPoint,
                    To = endPoint
                };
                fifthLine2.SegmentNumberForPortLine = targetSegmentNumber;
                lines.Add(fifthLine2);
            }
        }

        /// <summary>
        /// Undoes the most recent track claim on one side of the drive's row or column by restoring
        /// the stored previous value. Only one level is kept, so a second call restores the same
        /// value again. pointToSet is a struct copy, so the caller's point does not change. Sides
        /// outside 1 to 4 change nothing.
        /// </summary>
        private void ResetLimit(ValveDriveViewModelBase valveDrive, int segmentNumber, Point pointToSet)
        {
            if (segmentNumber == 1)
            {
                // First throws InvalidOperationException if the drive's row has no limit; the
                // column lookups below behave the same way.
                var rowLimit = this.rowLimits.First(x => x.RowNumber == valveDrive.Row);
                rowLimit.UpperYValue = rowLimit.PreviousUpperYValue;
                pointToSet.Y = rowLimit.PreviousUpperYValue;
            }
            else if (segmentNumber == 2)
            {
                var currentColumnLimit = this.columnLimits.First(x => x.ColumnNumber == valveDrive.Column);
                currentColumnLimit.RightXValue = currentColumnLimit.PreviousRightXValue;
                pointToSet.X = currentColumnLimit.PreviousRightXValue;
            }
            else if (segmentNumber == 3)
            {
                var rowLimit = this.rowLimits.First(x => x.RowNumber == valveDrive.Row);
                rowLimit.BottomYValue = rowLimit.PreviousBottomYValue;
                pointToSet.Y = rowLimit.PreviousBottomYValue;
            }
            else if (segmentNumber == 4)
            {
                var currentColumnLimit = this.columnLimits.First(x => x.ColumnNumber == valveDrive.Column);
                currentColumnLimit.LeftXValue = currentColumnLimit.PreviousLeftXValue;
                pointToSet.X = currentColumnLimit.PreviousLeftXValue;
            }
        }

        /// <summary>
        /// True for Pump, Sampler, Waste, Detector and Column+Detector. A null type is in neither
        /// list and gives false.
        /// </summary>
        private bool IsInOrOutput(string type)
        {
            return this.toInOutputOrNormalTypeMapper["Input"].Contains(type) || this.toInOutputOrNormalTypeMapper["Output"].Contains(type);
        }

        /// <summary>
        /// Calculates the lines if the start and end valveDrive are the same
        /// </summary>
        /// <param name="startSegmentNumber"></param>
        /// <param name="targetSegmentNumber"></param>
        /// <param name="startValveDrive"></param>
        /// <param name="startPoint"></param>
        /// <param name="targetPoint"></param>
        /// <param name="type"></param>
        /// <param name="lines"></param>
        /// <param name="lineColor"></param>
        private void CalculateLinesForSameValveDrive(int startSegmentNumber, int targetSegmentNumber, ValveDriveViewModelBase startValveDrive, Point startPoint, Point targetPoint, string type, ObservableCollection<Line> lines, Color lineColor, Connection valveDriveConnection)
        {
            // Same side on one drive gives a U shape over the drive's next free track on that
            // side. Example: side 1 ports at (100,50) and (140,50), a plain type, and an upper
            // limit of 60 with no in/out claim before. The track is then 35, giving
            // (100,50)->(100,35)->(140,35)->(140,50).
            if (startSegmentNumber == targetSegmentNumber)
            {
                Point startNextPoint, nextPoint;
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    // Top ports use the row's upper track and bottom ports its bottom track, with
                    // the in/out rules applied. Left and right ports use column tracks, which have
                    // no such rules.
                    double nextPointNumberHorizontal = startSegmentNumber == 1 ? GetNextFreeYUpHorizontalLinePoint(startValveDrive, IsInOrOutput(type)) : GetNextFreeYBottomHorizontalLinePoint(startValveDrive, IsInOrOutput(type));
                    startNextPoint = new Point(startPoint.X, nextPointNumberHorizontal);
                    nextPoint = new Point(targetPoint.X, startNextPoint.Y);
                }
                else
                {
                    var nextPointNumberVertical = startSegmentNumber == 4 ? GetNextFreeXLeftVerticalLinePoint(startValveDrive) : GetNextFreeXRightVerticalLinePoint(startValveDrive);
                    startNextPoint = new Point(nextPointNumberVertical, startPoint.Y);
                    nextPoint = new Point(startNextPoint.X, targetPoint.Y);
                }
                var firstLine = new Line(type, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = startNextPoint
                };
                firstLine.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine);
                var secondLine = new Line(type, lineColor)
                {
                    From = startNextPoint,
                    To = nextPoint
                };
                lines.Add(secondLine);
                var thirdLine = new Line(type, lineColor)
                {
                    ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                    PortFromTo = valveDriveConnection.TargetChildObject,
                    From = nextPoint,
                    To = targetPoint
                };
                thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                lines.Add(thirdLine);
            }
            else if (Math.Abs(startSegmentNumber - targetSegmentNumber) == 1 ||
                     ((startSegmentNumber == 1 && targetSegmentNumber == 4) || (startSegmentNumber == 4 && targetSegmentNumber == 1)))//have same Segments but won't be rendered on one side because one is up/down and other left/right
            {
                // Both step points claim from the one drive's limits.
                var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                var endStepPoint = GetDistancePointDependingOnSegment(targetPoint, targetSegmentNumber, startValveDrive);

                var firstLine = new Line(type, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = firstStepPoint
                };
                firstLine.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine);

                var thirdLine = new Line(type, lineColor)
                {

                    ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                    PortFromTo = valveDriveConnection.TargetChildObject,
                    From = targetPoint,
                    To = endStepPoint
                };
                thirdLine.SegmentNumberForPortLine = targetSegmentNumber;
                lines.Add(thirdLine);

                var fifthStepPoint = new Point();
                if (startSegmentNumber == 1 || startSegmentNumber == 3)
                {
                    fifthStepPoint = new Point(endStepPoint.X, firstStepPoint.Y);
                }
                else if (startSegmentNumber == 2 || startSegmentNumber == 4)
                {
                    fifthStepPoint = new Point(firstStepPoint.X, endStepPoint.Y);
                }
                var secondLine = new Line(type, lineColor)
                {
                    From = firstStepPoint,
                    To = fifthStepPoint
                };
                lines.Add(secondLine);
                var fourthLine = new Line(type, lineColor)
                {
                    From = fifthStepPoint,
                    To = endStepPoint
                };
                lines.Add(fourthLine);
            }

            // Opposite sides on one drive. Both ends step out, then the route passes a third side
            // on a newly claimed track. A top start goes around the right of the column, a bottom
            // start around the left, a right start below the row, and a left start above it.
            if (Math.Abs(startSegmentNumber - targetSegmentNumber) == 2)
            {
                var firstStepPoint = GetDistancePointDependingOnSegment(startPoint, startSegmentNumber, startValveDrive);
                var endStepPoint = GetDistancePointDependingOnSegment(targetPoint, targetSegmentNumber, startValveDrive);

                var firstLine = new Line(type, lineColor)
                {
                    ValveDriveFromFrom = valveDriveConnection.StartParentObject,
                    PortFromFrom = valveDriveConnection.StartChildObject,
                    From = startPoint,
                    To = firstStepPoint
                };
                firstLine.SegmentNumberForPortLine = startSegmentNumber;
                lines.Add(firstLine);
                var inOrOutput = IsInOrOutput(type);
                Point point = new Point();
                Point secondPoint = new Point();
                if (startSegmentNumber == 1)
                {
                    // Top-side loops go around the right of the column and bottom-side loops
                    // around the left.
                    point = new Point(GetNextFreeXRightVerticalLinePoint(startValveDrive), firstStepPoint.Y);
                    secondPoint = new Point(point.X, endStepPoint.Y);
                }
                else if (startSegmentNumber == 3)
                {
                    point = new Point(GetNextFreeXLeftVerticalLinePoint(startValveDrive), firstStepPoint.Y);
                    secondPoint = new Point(point.X, endStepPoint.Y);
                }
                else if (startSegmentNumber == 2)
                {
                    // Right-side loops go below the row and left-side loops above it, both with
                    // the in/out rules applied.
                    point = new Point(firstStepPoint.X, GetNextFreeYBottomHorizontalLinePoint(startValveDrive, inOrOutput));
                    secondPoint = new Point(endStepPoint.X, point.Y);
                }
                else if (startSegmentNumber == 4)
                {
                    point = new Point(firstStepPoint.X, GetNextFreeYUpHorizontalLinePoint(startValveDrive, inOrOutput));
                    secondPoint = new Point(endStepPoint.X, point.Y);
                }

                // The end port line runs from the port to its step point and is added before the
                // detour lines.
                var fifthLine = new Line(type, lineColor)
                {
                    ValveDriveFromTo = valveDriveConnection.TargetParentObject,
                    PortFromTo = valveDriveConnection.TargetChildObject,
                    From = targetPoint,
                    To = endStepPoint
                };
                fifthLine.SegmentNumberForPortLine = targetSegmentNumber;
                lines.Add(fifthLine);

                var secondLine = new Line(type, lineColor)
                {
                    From = firstStepPoint,
                    To = point
                };
                lines.Add(secondLine);
                var thirdLine = new Line(type, lineColor)
                {
                    From = point,
                    To = secondPoint
                };
                lines.Add(thirdLine);
                var fourthLine = new Line(type, lineColor)
                {
                    From = secondPoint,
                    To = endStepPoint
                };
                lines.Add(fourthLine);
            }
        }

        /// <summary>
        /// Adds a centred tool icon for the segment from p1 to p2. In/out types get no icon here. A
        /// vertical segment adds "R" to the short name so the rotated image is used; for example,
        /// Loop gives "L", or "LR" on a vertical line.
        /// </summary>
        private void SetType(string type, Point p1, Point p2, ObservableCollection<Type> types)
        {
            if (type != null)
            {
                var specialType = new Type();
                // TryGetValue leaves result null for an unknown type, and that name then finds no
                // image.
                this.typeMapper.TryGetValue(type, out var result);
                specialType.Name = result;
                var center = this.GetCenterOf2Points(p1, p2);
                if (IsInOrOutput(type))
                {
                    return;
                }
                // A vertical segment (equal X) selects the rotated image name.
                if (Math.Abs(p1.X - p2.X) < this.TOLERANCE)
                {
                    specialType.Name = result + "R";
                }
                specialType.Icon = this.GetBitmapSource(specialType.Name);
                specialType.Point = center;
                types.Add(specialType);
            }
        }

        /// <summary>
        /// Resolves a short icon name to an image through ControlImages. Capillary names, and any
        /// name not listed such as "S" or "PR", return null.
        /// </summary>
        private BitmapSource GetBitmapSource(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (name.Equals("L"))
            {
                return ControlImages.GetBitmapSource("Loop");
            }
            else if (name.Equals("LR"))
            {
                return ControlImages.GetBitmapSource("LoopRotated");
            }
            else if (name.Equals("P"))
            {
                return ControlImages.GetBitmapSource("Pump");
            }
            else if (name.Equals("C"))
            {
                return ControlImages.GetBitmapSource("Column");
            }
            else if (name.Equals("D"))
            {
                return ControlImages.GetBitmapSource("Detector");
            }
            else if (name.Equals("CD"))
            {
                return ControlImages.GetBitmapSource("ColumnDetector");
            }
            else if (name.Equals("CDR"))
            {
                return ControlImages.GetBitmapSource("ColumnDetectorR");
            }
            else if (name.Equals("CDL"))
            {
                return ControlImages.GetBitmapSource("ColumnDetectorL");
            }
            else if (name.Equals("CR"))
            {
                return ControlImages.GetBitmapSource("ColumnRotated");
            }
            else if (name.Equals("SL"))
            {
                return ControlImages.GetBitmapSource("InjectorL");
            }
            else if (name.Equals("SR"))
            {
                return ControlImages.GetBitmapSource("InjectorR");
            }
            else if (name.Equals("CA"))
            {
                return null; // <-- Noy used in the Eluent Field, therefor needed
            }
            else if (name.Equals("T"))
            {
                return ControlImages.GetBitmapSource("Trap");
            }
            else if (name.Equals("CAR"))
            {
                return null; // <-- Noy used in the Eluent Field, therefor needed
            }
            else if (name.Equals("TR"))
            {
                return ControlImages.GetBitmapSource("TrapRotated");
            }
            else if (name.Equals("W"))
            {
                return ControlImages.GetBitmapSource("Waste");
            }
            else if (name.Equals("ArrowUp"))
            {
                return ControlImages.GetBitmapSource("ArrowUp");
            }
            else if (name.Equals("ArrowDown"))
            {
                return ControlImages.GetBitmapSource("ArrowDown");
            }
            else if (name.Equals("ArrowLeft"))
            {
                return ControlImages.GetBitmapSource("ArrowLeft");
            }
            else if (name.Equals("ArrowRight"))
            {
                return ControlImages.GetBitmapSource("ArrowRight");
            }
            return null;
        }

        /// <summary>
        /// Places an icon at a given point, with no rotation suffix and no in/out filtering, unlike
        /// the two-point overload.
        /// </summary>
        private void SetType(string type, Point point, ObservableCollection<Type> types)
        {
            if (type != null)
            {
                var specialType = new Type();
                this.typeMapper.TryGetValue(type, out var result);
                specialType.Name = result;
                specialType.Point = point;
                specialType.Icon = this.GetBitmapSource(specialType.Name);

                types.Add(specialType);
            }
        }

        /// <summary>
        /// Moves a point by the port radius toward the side named by the segment: 1 up, 2 right, 3
        /// down, 4 left. Point is a struct, so the parameter is a copy that is modified and
        /// returned. Example: (100,100) with radius 6 and segment 2 gives (106,100). Any other
        /// segment returns the point unchanged.
        /// </summary>
        private Point TransformPoint(Point point, int segmentNumber, int portradius)
        {
            if (segmentNumber == 1)
            {
                point.Y = point.Y - portradius;
            }
            else if (segmentNumber == 2)
            {
                point.X = point.X + portradius;
            }
            else if (segmentNumber == 3)
            {
                point.Y = point.Y + portradius;
            }
            else if (segmentNumber == 4)
            {
                point.X = point.X - portradius;
            }
            return point;
        }

        /// <summary>
        /// Gets the center of two points and removes the icon offset
        /// -> So the center of the icon, is the center of his middle point
        /// </summary>
        private Point GetCenterOf2Points(Point startPoint, Point endPoint)
        {
            // Only axis-aligned pairs are handled; any other pair leaves the result at (0,0).
            // Example: (100,50) and (100,150) give a difference of 50 and the result (80,80),
            // which is the midpoint shifted up and left by iconOffset.
            var centerOfAllPoints = new Point();
            if (Math.Abs(startPoint.X - endPoint.X) < TOLERANCE)//#1
            {
                var difference = Math.Abs(startPoint.Y - endPoint.Y) / 2;
                if (startPoint.Y < endPoint.Y)
                {
                    centerOfAllPoints.X = startPoint.X - iconOffset;
                    centerOfAllPoints.Y = startPoint.Y + difference - iconOffset;
                }
                else
                {
                    centerOfAllPoints.X = startPoint.X - iconOffset;
                    centerOfAllPoints.Y = endPoint.Y + difference - iconOffset;
                }
            }
            else if (Math.Abs(startPoint.Y - endPoint.Y) < TOLERANCE)//#2
            {
                var difference = Math.Abs(startPoint.X - endPoint.X) / 2;
                if (startPoint.X < endPoint.X)
                {
                    centerOfAllPoints.Y = startPoint.Y - iconOffset;
                    centerOfAllPoints.X = startPoint.X + difference - iconOffset;
                }
                else
                {
                    centerOfAllPoints.Y = startPoint.Y - iconOffset;
                    centerOfAllPoints.X = endPoint.X + difference - iconOffset;
                }
            }
            return centerOfAllPoints;
        }

        /// <summary>
        /// Split the horizontal lines depending on the intersection points of the vertical lines
        /// </summary>
        /// <param name="connections"></param>
        private void SplitLinesThroughIntersectionLines(List<Connection> connections)
        {
            // For each recorded crossing and each connection, the first horizontal line at the
            // crossing's Y whose X span contains the crossing's X is replaced by two lines meeting
            // at the crossing point. The new lines carry only type and colour, so drive and port
            // tags on the old line are dropped. A crossing recorded for one connection can split
            // another connection's line.
            foreach (var crossingPoint in this.allCrossingPoints)
            {
                foreach (var connection in connections)
                {
                    // The X span test here includes both ends, unlike the strict test in
                    // GetCrossingPoints.
                    var intersectingLines = connection.Lines
                                                      .Where(y => Math.Abs(y.From.Y - y.To.Y) < TOLERANCE)
                                                      .Where(x => Math.Abs(x.From.Y - crossingPoint.Y) < TOLERANCE)
                                                      .Where(x => x.From.X <= crossingPoint.X && crossingPoint.X <= x.To.X || x.To.X <= crossingPoint.X && crossingPoint.X <= x.From.X)
                                                      .ToList();

                    if (intersectingLines.Any())
                    {
                        var currentFromPoint = intersectingLines.First().From;
                        var currentToPoint = intersectingLines.First().To;
                        var currentLineType = intersectingLines.First().Type;
                        var currentStroke = intersectingLines.First().Stroke;
                        connection.Lines.Remove(intersectingLines.FirstOrDefault());
                        // The two halves keep the old line's type and stroke colour, so the
                        // horizontal line now has an end exactly at the crossing.
                        connection.Lines.Add(new Line(currentLineType, currentStroke.Color) { From = currentFromPoint, To = crossingPoint });
                        connection.Lines.Add(new Line(currentLineType, currentStroke.Color) { From = crossingPoint, To = currentToPoint });
                    }
                }
            }
        }

        /// <summary>
        /// Looks for crossing points for the intersection line
        /// -> remove actual line and add the motion lines
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="horizontalLines"></param>
        private List<IntersectionLine> GetCrossingPoints(Connection connection, List<Line> horizontalLines)
        {
            // Tests each vertical line of the connection against every horizontal line, including
            // the connection's own. The tests are strict, so lines that only touch at an end or a
            // corner do not count. Each hit is kept per vertical line and also added to
            // allCrossingPoints.
            var intersectionlines = new List<IntersectionLine>();
            foreach (var line in connection.Lines)
            {
                if (Math.Abs(line.From.X - line.To.X) < TOLERANCE)//this is only for the vertical lines
                {
                    var intersectPoints = new List<Point>();
                    foreach (var horLine in horizontalLines)
                    {
                        var fromLeft = Math.Min(horLine.From.X, horLine.To.X);
                        var toRight = Math.Max(horLine.From.X, horLine.To.X);

                        var fromDown = Math.Min(line.From.Y, line.To.Y);
                        var toUp = Math.Max(line.From.Y, line.To.Y);

                        if (fromLeft < line.From.X && line.From.X < toRight && fromDown < horLine.From.Y && horLine.From.Y < toUp)
                        {
                            // The crossing lies at the vertical line's X and the horizontal line's
                            // Y.
                            intersectPoints.Add(new Point(line.From.X, horLine.From.Y));
                            this.allCrossingPoints.Add(new Point(line.From.X, horLine.From.Y));
                        }
                    }
                    // Only vertical lines with at least one crossing are returned and later
                    // removed.
                    if (intersectPoints.Any())
                    {
                        var inter = new IntersectionLine(intersectPoints, line);
                        intersectionlines.Add(inter);
                    }
                }
            }
            //add the new points and remove the old vertical lines
            foreach (var intersectionLine in intersectionlines)
            {
                // Crossed vertical lines are removed after the scan, since removing items from
                // connection.Lines while enumerating it would throw. GetIntersectionLines rebuilds
                // them from the returned pieces.
                connection.Lines.Remove(intersectionLine.VerticalLine);
            }
            return intersectionlines;
        }

        /// <summary>
        /// Gets all horizontal lines
        /// </summary>
        /// <param name="connections"></param>
        /// <returns></returns>
        private List<Line> GetAllHorizontalLines(List<Connection> connections)
        {
            // Collects references to every horizontal line of all connections. SetLines takes this
            // snapshot before any hops are added.
            var allHorizontalLines = new List<Line>();

            foreach (var connection in connections)
            {
                foreach (var line in connection.Lines)
                {
                    if (Math.Abs(line.From.Y - line.To.Y) < TOLERANCE)//this is only for the horizontal lines
                    {
                        allHorizontalLines.Add(line);
                    }
                }
            }
            return allHorizontalLines;
        }

        /// <summary>
        /// This method is to draw the lines not unde valvedrives
        /// It gets all vertical lines to put them out from valveDrive then
        /// </summary>
        /// <param name="connections"></param>
        private void GetAllVerticalLinesAndManipulateThem(List<Connection> connections)
        {
            // The local step of 2.5 hides the class field. Vertical lines that are not port lines
            // are lengthened by 2.5 at both ends; for example, (50,100)->(50,200) becomes
            // (50,97.5)->(50,202.5). Port lines are lengthened only at one end: the smaller-Y end
            // on side 1 and the larger-Y end on side 3.
            var step = 2.5;
            foreach (var connection in connections)
            {
                foreach (var line in connection.Lines)
                {
                    if (Math.Abs(line.From.X - line.To.X) < TOLERANCE) //this is only for the vertical lines
                    {
                        //2=> Line will not be unde a valvedirve
                        if (!line.IsPortLine)
                        {
                            if (line.From.Y < line.To.Y)
                            {
                                line.From = new Point(line.From.X, line.From.Y - step);
                                line.To = new Point(line.To.X, line.To.Y + step);
                            }
                            else
                            {
                                line.From = new Point(line.From.X, line.From.Y + step);
                                line.To = new Point(line.To.X, line.To.Y - step);
                            }
                        }
                        // make it smaller if the line comes from the outside to the port
                        else if (Math.Abs(line.From.X - line.To.X) < TOLERANCE)
                        {
                            if (line.From.Y < line.To.Y)
                            {
                                if (line.SegmentNumberForPortLine == 1)
                                {
                                    line.From = new Point(line.From.X, line.From.Y - step);
                                }
                                if (line.SegmentNumberForPortLine == 3)
                                {
                                    line.To = new Point(line.To.X, line.To.Y + step);
                                }
                            }
                            else
                            {
                                if (line.SegmentNumberForPortLine == 1)
                                {
                                    line.To = new Point(line.To.X, line.To.Y - step);
                                }
                                if (line.SegmentNumberForPortLine == 3)
                                {
                                    line.From = new Point(line.From.X, line.From.Y + step);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every crossed vertical line of one connection with hops at its crossings plus
        /// two remaining vertical pieces. line1 runs from the upper end down to the first hop, and
        /// line2 from the last hop to the lower end. Example: (100,0)-&gt;(100,200) crossed at
        /// (100,80) becomes (100,0)-&gt;(100,72), the hop
        /// (100,72)-&gt;(108,72)-&gt;(108,88)-&gt;(100,88), and (100,88)-&gt;(100,200).
        /// </summary>
        private void GetIntersectionLines(Connection connection, List<Line> horizontalLines)
        {
            var crossingPoints = this.GetCrossingPoints(connection, horizontalLines);

            foreach (var crossPoints in crossingPoints)
            {
                var lines = this.CalculateIntersectionLinesForAllIntersectionPointsOfOneLine(crossPoints.CrossingPoints, crossPoints.VerticalLine.Type, crossPoints.VerticalLine.Stroke.Color);

                // Hop lines sorted by starting Y. The first begins crossingDistancePoint above the
                // smallest crossing Y and the last ends crossingDistancePoint below the largest,
                // which gives the ends of the two remaining pieces.
                var sortedBeginning = lines.OrderBy(x => x.From.Y);

                var line1 = new Line(crossPoints.VerticalLine.Type, crossPoints.VerticalLine.Stroke.Color);
                var line2 = new Line(crossPoints.VerticalLine.Type, crossPoints.VerticalLine.Stroke.Color);

                if (crossPoints.VerticalLine.From.Y < crossPoints.VerticalLine.To.Y)
                {
                    // The port tag moves to the piece that keeps the port end: side 1 goes to
                    // line2, the piece with the larger Y, and side 3 goes to line1.
                    if (crossPoints.VerticalLine.IsPortLine)
                    {
                        if (crossPoints.VerticalLine.SegmentNumberForPortLine == 1)
                        {
                            line2.SegmentNumberForPortLine = 1;
                        }
                        if (crossPoints.VerticalLine.SegmentNumberForPortLine == 3)
                        {
                            line1.SegmentNumberForPortLine = 3;
                        }
                        crossPoints.VerticalLine.IsPortLine = false;
                    }
                    line1.To = sortedBeginning.First().From;
                    line1.From = crossPoints.VerticalLine.From;
                    line2.From = sortedBeginning.Last().To;
                    line2.To = crossPoints.VerticalLine.To;
                }
                else
                {
                    if (crossPoints.VerticalLine.IsPortLine)
                    {
                        if (crossPoints.VerticalLine.SegmentNumberForPortLine == 1)
                        {
                            line2.SegmentNumberForPortLine = 1;
                        }
                        if (crossPoints.VerticalLine.SegmentNumberForPortLine == 3)
                        {
                            line1.SegmentNumberForPortLine = 3;
                        }
                        crossPoints.VerticalLine.IsPortLine = false;
                    }
                    line1.From = crossPoints.VerticalLine.To;
                    line1.To = sortedBeginning.First().From;
                    line2.From = sortedBeginning.Last().To;
                    line2.To = crossPoints.VerticalLine.From;
                }

                // Hops and the two end pieces are added to the same connection's Lines, taking the
                // place of the vertical line removed in GetCrossingPoints.
                foreach (var endLine in lines)
                {
                    connection.Lines.Add(endLine);
                }
                connection.Lines.Add(line1);
                connection.Lines.Add(line2);
            }
        }

        /// <summary>
        /// Draws a three-line bracket around a crossing: across to the right at
        /// crossingDistancePoint above, down by 2 * crossingDistancePoint, then back left to the
        /// vertical line's X.
        /// </summary>
        private List<Line> CalculateIntersectionLinesForOnePoint(Point point, string type, Color lineColor)
        {
            var firstLine = new Line(type, lineColor) { From = new Point(point.X, point.Y - this.crossingDistancePoint), To = new Point(point.X + this.crossingDistancePoint, point.Y - this.crossingDistancePoint) };
            var secondLine = new Line(type, lineColor) { From = firstLine.To };
            secondLine.To = new Point(firstLine.To.X, firstLine.To.Y + (2 * this.crossingDistancePoint));
            var thirdLine = new Line(type, lineColor) { From = secondLine.To };
            thirdLine.To = new Point(secondLine.To.X - this.crossingDistancePoint, secondLine.To.Y);
            return new List<Line> { firstLine, secondLine, thirdLine };
        }

        /// <summary>
        /// Sorts the crossings by Y and adds a hop for each. Between neighbouring crossings, a
        /// vertical connector runs from crossingDistancePoint below one crossing to
        /// crossingDistancePoint above the next. Example: crossings at Y 80 and 130 on X 100 give
        /// the connector (100,88)-&gt;(100,122).
        /// </summary>
        private List<Line> CalculateIntersectionLinesForAllIntersectionPointsOfOneLine(List<Point> intersectionPoints, string type, Color lineColor)
        {
            var allLines = new List<Line>();
            intersectionPoints = intersectionPoints.OrderBy(x => x.Y).ToList();
            for (var i = 0; i < intersectionPoints.Count(); i++)
            {
                foreach (var line in this.CalculateIntersectionLinesForOnePoint(intersectionPoints[i], type, lineColor))
                {
                    allLines.Add(line);
                }

                // A connector joins a crossing to the next one, so the last crossing adds none.
                if (intersectionPoints.Count() >= 2)
                {
                    if (i != intersectionPoints.Count - 1)
                    {
                        var verticalLine = new Line(type, lineColor);
                        if (intersectionPoints[i].Y > intersectionPoints[i + 1].Y)
                        {
                            verticalLine.From = new Point(intersectionPoints[i].X, intersectionPoints[i].Y - this.crossingDistancePoint);
                            verticalLine.To = new Point(intersectionPoints[i + 1].X, intersectionPoints[i + 1].Y + this.crossingDistancePoint);
                        }
                        else
                        {
                            verticalLine.From = new Point(intersectionPoints[i].X, intersectionPoints[i].Y + this.crossingDistancePoint);
                            verticalLine.To = new Point(intersectionPoints[i + 1].X, intersectionPoints[i + 1].Y - this.crossingDistancePoint);
                        }
                        allLines.Add(verticalLine);
                    }
                }
            }
            return allLines;
        }

        /// <summary>
        /// Claims the next free track on the given side of the drive and returns the point moved
        /// onto it: X or Y is replaced and the other coordinate is kept. Each call moves a limit. A
        /// side outside 1 to 4 returns the point unchanged without claiming anything.
        /// </summary>
        private Point GetDistancePointDependingOnSegment(Point point, int segmentNumber, ValveDriveViewModelBase valveDrive)
        {
            if (segmentNumber == 1)
            {
                point.Y = this.GetNextFreeYUpHorizontalLinePoint(valveDrive);
            }
            else if (segmentNumber == 2)
            {
                point.X = this.GetNextFreeXRightVerticalLinePoint(valveDrive);
            }
            else if (segmentNumber == 3)
            {
                point.Y = this.GetNextFreeYBottomHorizontalLinePoint(valveDrive);
            }
            else if (segmentNumber == 4)
            {
                point.X = this.GetNextFreeXLeftVerticalLinePoint(valveDrive);
            }
            return point;
        }

        /// <summary>
        /// Moves the column's left limit one step outward and returns it, keeping the old value for
        /// ResetLimit. Example: LeftXValue 165 returns 140 and stores 140, so the next call returns
        /// 115.
        /// </summary>
        private double GetNextFreeXLeftVerticalLinePoint(ValveDriveViewModelBase valveDrive)
        {
            var currentColumnLimit = this.columnLimits.First(x => x.ColumnNumber == valveDrive.Column);
            var xvalue = currentColumnLimit.LeftXValue - step;
            currentColumnLimit.PreviousLeftXValue = currentColumnLimit.LeftXValue;
            currentColumnLimit.LeftXValue = xvalue;
            return xvalue;
        }

        /// <summary>
        /// Right counterpart: RightXValue 235 returns 260, then 285 on the next call.
        /// </summary>
        private double GetNextFreeXRightVerticalLinePoint(ValveDriveViewModelBase valveDrive)
        {
            var currentColumnLimit = this.columnLimits.First(x => x.ColumnNumber == valveDrive.Column);
            var xvalue = currentColumnLimit.RightXValue + step;
            currentColumnLimit.PreviousRightXValue = currentColumnLimit.RightXValue;
            currentColumnLimit.RightXValue = xvalue;
            return xvalue;
        }

        /// <summary>
        /// Chooses the next upper Y for the row. Example: UpperYValue 60 gives 35 for a plain
        /// request. A following in/out request then gives -15, and an in/out request from another
        /// drive after that gives -15 again.
        /// </summary>
        private double GetNextFreeYUpHorizontalLinePoint(ValveDriveViewModelBase valveDrive, bool isInOrOutput = false)
        {
            var currentRowLimit = this.rowLimits.First(x => x.RowNumber == valveDrive.Row);
            var nextYValue = 0d;
            // Reuse branch: an in/out request that follows an in/out claim by a different drive,
            // for a drive not in the memory list, takes the current track unchanged.
            if (isInOrOutput && currentRowLimit.IsLastUpperInOrOutputType && !valveDrive.ParentName.Equals(currentRowLimit.IsLastUpperValveName) && !MemoryForInOrOutputGetNextFreeYUpHorizontalLinePoint.Contains(valveDrive.ParentName))
            {
                nextYValue = currentRowLimit.UpperYValue;
            }
            else if ((currentRowLimit.IsLastUpperInOrOutputType || isInOrOutput) && !currentRowLimit.IsFirstUpperLimit || MemoryForInOrOutputGetNextFreeYUpHorizontalLinePoint.Contains(valveDrive.ParentName))
            {
                // Double step: the last or current claim is in/out and the row has had a claim
                // before, or the drive is in the memory list. Any other request moves a single
                // step.
                nextYValue = currentRowLimit.UpperYValue - (2 * step);
                currentRowLimit.IsFirstUpperLimit = false;
            }
            else
            {
                nextYValue = currentRowLimit.UpperYValue - step;
                currentRowLimit.IsFirstUpperLimit = false;
            }
            // Records the claim: the old value for ResetLimit, plus whether the claim was in/out
            // and for which drive, so the next request can decide on reuse. Plain claims store "X"
            // as the drive name.
            currentRowLimit.PreviousUpperYValue = currentRowLimit.UpperYValue;
            currentRowLimit.UpperYValue = nextYValue;
            currentRowLimit.IsLastUpperInOrOutputType = isInOrOutput;
            currentRowLimit.IsLastUpperValveName = isInOrOutput ? valveDrive.ParentName : "X";
            return nextYValue;
        }

        /// <summary>
        /// Bottom counterpart, which moves Y by adding step. Unlike the upper method, it adds the
        /// drive's name to its memory list on every moving claim, so a drive's second bottom
        /// request always moves two steps. Example: BottomYValue 140 gives 165 for a first plain
        /// request, and 215 for the next request by the same drive.
        /// </summary>
        private double GetNextFreeYBottomHorizontalLinePoint(ValveDriveViewModelBase valveDrive, bool isInOrOutput = false)
        {
            var currentRowLimit = this.rowLimits.First(x => x.RowNumber == valveDrive.Row);
            var nextYValue = 0d;
            if (isInOrOutput && currentRowLimit.IsLastBottomInOrOutputType && !valveDrive.ParentName.Equals(currentRowLimit.IsLastBottomValveName) && !MemoryForInOrOutputGetNextFreeYBottomHorizontalLinePoint.Contains(valveDrive.ParentName))
            {
                nextYValue = currentRowLimit.BottomYValue;
            }
            else if ((currentRowLimit.IsLastBottomInOrOutputType || isInOrOutput) && !currentRowLimit.IsFirstBottomLimit || MemoryForInOrOutputGetNextFreeYBottomHorizontalLinePoint.Contains(valveDrive.ParentName))
            {
                nextYValue = (2 * step) + currentRowLimit.BottomYValue;
                currentRowLimit.IsFirstBottomLimit = false;
                MemoryForInOrOutputGetNextFreeYBottomHorizontalLinePoint.Add(valveDrive.ParentName);
            }
            else
            {
                nextYValue = step + currentRowLimit.BottomYValue;
                currentRowLimit.IsFirstBottomLimit = false;
                MemoryForInOrOutputGetNextFreeYBottomHorizontalLinePoint.Add(valveDrive.ParentName);
            }
            currentRowLimit.PreviousBottomYValue = currentRowLimit.BottomYValue;
            currentRowLimit.BottomYValue = nextYValue;
            currentRowLimit.IsLastBottomInOrOutputType = isInOrOutput;
            // Plain claims store null as the last drive name, where the upper method stores "X".
            currentRowLimit.IsLastBottomValveName = isInOrOutput ? valveDrive.ParentName : null;
            return nextYValue;
        }

        /// <summary>
        /// Calls the needed methods to calculate all lines between all valveDrives
        /// </summary>
        /// <param name="valveDriveViewModels"></param>
        /// <param name="valveDriveConnections"></param>
        public void CalculateLines(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, List<Connection> valveDriveConnections, ObservableCollection<Type> types)
        {
            // Builds a segment map for every drive from its port list, then routes each connection
            // into its own Lines collection in list order. That order fixes which connections get
            // the inner tracks. An empty drive collection does nothing.
            if (!valveDriveViewModels.Any())
            {
                return;
            }
            var valveDriveSegments = new List<ValveDriveSegments>();

            foreach (var valveDriveViewModel in valveDriveViewModels)
            {
                var currentValveDriveSegments = new ValveDriveSegments(valveDriveViewModel.PortList.ToList(), valveDriveViewModel.ParentName);
                valveDriveSegments.Add(currentValveDriveSegments);
            }

            foreach (var valveDriveConnection in valveDriveConnections)
            {
                // Each connection's own Lines collection receives its segments.
                this.CalculateConnections(valveDriveConnection, valveDriveSegments, valveDriveConnection.Lines, valveDriveViewModels, types);
            }
        }

        /// <summary>
        /// Reverses the rewrite CalculateConnections makes on selector ends, where port 0 becomes
        /// CenterPortNumber, so a new calculation sees port 0 again and redraws the link to the
        /// centre port. Only ends whose drive is a selector are changed.
        /// </summary>
        private void ResetSelectorValveDriveConnection(IEnumerable<ValveDriveViewModelBase> selectorValveDrives, Connection valveDriveConnection)
        {
            if (selectorValveDrives != null && selectorValveDrives.Any())
            {
                if (selectorValveDrives.FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.StartParentObject)) != null)
                {
                    if (valveDriveConnection.StartChildObject == ValveDriveViewModelBase.CenterPortNumber)
                    {
                        valveDriveConnection.StartChildObject = 0;
                    }
                }
                if (selectorValveDrives.FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject)) != null)
                {
                    if (valveDriveConnection.TargetChildObject == ValveDriveViewModelBase.CenterPortNumber)
                    {
                        valveDriveConnection.TargetChildObject = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all valveDrive connections with unknown valveDrives or invalid ports
        /// </summary>
        /// <param name="valveDriveViewModels"></param>
        /// <param name="valveDriveConnections"></param>
        /// <returns></returns>
        public bool RemoveWrongConnections(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, List<Connection> valveDriveConnections)
        {
            // Removes connections, in place, that name an unknown drive, use port 0 on a
            // non-selector, or use a port outside 0 to the drive's port count; it returns whether
            // any were removed. The loop runs over a copy so that removal is possible. Selector
            // ends are first reset from CenterPortNumber to 0. Example: port 7 on a drive with six
            // ports is removed.
            var selectorValveDrives = valveDriveViewModels.Where(x => x is SelectorDriveViewModel).ToList();
            var wasRemoved = false;
            foreach (var connection in valveDriveConnections.ToList())
            {
                this.ResetSelectorValveDriveConnection(selectorValveDrives, connection);
                // A null parent is allowed, so connections with one free end stay; only a named
                // but unknown drive removes the connection.
                if ((connection.StartParentObject != null && !valveDriveViewModels.Any(x => x.ParentName.Equals(connection.StartParentObject)))
                || (connection.TargetParentObject != null && !valveDriveViewModels.Any(x => x.ParentName.Equals(connection.TargetParentObject))))
                {
                    valveDriveConnections.Remove(connection);
                    wasRemoved = true;
                    continue;
                }
                // Port 0 is kept only when the drive at that end is a selector.
                if (connection.StartChildObject == 0 || connection.TargetChildObject == 0)
                {
                    if ((connection.StartParentObject != null && connection.StartChildObject == 0 && !(valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(connection.StartParentObject)) is SelectorDriveViewModel)) ||
                        (connection.TargetParentObject != null && connection.TargetChildObject == 0 && !(valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(connection.TargetParentObject)) is SelectorDriveViewModel)))
                    {
                        valveDriveConnections.Remove(connection);
                        wasRemoved = true;
                        continue;
                    }
                }
                var startParent = connection.StartParentObject;
                var targetParent = connection.TargetParentObject;
                var startChildConnection = connection.StartChildObject;
                var targetChildConnection = connection.TargetChildObject;
                var startValveDrive = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(startParent));
                if (startValveDrive != null)
                {
                    // A start drive with exactly one port skips the range check, and this continue
                    // also skips the target-side check below.
                    if (startValveDrive.PortList.Count == 1)
                    {
                        continue;
                    }
                    if (0 > startChildConnection || startChildConnection > startValveDrive.PortList.Count)
                    {
                        valveDriveConnections.Remove(connection);
                        wasRemoved = true;
                        continue;
                    }
                }

                var endValveDrive = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(targetParent));
                // A target drive with exactly one port skips the check.
                if (endValveDrive != null && endValveDrive.PortList.Count != 1)
                {
                    // Port numbers from 0 up to and including the port count pass.
                    if (0 > targetChildConnection || targetChildConnection > endValveDrive.PortList.Count)
                    {
                        valveDriveConnections.Remove(connection);
                        wasRemoved = true;
                    }
                }
            }
            return wasRemoved;
        }

        /// <summary>
        /// Sets the type icon of a connection whose type is a tool
        /// </summary>
        /// <param name="valveDriveViewModels"></param>
        /// <param name="valveDriveConnection"></param>
        /// <param name="types"></param>
        private void HandleTypes(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, Connection valveDriveConnection, ObservableCollection<Type> types)
        {
            // Only Tool types get an icon here. If both ends are on one drive or in one column,
            // the icon sits at the centre of the longest line. Otherwise it is placed at the
            // EndPoint X of the drive with the smaller column number, iconOffset above the longest
            // horizontal line.
            if (this.toInOutputOrNormalTypeMapper["Tool"].Contains(valveDriveConnection.Type))
            {
                // Measured after the crossing splits in SetLines, so a split line counts as its
                // separate pieces.
                var longestLine = this.GetLongestValveDriveConnectionLine(valveDriveConnection);
                if (valveDriveConnection.StartParentObject.Equals(valveDriveConnection.TargetParentObject))
                {
                    this.SetType(valveDriveConnection.Type, longestLine.From, longestLine.To, types);
                }
                else if (!valveDriveConnection.StartParentObject.Equals(valveDriveConnection.TargetParentObject))
                {
                    var startValveDrive = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.StartParentObject));
                    var endValveDrive = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(valveDriveConnection.TargetParentObject));
                    if (startValveDrive == null || endValveDrive == null)
                    {
                        return;
                    }

                    if (startValveDrive.Column == endValveDrive.Column)
                    {
                        this.SetType(valveDriveConnection.Type, longestLine.From, longestLine.To, types);
                    }
                    else if (startValveDrive.Column != endValveDrive.Column)
                    {
                        var longestHorizontalLine = this.GetLongestHorizontalLine(valveDriveConnection);
                        var frontOrBackLine = startValveDrive;

                        if (startValveDrive.Column > endValveDrive.Column)
                        {
                            frontOrBackLine = endValveDrive;
                        }
                        // The icon's X comes from the end point of the drive with the smaller
                        // column number; its Y is iconOffset above the longest horizontal line.
                        var originPoint = frontOrBackLine.EndPoint;
                        var currentPoint = new Point(originPoint.X, longestHorizontalLine.From.Y - this.iconOffset);
                        this.SetType(valveDriveConnection.Type, currentPoint, types);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the stub of a connection with a single valve end and adds its icon. Side 1 claims
        /// an upper track, rises to it and adds a horizontal line to just left of the drive. Side 3
        /// does the same below, ending near the drive's right edge. Sides 2 and 4 run horizontally
        /// to near the right or left edge. StartPointFromInOrOutput marks the free end for the
        /// arrow code.
        /// </summary>
        private void HandleInAndOutputConnection(string type, Color color, ValveDriveViewModelBase valveDrive, int segmentNumber, Point point, Connection valveDriveConnection, ObservableCollection<Line> lines, ObservableCollection<Type> types)
        {
            var line = new Line(type, color);
            var additionalLineForValveDrive = new Line(type, color);
            var pointToSet = new Point();
            var pointToSet2 = new Point();
            var specialType = new Type();
            this.typeMapper.TryGetValue(type, out var result);
            specialType.Name = result;
            if (segmentNumber == 1)
            {
                var pointnumber = this.GetNextFreeYUpHorizontalLinePoint(valveDrive, IsInOrOutput(type));
                pointToSet = new Point(point.X, pointnumber);
                // Example: drive StartPoint.X 200, port edge (230,100) and track 60 give the line
                // (230,100)->(230,60), the extra line (230,60)->(190,60), and the icon at
                // (150,40).
                pointToSet2 = new Point(valveDrive.StartPoint.X - this.iconOffset + 10, pointToSet.Y);

                specialType.Point = new Point(pointToSet2.X - this.iconOffset - 20, pointToSet2.Y - this.iconOffset);

                additionalLineForValveDrive.From = pointToSet;
                additionalLineForValveDrive.To = pointToSet2;
                additionalLineForValveDrive.Type = valveDriveConnection.Type;
                additionalLineForValveDrive.StartPointFromInOrOutput = pointToSet2;

                // Sampler and Column+Detector icons get "L" on sides 1 and 4, which end left of
                // the drive, and "R" on sides 2 and 3, for example "SL" and "SR".
                if (valveDriveConnection.Type.Equals("Sampler") || valveDriveConnection.Type.Equals("Column+Detector"))
                {
                    specialType.Name = result + "L";
                }
                line.SegmentNumberForPortLine = 1;
                additionalLineForValveDrive.SegmentNumberForPortLine = 1;
                lines.Add(additionalLineForValveDrive);
            }
            else if (segmentNumber == 2)
            {
                // Ends ValveDriveMargin / 3 to the left of the drive's EndPoint X.
                pointToSet = new Point(valveDrive.EndPoint.X - valveDrive.ValveDriveMargin / 3d, point.Y);
                specialType.Point = new Point(pointToSet.X, pointToSet.Y - this.iconOffset);
                if (valveDriveConnection.Type.Equals("Sampler") || valveDriveConnection.Type.Equals("Column+Detector"))
                {
                    specialType.Name = result + "R";
                }
                line.StartPointFromInOrOutput = pointToSet;
                line.SegmentNumberForPortLine = 2;

            }
            else if (segmentNumber == 3)
            {
                var pointnumber = this.GetNextFreeYBottomHorizontalLinePoint(valveDrive, IsInOrOutput(type));
                pointToSet = new Point(point.X, pointnumber);
                pointToSet2 = new Point(valveDrive.EndPoint.X - valveDrive.ValveDriveMargin / 3d, pointToSet.Y);
                specialType.Point = new Point(pointToSet2.X, pointToSet2.Y - this.iconOffset);

                if (valveDriveConnection.Type.Equals("Sampler") || valveDriveConnection.Type.Equals("Column+Detector"))
                {
                    specialType.Name = result + "R";
                }
                line.SegmentNumberForPortLine = 3;
                additionalLineForValveDrive.SegmentNumberForPortLine = 3;
                additionalLineForValveDrive.StartPointFromInOrOutput = pointToSet2;

                additionalLineForValveDrive.From = pointToSet;
                additionalLineForValveDrive.To = pointToSet2;
                additionalLineForValveDrive.Type = valveDriveConnection.Type;

                lines.Add(additionalLineForValveDrive);
            }
            else if (segmentNumber == 4)
            {
                // Example for side 4: drive StartPoint.X 200 and port edge (200,100) give the line
                // (200,100)->(190,100) and the icon at (150,80).
                pointToSet = new Point(valveDrive.StartPoint.X - this.iconOffset + 10, point.Y);
                specialType.Point = new Point(pointToSet.X - this.iconOffset - 20, pointToSet.Y - this.iconOffset);

                if (valveDriveConnection.Type.Equals("Sampler") || valveDriveConnection.Type.Equals("Column+Detector"))
                {
                    specialType.Name = result + "L";
                }
                line.StartPointFromInOrOutput = pointToSet;
                line.SegmentNumberForPortLine = 4;
            }

            line.From = point;
            line.To = pointToSet;
            line.Type = valveDriveConnection.Type;
            // The start and target tags are stored in swapped fields compared with the routed
            // lines.
            line.ValveDriveFromTo = valveDriveConnection.StartParentObject;
            line.PortFromTo = valveDriveConnection.StartChildObject;
            line.ValveDriveFromFrom = valveDriveConnection.TargetParentObject;
            line.PortFromFrom = valveDriveConnection.TargetChildObject;
            lines.Add(line);

            // The icon is resolved from the possibly suffixed name; an unmapped name gives a null
            // icon.
            specialType.Icon = this.GetBitmapSource(specialType.Name);
            types.Add(specialType);
        }

        /// <summary>
        /// Length is the larger of the X and Y extents, which equals the true length for
        /// axis-aligned lines. Ties keep the first line, and an empty collection returns a new,
        /// empty Line.
        /// </summary>
        private Line GetLongestValveDriveConnectionLine(Connection valveDriveConnection)
        {
            var longestLine = new Line();
            var longestLineLength = 0d;
            foreach (var currentValveDriveConnectionLine in valveDriveConnection.Lines)
            {
                var currentLength = Math.Max(Math.Abs(currentValveDriveConnectionLine.From.X - currentValveDriveConnectionLine.To.X), Math.Abs(currentValveDriveConnectionLine.From.Y - currentValveDriveConnectionLine.To.Y));
                if (currentLength > longestLineLength)
                {
                    longestLine = currentValveDriveConnectionLine;
                    longestLineLength = currentLength;
                }
            }
            return longestLine;
        }

        /// <summary>
        /// Compares X extents only, so a vertical line never wins over a line with any X extent; if
        /// no line has one, a new, empty Line is returned.
        /// </summary>
        private Line GetLongestHorizontalLine(Connection valveDriveConnection)
        {
            var longestLine = new Line();
            var longestLineLength = 0d;
            foreach (var currentValveDriveConnectionLine in valveDriveConnection.Lines)
            {
                var currentLength = Math.Abs(currentValveDriveConnectionLine.From.X - currentValveDriveConnectionLine.To.X);
                if (currentLength > longestLineLength)
                {
                    longestLine = currentValveDriveConnectionLine;
                    longestLineLength = currentLength;
                }
            }
            return longestLine;
        }

        /// <summary>
        /// The order matters. Lines must exist before the flow trace reads their drive and port
        /// tags, and the hop and split steps do not carry those tags over to new lines. The
        /// horizontal snapshot is taken before any hop lines exist, splitting needs every crossing
        /// recorded, tool icons are placed on the final pieces, and vertical ends are adjusted
        /// last.
        /// </summary>
        public void SetLines(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, List<Connection> valveDriveConnections, ObservableCollection<Type> types)
        {
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            this.CalculateLines(valveDriveViewModels, valveDriveConnections, types);
            stopWatch.Stop();
            logger.Debug("CalculateLines : " + stopWatch.Elapsed);

            this.GetInputConnections(valveDriveViewModels, valveDriveConnections, types);
            var allHorizontalLines = this.GetAllHorizontalLines(valveDriveConnections);
            // Each connection's vertical lines are tested against the horizontal lines of all
            // connections.
            foreach (var connection in valveDriveConnections)
            {
                this.GetIntersectionLines(connection, allHorizontalLines);
            }

            this.SplitLinesThroughIntersectionLines(valveDriveConnections);
            foreach (var c in valveDriveConnections)
            {
                this.HandleTypes(valveDriveViewModels, c, types);
            }

            //Get all vertical Lines to manipulate them
            this.GetAllVerticalLinesAndManipulateThem(valveDriveConnections);
        }

        /// <summary>
        /// Marks every connection of a failed trace with the error colour, through SetColor and as
        /// its ConnectionColor, and clears its arrow list.
        /// </summary>
        private void HandleInvalidInputConnections(List<Connection> connections)
        {
            foreach (var c in connections)
            {
                c.SetColor(Line.ErrorLineColor);
                c.ConnectionColor = Line.ErrorLineColor;
                c.ArrowTypes.Clear();
            }
        }

        /// <summary>
        /// Resets each connection and each of its lines to the default colour, with a new brush per
        /// line.
        /// </summary>
        public void ClearAllLineColors(List<Connection> valveDriveConnections)
        {
            foreach (var c in valveDriveConnections)
            {
                c.ConnectionColor = Line.DefaultLineColor;
                foreach (var l in c.Lines)
                {
                    l.Stroke = new SolidColorBrush(Line.DefaultLineColor);
                }
            }
        }

        public void GetInputConnections(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels, List<Connection> valveDriveConnections, ObservableCollection<Type> types)
        {
            // Handles every Pump or Sampler connection. It assigns a colour, then follows the flow
            // from the connection's valve end through injectors (by the active or standby groove)
            // and selectors (by PortStatus) to the next connection, colouring each one. A trace
            // ends at an output, a free end, an unknown drive or connection, another input
            // (error), or a revisit. Completed traces get direction arrows.
            this.alreadyInvestigatedConnections.Clear();
            this.inputToInputConnections.Clear();
            // Arrow icons from an earlier run are removed from types by name before new ones are
            // added.
            foreach (var currentArrowType in types.ToList().Where(x => x.Name.Contains("Arrow")))
            {
                types.Remove(currentArrowType);
            }
            var allInputConnections = valveDriveConnections.Where(x => this.toInOutputOrNormalTypeMapper["Input"].Contains(x.Type));
            var pumpColorCounter = 0;
            var syringeColorCounter = 0;
            foreach (var connection in allInputConnections)
            {
                // Inputs already reached at the end of an earlier trace were marked with the error
                // colour there and are not traced again.
                if (this.inputToInputConnections.Contains(connection))
                {
                    continue;
                }
                var resultList = new List<Connection>();
                switch (connection.Type)
                {
                    case "Pump":
                        //Set Color for this connection
                        if (this.pumpColors.Count > pumpColorCounter)
                        {
                            connection.ConnectionColor = this.pumpColors[pumpColorCounter];
                            pumpColorCounter++;
                        }
                        else
                        {
                            connection.ConnectionColor = Colors.Black;//<- default color
                        }
                        break;

                    case "Sampler":
                        if (this.syringeColors.Count > syringeColorCounter)
                        {
                            connection.ConnectionColor = this.syringeColors[syringeColorCounter];
                            syringeColorCounter++;
                        }
                        else
                        {
                            connection.ConnectionColor = Colors.Black;//<- default color
                        }
                        break;
                }
                // Kept so that the colour chosen here is applied to every connection the trace
                // reaches.
                var connectionColor = connection.ConnectionColor;
                string nextParentValueDrive = null;
                int? nextToConnectionPort = 0;
                // The trace begins at whichever end of the input connection names a drive,
                // checking the start end first.
                if (connection.StartParentObject != null)
                {
                    nextParentValueDrive = connection.StartParentObject;
                    nextToConnectionPort = connection.StartChildObject;
                }
                else if (connection.TargetParentObject != null)
                {
                    nextParentValueDrive = connection.TargetParentObject;
                    nextToConnectionPort = connection.TargetChildObject;
                }
                var currentConnection = connection;
                var loop = true;
                while (loop)
                {
                    // A drive name with no view model ends the trace and marks all connections
                    // collected so far as errors.
                    var currentValveDrive = valveDriveViewModels.FirstOrDefault(x => x.ParentName.Equals(nextParentValueDrive));
                    if (currentValveDrive == null)
                    {
                        loop = false;
                        this.HandleInvalidInputConnections(resultList);
                        break;
                    }
                    // The as casts give null for other drive types, so at most one of these two is
                    // set.
                    var currentInjectorValveDrive = currentValveDrive as InjectorDriveViewModel;
                    var currentSelectorValveDrive = currentValveDrive as SelectorDriveViewModel;
                    int? selectorPortStatus = null;
                    if (currentSelectorValveDrive != null)
                    {
                        selectorPortStatus = currentSelectorValveDrive.PortStatus;
                    }
                    // A revisited connection is still processed for this step; clearing loop ends
                    // the trace afterwards.
                    if (this.alreadyInvestigatedConnections.Contains(currentConnection))
                    {
                        loop = false;
                    }
                    else
                    {
                        this.alreadyInvestigatedConnections.Add(currentConnection);
                    }
                    // Only injector and selector drives pass flow on. Any other drive type ends
                    // the trace without further colouring or arrows.
                    if (currentInjectorValveDrive != null || currentSelectorValveDrive != null)
                    {
                        int? targetPort;
                        int? startPort = nextToConnectionPort;
                        targetPort = null;
                        if (currentInjectorValveDrive != null)
                        {//If we have a injectorValveDrive we have to see which groove is active and connect the pump port with the one in the active groove
                            var activeInjectorValveDrive = currentInjectorValveDrive;
                            // bool.Parse accepts only "True" or "False", in any letter case, and
                            // throws FormatException otherwise. The grooves of the current state
                            // decide the path.
                            var setIsActiveGrooveAsBool = bool.Parse(activeInjectorValveDrive.StatusIsActive);
                            currentConnection.ToGrooveParent = activeInjectorValveDrive.ParentName;
                            if (setIsActiveGrooveAsBool)
                            {
                                // The groove containing the incoming port gives the outgoing port
                                // as its first other port. For a groove with ports 3 and 4 entered
                                // at 3, the target is 4. If no groove matches, targetPort stays
                                // null.
                                var correctGroove = activeInjectorValveDrive.ActiveGrooves.FirstOrDefault(y => y.Ports.Contains(startPort));
                                if (correctGroove != null)
                                {
                                    targetPort = correctGroove.Ports.FirstOrDefault(x => !x.Equals(startPort));
                                }
                            }
                            else
                            {
                                var correctGroove = activeInjectorValveDrive.StandbyGrooves.FirstOrDefault(y => y.Ports.Contains(startPort));
                                if (correctGroove != null)
                                {
                                    targetPort = correctGroove.Ports.FirstOrDefault(x => !x.Equals(startPort));
                                }
                            }
                        }
                        else//If we have a selector we have to check if the Port is 0 or 99 //if we have the pump port 0 the other port could be only 99 and
                        {
                            currentConnection.ToGrooveParent = currentSelectorValveDrive.ParentName;
                            // Selector: flow entering at the centre or at 0 leads to the port in
                            // PortStatus, and flow entering at the PortStatus port leads back to
                            // the centre. Example: PortStatus 5 with flow entering at the centre
                            // goes to port 5. Any other port, or a status of 0 or null, marks the
                            // trace as an error.
                            if (selectorPortStatus != null && selectorPortStatus != 0 && (startPort == ValveDriveViewModelBase.CenterPortNumber || startPort == 0))
                            {
                                targetPort = selectorPortStatus;
                            }
                            else if (selectorPortStatus != null && selectorPortStatus != 0 && startPort == selectorPortStatus)//If the Port is the same as the status -> in valveDriver the port is any how not important
                            {
                                targetPort = ValveDriveViewModelBase.CenterPortNumber;
                            }
                            else
                            {
                                loop = false;
                                resultList.Add(currentConnection);
                                this.HandleInvalidInputConnections(resultList);
                                // With loop cleared, continue leaves the while loop.
                                continue;
                            }
                        }
                        if (targetPort != null)
                        {
                            // The groove pair is stored for the arrow walk, which starts each
                            // following connection at ToGrooveParent and ToGroove.
                            currentConnection.FromGroove = startPort;
                            currentConnection.ToGroove = targetPort;
                            resultList.Add(currentConnection);
                            currentConnection.ConnectionColor = connectionColor;
                            currentConnection.SetColor(connectionColor);

                            //Get the next currentConnection
                            var invertPointConnection = true;
                            // An injector leaving through a normal port. The trace looks for the
                            // connection whose start is this drive and port, or else one whose
                            // target is; invertPointConnection notes which end the trace continues
                            // from.
                            if (currentSelectorValveDrive == null && targetPort != ValveDriveViewModelBase.CenterPortNumber) //if its a injector and the target port is not 99
                            {
                                // When found by its start end, invertPointConnection stays true
                                // and the trace continues from that connection's target end. When
                                // found by its target end, it continues from the start end.
                                currentConnection = valveDriveConnections.Where(x => x.StartParentObject != null).FirstOrDefault(x => x.StartParentObject.Equals(nextParentValueDrive) && x.StartChildObject.Equals(targetPort));
                                invertPointConnection = true;
                                if (currentConnection == null)
                                {
                                    currentConnection = valveDriveConnections.Where(x => x.TargetParentObject != null).FirstOrDefault(x => x.TargetParentObject.Equals(nextParentValueDrive) && x.TargetChildObject.Equals(targetPort));
                                    invertPointConnection = false;
                                }
                            }
                            else
                            {
                                //!If we get to a Selector and we have as port 99 we need to
                                //!check the other connections because we have to check TargetParentObject/TargetChildOnject and StartParentObject/StartChildObject
                                currentConnection = valveDriveConnections.Where(x => x.StartParentObject != null).FirstOrDefault(x => x.StartParentObject.Equals(nextParentValueDrive) && x.StartChildObject.Equals(targetPort));
                                // Selector or centre port: the next drive comes from the opposite
                                // end of the found connection. Connections that start here are
                                // tried first, then ones that end here.
                                if (currentConnection != null && currentConnection.TargetParentObject != null)
                                {
                                    nextParentValueDrive = currentConnection.TargetParentObject;
                                    nextToConnectionPort = currentConnection.TargetChildObject;
                                }
                                else if (currentConnection != null && currentConnection.StartParentObject != null)
                                {
                                    nextParentValueDrive = currentConnection.StartParentObject;
                                    nextToConnectionPort = currentConnection.StartChildObject;
                                }
                                else
                                {
                                    currentConnection = valveDriveConnections.Where(x => x.TargetParentObject != null).FirstOrDefault(x => x.TargetParentObject.Equals(nextParentValueDrive) && x.TargetChildObject.Equals(targetPort));
                                    if (currentConnection != null && currentConnection.StartParentObject != null)
                                    {
                                        nextParentValueDrive = currentConnection.StartParentObject;
                                        nextToConnectionPort = currentConnection.StartChildObject;
                                    }
                                }
                            }
                            //if its a selector valve drive with port 99 and its the connection that starts in the seleceor
                            //and the connection was found we have to check its lines
                            if (currentConnection == null)
                            {
                                // With no onward connection, the trace so far is an error.
                                loop = false;
                                this.HandleInvalidInputConnections(resultList);
                                continue;
                            }
                            var type = currentConnection.Type;
                            // After a selector, reaching another input marks the trace as an error
                            // and remembers that input, so it is not traced on its own. Reaching
                            // an output ends the trace, and any other type is coloured and
                            // followed.
                            if (currentSelectorValveDrive != null)
                            {
                                if (this.toInOutputOrNormalTypeMapper["Input"].Contains(type))
                                {
                                    //If its a pump or sampler but it has to go over a selector we need to delete it otherwise it will be rendered through the valvedrive
                                    resultList.Add(currentConnection);
                                    this.HandleInvalidInputConnections(resultList);
                                    this.inputToInputConnections.Add(currentConnection);
                                    loop = false;
                                }
                                else
                                {
                                    if (this.toInOutputOrNormalTypeMapper["Output"].Contains(type))
                                    {
                                        resultList.Add(currentConnection);
                                        loop = false;
                                    }
                                    currentConnection.SetColor(connectionColor);
                                }
                            }
                            else
                            {
                                // After an injector, leaving through the centre port flips which
                                // end of the found connection is followed.
                                if (targetPort == ValveDriveViewModelBase.CenterPortNumber)
                                {
                                    invertPointConnection = !invertPointConnection;
                                }
                                if (invertPointConnection)
                                {
                                    nextParentValueDrive = currentConnection.TargetParentObject;
                                    nextToConnectionPort = currentConnection.TargetChildObject;
                                }
                                else
                                {
                                    nextParentValueDrive = currentConnection.StartParentObject;
                                    nextToConnectionPort = currentConnection.StartChildObject;
                                }
                            }
                            // The trace is finished when the next end names no drive, or when an
                            // output was reached through a selector. Ending on an input is an
                            // error. Otherwise the last connection is coloured, and arrows are
                            // placed along the whole chain.
                            if (nextParentValueDrive == null || (!loop && this.toInOutputOrNormalTypeMapper["Output"].Contains(type)))
                            {
                                loop = false;
                                // Two inputs joined by one path: the whole chain gets the error
                                // colour, and the reached input is skipped later.
                                if (this.toInOutputOrNormalTypeMapper["Input"].Contains(type))//but now we have reached a pump/sampler (when looping through the connections the other pump/sampler connection can be reached at the tubing end)
                                {
                                    resultList.Add(currentConnection);
                                    this.HandleInvalidInputConnections(resultList);
                                    this.inputToInputConnections.Add(currentConnection);
                                }
                                else
                                {
                                    resultList.Add(currentConnection);
                                    currentConnection.SetColor(connectionColor);
                                }

                                //Set arrow
                                var startVd = resultList.FirstOrDefault()?.TargetParentObject;
                                // The target drive and port of the first chain connection seed the
                                // search for the line where arrows begin.
                                var startP = resultList.FirstOrDefault()?.TargetChildObject;

                                var currentLine = new Line();
                                var pointBefore = new Point();
                                Point currentToPoint = new Point();
                                var isFirst = true;
                                // For each chain connection, the code finds its entry line,
                                // orients it and adds an arrow if the line is long enough. It then
                                // walks from line to line through shared end points, adding arrows
                                // on each long line, until no unchecked line touches the current
                                // end.
                                foreach (var connection1 in resultList)
                                {
                                    // The entry line is searched for in this order: a Pump or
                                    // Sampler line whose free-end X is not 0; a line tagged with
                                    // the centre port; an output line whose free-end X is 0; then
                                    // a line tagged with the seed drive and port on either end. If
                                    // none is found, arrow placement stops for the rest of the
                                    // chain.
                                    if (isFirst)//needed for arrow
                                    {
                                        // 1 Search for valve drive line
                                        currentLine = connection1.Lines.FirstOrDefault(x => (x.Type == "Pump" || x.Type == "Sampler") && !x.StartPointFromInOrOutput.X.Equals(0));
                                        if (currentLine == null && connection1.StartChildObject == ValveDriveViewModelBase.CenterPortNumber)// 2 Search for valve drive connection line which top (99)
                                        {
                                            currentLine = connection1.Lines.FirstOrDefault(x => x.PortFromTo == ValveDriveViewModelBase.CenterPortNumber);
                                        }
                                        if (currentLine == null) //2 Search for valve drive line which has waste/detector/column+detector
                                        {
                                            currentLine = connection1.Lines.FirstOrDefault(x => (x.Type == "Waste" || x.Type == "Detector" || x.Type == "Column+Detector") && x.StartPointFromInOrOutput.X.Equals(0));
                                        }
                                        if (currentLine == null) //finally find the correct line
                                        {
                                            currentLine = connection1.Lines.FirstOrDefault(x =>
                                            x.PortFromFrom != null && x.ValveDriveFromFrom != null && x.PortFromFrom.Equals(startP) && x.ValveDriveFromFrom.Equals(startVd));
                                            if (currentLine == null)
                                            {
                                                currentLine = connection1.Lines.FirstOrDefault(x =>
                                                x.PortFromTo != null && x.ValveDriveFromTo != null && x.PortFromTo.Equals(startP) && x.ValveDriveFromTo.Equals(startVd));
                                            }
                                        }
                                        if (currentLine == null)
                                        {
                                            break;
                                        }
                                        // For in/out connections the walk begins at the free end;
                                        // otherwise it continues from where the previous
                                        // connection's walk ended. The line's other end becomes
                                        // currentToPoint.
                                        if (this.IsInOrOutput(connection1.Type))
                                        {
                                            pointBefore = currentLine.StartPointFromInOrOutput;
                                        }
                                        if (currentLine.From.Equals(pointBefore))
                                        {
                                            currentToPoint = currentLine.To;
                                        }
                                        else
                                        {
                                            currentToPoint = currentLine.From;
                                        }

                                        // Port lines are oriented by side instead: side 1 starts
                                        // at the larger Y, side 3 at the smaller Y, side 2 at the
                                        // smaller X and side 4 at the larger X. On sides 2 and 4,
                                        // a Pump or Sampler line whose free end has both
                                        // coordinates away from 0 is turned the other way.
                                        if (currentLine.IsPortLine)
                                        {
                                            switch (currentLine.SegmentNumberForPortLine)
                                            {
                                                case 1:
                                                    if (currentLine.From.Y > currentLine.To.Y)
                                                    {
                                                        pointBefore = currentLine.From;
                                                        currentToPoint = currentLine.To;
                                                    }
                                                    else
                                                    {
                                                        pointBefore = currentLine.To;
                                                        currentToPoint = currentLine.From;
                                                    }
                                                    break;

                                                case 2:
                                                    if (currentLine.From.X < currentLine.To.X)
                                                    {
                                                        pointBefore = currentLine.From;
                                                        currentToPoint = currentLine.To;
                                                    }
                                                    else
                                                    {
                                                        pointBefore = currentLine.To;
                                                        currentToPoint = currentLine.From;
                                                    }

                                                    //If we received Pump or Sampler and the previous point is actual the valvedriverport and the X is 0 but YValue not 0 -> it happens with Valve to Valve connection
                                                    var connectionTolerance = 0.0001;
                                                    // The 0.0001 tolerance treats a free end whose X and
                                                    // Y are both away from 0 as set. Only then is the
                                                    // side 2 direction reversed, so travel runs from the
                                                    // larger X end to the smaller.
                                                    if (Math.Abs(currentLine.StartPointFromInOrOutput.X) > connectionTolerance)
                                                    {
                                                        if (Math.Abs(currentLine.StartPointFromInOrOutput.Y) > connectionTolerance)//Also the X must not be 0 because it could be a normal pump/sampler connection to the valvedrive and it also would jump in this if case
                                                        {
                                                            if (currentLine.Type.Equals("Pump") || currentLine.Type.Equals("Sampler"))
                                                            {
                                                                if (currentLine.From.X < currentLine.To.X)
                                                                {
                                                                    pointBefore = currentLine.To;
                                                                    currentToPoint = currentLine.From;
                                                                }
                                                                else
                                                                {
                                                                    pointBefore = currentLine.From;
                                                                    currentToPoint = currentLine.To;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;

                                                case 3:
                                                    if (currentLine.From.Y < currentLine.To.Y)
                                                    {
                                                        pointBefore = currentLine.From;
                                                        currentToPoint = currentLine.To;
                                                    }
                                                    else
                                                    {
                                                        pointBefore = currentLine.To;
                                                        currentToPoint = currentLine.From;
                                                    }
                                                    break;

                                                case 4:
                                                    if (currentLine.From.X > currentLine.To.X)
                                                    {
                                                        pointBefore = currentLine.From;
                                                        currentToPoint = currentLine.To;
                                                    }
                                                    else
                                                    {
                                                        pointBefore = currentLine.To;
                                                        currentToPoint = currentLine.From;
                                                    }

                                                    //If we received Pump or Sampler and the previous point is actual the valvedriverport and the X is 0 but YValue not 0 -> it happens with Valve to Valve connection
                                                    var connectionTolerance1 = 0.0001;
                                                    if (Math.Abs(currentLine.StartPointFromInOrOutput.X) > connectionTolerance1)
                                                    {
                                                        if (Math.Abs(currentLine.StartPointFromInOrOutput.Y) > connectionTolerance1)//Also the X must not be 0 because it could be a normal pump/sampler connection to the valvedrive and it also would jump in this if case
                                                        {
                                                            if (currentLine.Type.Equals("Pump") || currentLine.Type.Equals("Sampler"))
                                                            {
                                                                if (currentLine.From.X > currentLine.To.X)
                                                                {
                                                                    pointBefore = currentLine.To;
                                                                    currentToPoint = currentLine.From;
                                                                }
                                                                else
                                                                {
                                                                    pointBefore = currentLine.From;
                                                                    currentToPoint = currentLine.To;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                            }
                                        }

                                        // Arrows go only on lines longer than 60, and only when
                                        // the connection is not error-coloured. Moving right
                                        // places ArrowRight 40 before the end, and moving left
                                        // places ArrowLeft at the end. Vertical moves place
                                        // ArrowDown 40 above the end, or ArrowUp at it. Each arrow
                                        // is shifted by iconOffset on the other axis. Example:
                                        // travel (100,50)->(300,50) gives ArrowRight at (260,30).
                                        var shortestLineLength = 60;
                                        if (Math.Sqrt(Math.Pow(currentLine.To.Y - currentLine.From.Y, 2) + Math.Pow(currentLine.To.X - currentLine.From.X, 2)) > shortestLineLength)
                                        {
                                            if (!connection1.ConnectionColor.Equals(Line.ErrorLineColor))
                                            {
                                                if (pointBefore.Y.Equals(currentToPoint.Y))
                                                {
                                                    if (pointBefore.X < currentToPoint.X)
                                                    {
                                                        //ArrowRight
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowRight"), Name = "ArrowRight", Point = new Point(currentToPoint.X - 40, currentToPoint.Y - this.iconOffset) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                    else
                                                    {
                                                        //ArrowLeft
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowLeft"), Name = "ArrowLeft", Point = new Point(currentToPoint.X, currentToPoint.Y - this.iconOffset) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                }
                                                else if (pointBefore.X.Equals(currentToPoint.X))
                                                {
                                                    if (pointBefore.Y < currentToPoint.Y)
                                                    {
                                                        //ArrowDown
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowDown"), Name = "ArrowDown", Point = new Point(currentToPoint.X - this.iconOffset, currentToPoint.Y - 40) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                    else
                                                    {
                                                        //ArrowUp
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowUp"), Name = "ArrowUp", Point = new Point(currentToPoint.X - this.iconOffset, currentToPoint.Y) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                }
                                            }
                                        }
                                        isFirst = false;
                                    }
                                    var secondLoop = false;
                                    var allCheckedLines = new List<Line>();
                                    allCheckedLines.Add(currentLine);
                                    // Finds the next unchecked line of this connection, other than
                                    // the current one, that starts or ends at the current end
                                    // point, comparing coordinates rounded to two decimals.
                                    while (!secondLoop)
                                    {
                                        ///All lines that are not the actual current line, but have as from or to the exact same from/to points as the current line(Setting arrows to only one of them is enough)
                                        var foundFieldsWithSimilarPoints = connection1.Lines.Except(allCheckedLines).FirstOrDefault(x => !allCheckedLines.Any(y => Equals(y, x)) && !Equals(currentLine, x) && (Math.Round(x.To.X, 2).Equals(Math.Round(currentToPoint.X, 2)) && (Math.Round(x.To.Y, 2).Equals(Math.Round(currentToPoint.Y, 2))) || (Math.Round(x.From.X, 2).Equals(Math.Round(currentToPoint.X, 2)) && (Math.Round(x.From.Y, 2).Equals(Math.Round(currentToPoint.Y, 2))))));
                                        //The idea of the if is that there should only be one/no or a cross but never a T-Connection -> because this would result in an own forth connection
                                        if (foundFieldsWithSimilarPoints == null)
                                        {
                                            // No continuation: the next chain connection starts
                                            // its search at the port where flow left the valve,
                                            // given by ToGroove and ToGrooveParent.
                                            secondLoop = true;
                                            isFirst = true;
                                            startP = connection1.ToGroove;
                                            startVd = connection1.ToGrooveParent;
                                            allCheckedLines.Clear();
                                            break;
                                        }
                                        // Checked lines are not visited again, so the walk ends
                                        // even when the lines form a closed loop.
                                        allCheckedLines.Add(foundFieldsWithSimilarPoints);
                                        // A tagged line updates the seed drive and port, and its
                                        // From tags take precedence over its To tags.
                                        if (foundFieldsWithSimilarPoints.PortFromFrom != null && foundFieldsWithSimilarPoints.ValveDriveFromFrom != null)
                                        {
                                            startVd = foundFieldsWithSimilarPoints.ValveDriveFromFrom;
                                            startP = foundFieldsWithSimilarPoints.PortFromFrom;
                                        }
                                        else if (foundFieldsWithSimilarPoints.PortFromTo != null && foundFieldsWithSimilarPoints.ValveDriveFromTo != null)
                                        {
                                            startVd = foundFieldsWithSimilarPoints.ValveDriveFromTo;
                                            startP = foundFieldsWithSimilarPoints.PortFromTo;
                                        }
                                        currentLine = foundFieldsWithSimilarPoints;
                                        // The walk moves forward: the new line starts at the
                                        // previous end, and its other end becomes the current end.
                                        pointBefore = currentToPoint;
                                        if (currentLine.From.Equals(pointBefore))
                                        {
                                            currentToPoint = currentLine.To;
                                        }
                                        else
                                        {
                                            currentToPoint = currentLine.From;
                                        }
                                        var shortestLineLength = 60;
                                        // Uses the same threshold of 60 and the same arrow
                                        // placement as for the entry line.
                                        if (Math.Sqrt(Math.Pow(foundFieldsWithSimilarPoints.To.Y - foundFieldsWithSimilarPoints.From.Y, 2) + Math.Pow(foundFieldsWithSimilarPoints.To.X - foundFieldsWithSimilarPoints.From.X, 2)) > shortestLineLength)
                                        {
                                            if (!connection1.ConnectionColor.Equals(Line.ErrorLineColor))
                                            {
                                                if (pointBefore.Y.Equals(currentToPoint.Y))
                                                {
                                                    if (pointBefore.X < currentToPoint.X)
                                                    {
                                                        //ArrowRight
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowRight"), Name = "ArrowRight", Point = new Point(currentToPoint.X - 40, currentToPoint.Y - this.iconOffset) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                    else
                                                    {
                                                        //ArrowLeft
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowLeft"), Name = "ArrowLeft", Point = new Point(currentToPoint.X, currentToPoint.Y - this.iconOffset) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                }
                                                else if (pointBefore.X.Equals(currentToPoint.X))
                                                {
                                                    if (pointBefore.Y < currentToPoint.Y)
                                                    {
                                                        //ArrowDown
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowDown"), Name = "ArrowDown", Point = new Point(currentToPoint.X - this.iconOffset, currentToPoint.Y - 40) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                    else
                                                    {
                                                        //ArrowUp
                                                        var type2 = new Type() { Icon = GetBitmapSource("ArrowUp"), Name = "ArrowUp", Point = new Point(currentToPoint.X - this.iconOffset, currentToPoint.Y) };
                                                        types.Add(type2);
                                                        connection1.ArrowTypes.Add(type2);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // If no target port was found in the groove, the trace ends without
                            // error colouring or arrows.
                            loop = false;
                        }
                    }
                    else
                    {
                        // The drive is neither an injector nor a selector.
                        loop = false;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one limit per distinct column and row from the first drive found in it; later
        /// drives in the same column or row do not change it. Origin is relative to StartPoint. The
        /// two values passed are origin − radius + step − minDistance and origin + radius − step +
        /// minDistance, for example 165 and 235 for an origin X of 200 and a radius of 50.
        /// </summary>
        private void InitizalizeValveDriveLimits(ObservableCollection<ValveDriveViewModelBase> valveDriveViewModels)
        {
            foreach (var valveDriveViewModel in valveDriveViewModels)
            {
                var point = valveDriveViewModel.StartPoint;
                var origin = new Point(valveDriveViewModel.Origin.X + point.X, valveDriveViewModel.Origin.Y + point.Y);
                var radius = valveDriveViewModel.ValveDriveRadius;

                if (this.columnLimits.All(x => x.ColumnNumber != valveDriveViewModel.Column))
                {
                    this.columnLimits.Add(new ColumnLimit(valveDriveViewModel.Column, origin.X - radius + step - this.minDistance, origin.X + radius - step + this.minDistance));
                }

                if (this.rowLimits.All(x => x.RowNumber != valveDriveViewModel.Row))
                {
                    this.rowLimits.Add(new RowLimit(valveDriveViewModel.Row, origin.Y - radius + step - this.minDistance, origin.Y + radius - step + this.minDistance));
                }
            }
        }

        #endregion Methods
    }

    #endregion Classes
}
