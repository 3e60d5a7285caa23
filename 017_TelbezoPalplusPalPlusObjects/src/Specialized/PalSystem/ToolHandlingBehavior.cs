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
        OperatorToRSI,

        // The names the wizards and the driver branch on, each the arm kind above it stands for:
        // a tool-change (RTC) arm keeps its tools in park stations, an RSI arm's tool is changed
        // by hand, an LSI arm holds its syringe in an adapter.
        ToolInPark = Automatic,
        RSIToRSI = Manual,
        LSI = Adapter,
        ParkInPlace = Automatic,
        RsiTool1 = Manual,
        RsiTool2 = Manual,
        Rack = Automatic,
        RsiMounted = Manual,
        RsiAndRack = Manual
    }
}
