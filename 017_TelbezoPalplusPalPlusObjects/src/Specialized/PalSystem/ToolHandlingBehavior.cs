namespace Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem
{
    /// <summary>
    /// Describes how a tool is handled.
    /// </summary>
    public enum ToolHandlingBehavior
    {
        /// <summary>
        /// The tool is handled automatically.
        /// </summary>
        Automatic = 0,

        /// <summary>
        /// The tool is handled manually.
        /// </summary>
        Manual = 1,

        /// <summary>
        /// The tool is handled by an adapter.
        /// </summary>
        Adapter = 2,

        /// <summary>
        /// The tool is not installed.
        /// </summary>
        NotInstalled = 3,

        None,
        CheckTool,
        DontHandle,
        ToolInPark,
        OperatorToRSI,
        RSIToRSI,
        LSI,
        ParkInPlace,
        RsiTool1,
        RsiTool2,
        Rack,
        RsiMounted,
        RsiAndRack
    }
}
