namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    ///     Defines capability names and module type identifier.
    /// </summary>
    [System.Obsolete(
        "Use the comprehensive ModuleCapabilities or ModuleNames static classes instead.")]
    public class PalPlusModuleType
    {
        /// <summary>
        ///     Obsolete, use ModuleNames.Agitator instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.Agitator instead.")]
        public static readonly string Agitators = "AgitatorDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IAgitator instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IAgitator instead.")]
        public static readonly string IAgitators = "IAgitator";

        /// <summary>
        ///     Obsolete, use ModuleNames.BarcodeReader instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.BarcodeReader instead.")]
        public static readonly string BarcodeReaders = "BarcodeReaderDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IConditioningStation instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IConditioningStation instead.")]
        public static readonly string ConditioningStations = "IConditioningStation";

        /// <summary>
        ///     Obsolete, use ModuleNames.FiberConditioningStation instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.FiberConditioningStation instead.")]
        public static readonly string FiberConditioningStations =
            "FiberConditioningStationDescription";

        /// <summary>
        ///     Obsolete, use ModuleNames.GasChromatograph instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.GasChromatograph instead.")]
        public static readonly string GasChromatograph = "GCDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IInjector instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IInjector instead.")]
        public static readonly string Injectors = "IInjector";

        /// <summary>
        ///     Obsolete, use ModuleNames.InputSignal instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.InputSignal instead.")]
        public static readonly string InputSignals = "InputSignalDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IRack instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IRack instead.")]
        public static readonly string Racks = "IRack";

        /// <summary>
        ///     Obsolete, use ModuleNames.LargeVolumeSolventStation instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.LargeVolumeSolventStation instead.")]
        public static readonly string SolventStations =
            "LargeVolumeSolventStationDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IToolFiber instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IToolFiber instead.")]
        public static readonly string FiberTools = "IToolFiber";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.ITray instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.ITray instead.")]
        public static readonly string Trays = "ITray";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.ITemperatureControlStack instead.
        /// </summary>
        [System.Obsolete(
            "Use ModuleCapabilities.ITemperatureControlStack instead.")]
        public static readonly string Stacks = "ITemperatureControlStack";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IToolGas instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IToolGas instead.")]
        public static readonly string HeadspaceTools = "IToolGas";

        /// <summary>
        ///     Obsolete, use ModuleNames.TrayCoolerRectangle instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.TrayCoolerRectangle instead.")]
        public static readonly string TrayCoolers = "TrayCoolerRectangleDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.TrayContainer instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.TrayContainer instead.")]
        public static readonly string TrayContainers = "TrayContainer";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.ITool instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.ITool instead.")]
        public static readonly string Tools = "ITool";

        /// <summary>
        ///     Obsolete, use ModuleNames.IWashStation instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.IWashStation instead.")]
        public static readonly string WashStations = "IWashStation";

        /// <summary>
        ///     Obsolete, use ModuleNames.OutputSignal instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.OutputSignal instead.")]
        public static readonly string OutputSignals = "OutputSignalDescription";

        /// <summary>
        ///     Obsolete, use ModuleCapabilities.IWellPlate instead.
        /// </summary>
        [System.Obsolete("Use ModuleCapabilities.IWellPlate instead.")]
        public static readonly string WellPlates = "IWellPlate";

        /// <summary>
        ///     Obsolete, use ModuleNames.LiquidChromatograph instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.LiquidChromatograph instead.")]
        public static readonly string LiquidChromatograph = "LCDescription";

        /// <summary>
        ///     Obsolete, use ModuleNames.MheAdapter instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.MheAdapter instead.")]
        public static readonly string MheAdapters = "MheAdapterDescription";

        /// <summary>
        ///     Obsolete, use ModuleNames.WasteVial instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.WasteVial instead.")]
        public static readonly string WasteVials = "WasteVialDescription";

        /// <summary>
        ///     Obsolete, use ModuleNames.ItemPosition instead.
        /// </summary>
        [System.Obsolete("Use ModuleNames.ItemPosition instead.")]
        public static readonly string ItemPositions = "ItemPositionDescription";
    }
}
