/*
 * Holds one wheel reading, a count of increments and a turning direction, set once by the
 * constructor and then only read through two properties.
 */
namespace Telbezo.Palplus.PalPlusApi
{
    public struct WheelData
    {
        public enum WheelDirection
        {
            /// <summary>
            /// Being zero, None is also the direction of a default WheelData, which has zero
            /// increments.
            /// </summary>
            None = 0,
            Clockwise = 1,
            CounterClockWise = 2
        }

        private readonly int increments;

        private readonly WheelDirection direction;

        public WheelData(int increments, WheelDirection direction)
        {
            this.increments = increments;
            this.direction = direction;
        }

        public int Increments
        {
            get { return increments; }
        }

        public WheelDirection Direction
        {
            get { return direction; }
        }
    }
}
