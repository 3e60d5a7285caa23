// Stand-in for WPF's System.Windows.Vector (WindowsBase): the 2D displacement of the valve-drive
// diagram's line calculation.
namespace System.Windows
{
    public struct Vector
    {
        public Vector(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y); }
        }
    }
}
