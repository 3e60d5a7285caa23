namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// Holds a fixed value; static readonly makes it read at run time, not compiled into callers.
    /// </summary>
    public static class Pal3DViewerAppInfo
    {
        /// <summary>
        /// Name of the 3D viewer application
        /// </summary>
        public static readonly string Name = "3DViewerDesktop";
    }
}
