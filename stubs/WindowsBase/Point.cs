// Stand-in for WPF's System.Windows.Point (WindowsBase): the 2D point of the valve-drive
// diagram's line calculation.
namespace System.Windows
{
    /// <summary>
    /// Unlike WPF's Point, this stub has no == or != operator, so points compare only through
    /// Equals.
    /// </summary>
    public struct Point
    {
        public Point(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public static Point operator +(Point point, Vector vector)
        {
            return new Point(point.X + vector.X, point.Y + vector.Y);
        }

        public static Vector operator -(Point point1, Point point2)
        {
            return new Vector(point1.X - point2.X, point1.Y - point2.Y);
        }

        public bool Equals(Point value)
        {
            return X.Equals(value.X) && Y.Equals(value.Y);
        }

        public override bool Equals(object o)
        {
            return o is Point && Equals((Point)o);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }
    }
}
