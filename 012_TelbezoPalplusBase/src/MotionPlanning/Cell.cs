/*
 * Square area extended with planning state: distance, predecessor cells, accessibility, an index,
 * entry coordinates and a visited flag. All setters except Index's are internal, so only this
 * assembly updates that state.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.MotionPlanning
{
	public class Cell : SquareArea
	{
		public double Distance { get; internal set; }

		public List<Cell> Previous { get; internal set; }

		public bool Accessible { get; internal set; }

		public int Index { get; set; }

		internal double EnterX { get; set; } = 0.0;

		internal double EnterY { get; set; } = 0.0;

		internal bool Visited { get; set; } = false;

		public Cell(double minX, double maxX, double minY, double maxY)
			: base(minX, maxX, minY, maxY)
		{
			// Every new cell starts accessible, with an empty predecessor list.
			Previous = new List<Cell>();
			Accessible = true;
		}
	}
}
