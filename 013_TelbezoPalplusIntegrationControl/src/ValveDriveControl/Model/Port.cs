using System.Windows;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    /// <summary>
    /// A port of a valve drive. Point is the top left corner of the port circle, relative to the
    /// drive's StartPoint.
    /// </summary>
    public class Port
    {
        public Port(int portNumber, Point point)
        {
            PortNumber = portNumber;
            Point = point;
        }

        public int PortNumber { get; private set; }

        public Point Point { get; private set; }
    }
}
