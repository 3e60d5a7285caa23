/*
 * Describes a rectangle by its minimum and maximum X and Y, fixed at construction, and derives its
 * size and center from them.
 */
namespace Telbezo.Palplus.Base.MotionPlanning
{
	/// <summary>
	/// An axis-aligned rectangle in the plane, given by its X and Y ranges.
	/// </summary>
	public class SquareArea
	{
		public double MinX { get; private set; }

		public double MaxX { get; private set; }

		public double MinY { get; private set; }

		public double MaxY { get; private set; }

		public double Width
		{
			// Nothing orders the bounds, so swapped bounds give a negative width. For example,
			// MinX 2 and MaxX 5 give width 3 and center X 3.5.
			get { return MaxX - MinX; }
		}

		public double Height
		{
			get { return MaxY - MinY; }
		}

		public double CenterX
		{
			get { return (MinX + MaxX) / 2; }
		}

		public double CenterY
		{
			get { return (MinY + MaxY) / 2; }
		}

		public SquareArea(double minX, double maxX, double minY, double maxY)
		{
			MinX = minX;
			MaxX = maxX;
			MinY = minY;
			MaxY = maxY;
		}

		public override string ToString()
		{
			return string.Format("[{0};{1}]x[{2};{3}]", MinX, MaxX, MinY, MaxY);
		}
	}
}
