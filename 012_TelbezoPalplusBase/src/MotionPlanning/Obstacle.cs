namespace Telbezo.Palplus.Base.MotionPlanning
{
	/// <summary>
	/// A rectangle of the cell map that the path search must go around.
	/// </summary>
	public class Obstacle : SquareArea
	{
		public Obstacle(double minX, double maxX, double minY, double maxY)
			: base(minX, maxX, minY, maxY)
		{
		}
	}
}
