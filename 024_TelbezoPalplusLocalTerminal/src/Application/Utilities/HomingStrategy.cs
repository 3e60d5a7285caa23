namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Order in which a robot arm homes its axes (the robot arm's HomingStrategy parameter).
    /// </summary>
    public enum HomingStrategy
    {
        Default,
        ZXY,
        ZExtendYXY
    }
}
