namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Different modes for teaching axes of the robot
    /// </summary>
    public enum TeachingMode
    {
        /// <summary>
        /// The robot is in normal hold/mounted mode
        /// </summary>
        Axes,

        /// <summary>
        /// The robot is in teaching/not mounted mode and you may move the robot´s axes manually (no automatic movements).
        /// </summary>
        Released,

        /// <summary>
        /// The robot has held the needle based on the tip-pressure; move the base of the syringe body
        /// </summary>
        PenetrationDepth
    }
}
