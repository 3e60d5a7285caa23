namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// A mouvable head of the robot
    /// </summary>
    public enum RobotHead
    {
        /// <summary>
        /// Should not be used, if possible
        /// </summary>
        Undefined,

        /// <summary>
        /// Sample head, typically left side from top, but can be anywhere
        /// </summary>
        Left,

        /// <summary>
        /// Second head in dual head configuration, typically right side from top
        /// </summary>
        Right,
    }
}
