#region


#endregion

namespace Telbezo.Palplus.Base.PlugInSystem
{
    /// <summary>
    /// Contains constant values of activity targets, parameter names etc.
    /// </summary>
    public static class PlugInSystemParameters
    {
        /// <summary>
        /// The PalPlus old activity target.
        /// </summary>
        public static readonly string ACTIVITY_TARGET_PARAMETER = "target";
    }
}
