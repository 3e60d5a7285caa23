using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.Application.Configuration
{
    /// <summary>
    /// Keys the terminal's jog wheel sends.
    /// </summary>
    public static class UIConfiguration
    {
        /// <summary>
        /// Wheel turned clockwise: selects the previous control and increases values.
        /// </summary>
        public const Keys WheelClockwise = Keys.Up;

        /// <summary>
        /// Wheel turned counter-clockwise: selects the next control and decreases values.
        /// </summary>
        public const Keys WheelCounterClockwise = Keys.Down;
    }
}
