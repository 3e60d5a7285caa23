namespace Telbezo.Palplus.Base.MotionPlanning
{
    /// <summary>
    /// None is 0, so a default-initialized value reports that no map type was set.
    /// </summary>
    public enum CellMapType
    {
        /// <summary>
        /// No cell map type has been defined.
        /// </summary>
        None,

        /// <summary>
        /// Cell map is a regular map, without any special encoding.
        /// </summary>
        Regular,

        /// <summary>
        /// Cell map is a quad-tree ("CompressedMap").
        /// </summary>
        QuadTree,
    }
}
