using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Values for module parameters such as Type. They are const strings compiled into callers, so
    /// a change needs those callers rebuilt. Syringe, injector and wash-station values share one
    /// class, so each string must stay distinct.
    /// </summary>
    public static class ModuleValues
    {
        /// <summary>
        /// Type of the Syringe
        /// </summary>
        public const string TypeGasTool = "Gas";

        /// <summary>
        /// Type of the Syringe
        /// </summary>
        public const string TypeLiquidTool = "Liquid";

        /// <summary>
        /// Type of the Syringe
        /// </summary>
        public const string TypeItexTool = "Itex";

        /// <summary>
        /// Type of the Syringe
        /// </summary>
        public const string TypeDilutorTool = "Dilutor";

        /// <summary>
        /// Type of the Syringe / Tool Type
        /// </summary>
        public const string TypeGripperTool = "Gripper";

        /// <summary>
        /// Type of the Syringe / Tool Type
        /// </summary>
        public const string TypePipetteTool = "Pipette";

        /// <summary>
        /// Type of the Syringe / Tool Type
        /// </summary>
        public const string TypeFiberTool = "Fiber";

        /// <summary>
        /// Type of the Syringe / Tool Type
        /// </summary>
        public const string TypeFiberArrowTool = "FiberArrow";

        /// <summary>
        /// Type of the Injector
        /// </summary>
        public const string TypeOCInjector = "OC";

        /// <summary>
        /// Type of the Injector
        /// </summary>
        public const string TypeLCInjector = "LC";

        /// <summary>
        /// Type of the Injector (new as of June 2012)
        /// </summary>
        public const string TypeArrowInjector = "ArrowInjector";

        /// <summary>
        /// Type of the Syringe / Tool Type
        /// </summary>
        public const string TypeGenericTool = "Generic";

        /// <summary>
        /// Type of the Wash Station
        /// </summary>
        public const string TypeStandardWashStation = "StandardWashStation";

        /// <summary>
        /// Type of the Wash Station
        /// </summary>
        public const string TypeLargeVolumeWashStation = "LargeVolumeWashStation";

        /// <summary>
        /// Type of the Wash Station
        /// </summary>
        public const string TypeFastWashStation = "FastWashStation";

        /// <summary>
        /// Lowercase, unlike the other values.
        /// </summary>
        public const string Other = "other";
    }
}
