using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    /// <summary>
    /// A tubing connection from a port of one valve drive to a port of another (or to an input or
    /// output when one end has no drive), with the lines drawn for it.
    /// </summary>
    public class Connection
    {
        public Connection()
        {
            Lines = new ObservableCollection<Line>();
            ArrowTypes = new List<Type>();
            ConnectionColor = Line.DefaultLineColor;
        }

        /// <summary>
        /// Connection type, e.g. "Pump", "Sampler", "Loop", "Waste".
        /// </summary>
        public string Type { get; set; }

        public string StartParentObject { get; set; }

        public int StartChildObject { get; set; }

        public string TargetParentObject { get; set; }

        public int TargetChildObject { get; set; }

        public Color ConnectionColor { get; set; }

        public ObservableCollection<Line> Lines { get; private set; }

        /// <summary>
        /// The flow arrows drawn on this connection.
        /// </summary>
        public List<Type> ArrowTypes { get; private set; }

        /// <summary>
        /// Port by which the flow enters the valve at the end of this connection.
        /// </summary>
        public int? FromGroove { get; set; }

        /// <summary>
        /// Port by which the flow leaves that valve.
        /// </summary>
        public int? ToGroove { get; set; }

        /// <summary>
        /// The valve drive the flow passes through at the end of this connection.
        /// </summary>
        public string ToGrooveParent { get; set; }

        /// <summary>
        /// Gives every line of the connection a brush of the colour.
        /// </summary>
        public void SetColor(Color color)
        {
            foreach (var line in Lines)
            {
                line.Stroke = new SolidColorBrush(color);
            }
        }
    }
}
