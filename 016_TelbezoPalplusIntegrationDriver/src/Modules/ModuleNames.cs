/*
 * Holds the module type names as public string constants on one static class, so other code can
 * name a module type through a compile-time member instead of repeating the literal. The class
 * keeps no state and has no methods, so nothing needs to be called first. Every member is a const
 * string, so its value is copied into each calling assembly at compile time. A changed value
 * therefore reaches other assemblies only once they are rebuilt. Nearly every value is the
 * member's own name followed by "Description".
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
	/// <summary>
	/// Two members break the name-plus-"Description" pattern: LiquidChromatograph holds
	/// "LCDescription" and GasChromatograph holds "GCDescription". LiquidChromatograph and LC hold
	/// the same string, so comparing a type name against either one matches the same module. Using
	/// both as case labels in one switch does not compile, because the labels are duplicates.
	/// Casing is exact, as in ToolPipette20FTLLD, whose value is "ToolPipette20FTLLDDescription". A
	/// new member that follows the same form should be checked against the existing values so it
	/// does not repeat one of them.
	/// </summary>
	public static class ModuleNames
    {
		#region Module Types

		/// <summary>
		/// Module type name of the LCDescription module.
		/// </summary>
		public const string LiquidChromatograph = "LCDescription";

		/// <summary>
		/// Module type name of the AdapterLiquidD7_57Description module.
		/// </summary>
		public const string AdapterLiquidD7_57 = "AdapterLiquidD7_57Description";

		/// <summary>
		/// Module type name of the AdapterLiquidD7_85Description module.
		/// </summary>
		public const string AdapterLiquidD7_85 = "AdapterLiquidD7_85Description";

		/// <summary>
		/// Module type name of the AdapterLiquidD8_57Description module.
		/// </summary>
		public const string AdapterLiquidD8_57 = "AdapterLiquidD8_57Description";

		/// <summary>
		/// Module type name of the AdapterLiquidD8_85Description module.
		/// </summary>
		public const string AdapterLiquidD8_85 = "AdapterLiquidD8_85Description";

		/// <summary>
		/// Module type name of the AdapterDilutor_93Description module.
		/// </summary>
		public const string AdapterDilutor_93 = "AdapterDilutor_93Description";

		/// <summary>
		/// Module type name of the AttachableDescription module.
		/// </summary>
		public const string Attachable = "AttachableDescription";

		/// <summary>
		/// Module type name of the VortexMixerDescription module.
		/// </summary>
		public const string VortexMixer = "VortexMixerDescription";

		/// <summary>
		/// Module type name of the AgitatorDescription module.
		/// </summary>
		public const string Agitator = "AgitatorDescription";

		/// <summary>
		/// Module type name of the RobotArmDescription module.
		/// </summary>
		public const string RobotArm = "RobotArmDescription";

		/// <summary>
		/// Module type name of the RobotArmRsiDescription module.
		/// </summary>
		public const string RobotArmRsi = "RobotArmRsiDescription";

		/// <summary>
		/// Module type name of the RobotArmLsiDescription module.
		/// </summary>
		public const string RobotArmLsi = "RobotArmLsiDescription";

		/// <summary>
		/// Module type name of the RobotArmDsiGantryDescription module.
		/// </summary>
		public const string RobotArmDsiGantry = "RobotArmDsiGantryDescription";

		/// <summary>
		/// Module type name of the RobotArmGantryDescription module.
		/// </summary>
		public const string RobotArmGantry = "RobotArmGantryDescription";

		/// <summary>
		/// Module type name of the ToolControlDescription module.
		/// </summary>
		public const string ToolControl = "ToolControlDescription";

		/// <summary>
		/// Module type name of the ToolControlRsiDescription module.
		/// </summary>
		public const string ToolControlRsi = "ToolControlRsiDescription";

		/// <summary>
		/// Module type name of the ToolControlGantryDescription module.
		/// </summary>
		public const string ToolControlGantry = "ToolControlGantryDescription";

		/// <summary>
		/// Module type name of the AdapterControlDescription module.
		/// </summary>
		public const string AdapterControl = "AdapterControlDescription";

		/// <summary>
		/// Module type name of the StepperAxisDescription module.
		/// </summary>
		public const string StepperAxis = "StepperAxisDescription";

		/// <summary>
		/// Module type name of the BarcodeReaderDescription module.
		/// </summary>
		public const string BarcodeReader = "BarcodeReaderDescription";

		/// <summary>
		/// Module type name of the GCDescription module.
		/// </summary>
		public const string GasChromatograph = "GCDescription";

		/// <summary>
		/// Module type name of the LCDescription module.
		/// </summary>
		public const string LC = "LCDescription";

		/// <summary>
		/// Module type name of the ObstacleDescription module.
		/// </summary>
		public const string Obstacle = "ObstacleDescription";

		/// <summary>
		/// Module type name of the PositionDescription module.
		/// </summary>
		public const string Position = "PositionDescription";

		/// <summary>
		/// Module type name of the WellPlateTypeRectangleDescription module.
		/// </summary>
		public const string WellPlateTypeRectangle = "WellPlateTypeRectangleDescription";

		/// <summary>
		/// Module type name of the WellPlateTypeCustomDescription module.
		/// </summary>
		public const string WellPlateTypeCustom = "WellPlateTypeCustomDescription";

		/// <summary>
		/// Module type name of the RackTypeRectangleDescription module.
		/// </summary>
		public const string RackTypeRectangle = "RackTypeRectangleDescription";

		/// <summary>
		/// Module type name of the RackTypeCustomDescription module.
		/// </summary>
		public const string RackTypeCustom = "RackTypeCustomDescription";

		/// <summary>
		/// Module type name of the VialTypeDescription module.
		/// </summary>
		public const string VialType = "VialTypeDescription";

		/// <summary>
		/// Module type name of the ScrewCapPropertiesDescription module.
		/// </summary>
		public const string ScrewCapProperties = "ScrewCapPropertiesDescription";

		/// <summary>
		/// Module type name of the GenericCapPropertiesDescription module.
		/// </summary>
		public const string GenericCapProperties = "GenericCapPropertiesDescription";

		/// <summary>
		/// Module type name of the WashVialTypeDescription module.
		/// </summary>
		public const string WashVialType = "WashVialTypeDescription";

		/// <summary>
		/// Module type name of the WasteVialTypeDescription module.
		/// </summary>
		public const string WasteVialType = "WasteVialTypeDescription";

		/// <summary>
		/// Module type name of the TipTypeDescription module.
		/// </summary>
		public const string TipType = "TipTypeDescription";

		/// <summary>
		/// Module type name of the VialDescription module.
		/// </summary>
		public const string Vial = "VialDescription";

		/// <summary>
		/// Module type name of the WashVialDescription module.
		/// </summary>
		public const string WashVial = "WashVialDescription";

		/// <summary>
		/// Module type name of the WasteVialDescription module.
		/// </summary>
		public const string WasteVial = "WasteVialDescription";

		/// <summary>
		/// Module type name of the LiquidContainerDescription module.
		/// </summary>
		public const string LiquidContainer = "LiquidContainerDescription";

		/// <summary>
		/// Module type name of the ReservoirDescription module.
		/// </summary>
		public const string Reservoir = "ReservoirDescription";

		/// <summary>
		/// Module type name of the CapDescription module.
		/// </summary>
		public const string Cap = "CapDescription";

		/// <summary>
		/// Module type name of the CartridgeTypeDescription module.
		/// </summary>
		public const string CartridgeType = "CartridgeTypeDescription";

		/// <summary>
		/// Module type name of the UspeCartridgeTypeDescription module.
		/// </summary>
		public const string UspeCartridgeType = "UspeCartridgeTypeDescription";

		/// <summary>
		/// Module type name of the CartridgeDescription module.
		/// </summary>
		public const string Cartridge = "CartridgeDescription";

		/// <summary>
		/// Module type name of the FlipTubeDescription module.
		/// </summary>
		public const string FlipTube = "FlipTubeDescription";

		/// <summary>
		/// Module type name of the FlipTubeTypeDescription module.
		/// </summary>
		public const string FlipTubeType = "FlipTubeTypeDescription";

		/// <summary>
		/// Module type name of the TipDescription module.
		/// </summary>
		public const string Tip = "TipDescription";

		/// <summary>
		/// Module type name of the WellDescription module.
		/// </summary>
		public const string Well = "WellDescription";

		/// <summary>
		/// Module type name of the InjectorDescription module.
		/// </summary>
		public const string Injector = "InjectorDescription";

		/// <summary>
		/// Module type name of the ArrowInjectorDescription module.
		/// </summary>
		public const string ArrowInjector = "ArrowInjectorDescription";

		/// <summary>
		/// Module type name of the OcInjectorDescription module.
		/// </summary>
		public const string OcInjector = "OcInjectorDescription";

		/// <summary>
		/// Module type name of the LcInjectorTypeDescription module.
		/// </summary>
		public const string LcInjectorType = "LcInjectorTypeDescription";

		/// <summary>
		/// Module type name of the LcInjectorDescription module.
		/// </summary>
		public const string LcInjector = "LcInjectorDescription";

		/// <summary>
		/// Module type name of the InjectorLcStandAloneDescription module.
		/// </summary>
		public const string InjectorLcStandAlone = "InjectorLcStandAloneDescription";

		/// <summary>
		/// Module type name of the IOExtensionModuleDescription module.
		/// </summary>
		public const string IOExtensionModule = "IOExtensionModuleDescription";

		/// <summary>
		/// Module type name of the TriggeredInputEventDescription module.
		/// </summary>
		public const string TriggeredInputEvent = "TriggeredInputEventDescription";

		/// <summary>
		/// Module type name of the ImmediateInputEventDescription module.
		/// </summary>
		public const string ImmediateInputEvent = "ImmediateInputEventDescription";

		/// <summary>
		/// Module type name of the SimulatedInputEventDescription module.
		/// </summary>
		public const string SimulatedInputEvent = "SimulatedInputEventDescription";

		/// <summary>
		/// Module type name of the SoftwareInputEventDescription module.
		/// </summary>
		public const string SoftwareInputEvent = "SoftwareInputEventDescription";

		/// <summary>
		/// Module type name of the SoftwareOutputEventDescription module.
		/// </summary>
		public const string SoftwareOutputEvent = "SoftwareOutputEventDescription";

		/// <summary>
		/// Module type name of the DigitalOutputEventDescription module.
		/// </summary>
		public const string DigitalOutputEvent = "DigitalOutputEventDescription";

		/// <summary>
		/// Module type name of the VoltageOutputEventDescription module.
		/// </summary>
		public const string VoltageOutputEvent = "VoltageOutputEventDescription";

		/// <summary>
		/// Module type name of the ADCVoltageInputEventDescription module.
		/// </summary>
		public const string ADCVoltageInputEvent = "ADCVoltageInputEventDescription";

		/// <summary>
		/// Module type name of the TemperatureInputEventDescription module.
		/// </summary>
		public const string TemperatureInputEvent = "TemperatureInputEventDescription";

		/// <summary>
		/// Module type name of the PWMOutputEventDescription module.
		/// </summary>
		public const string PWMOutputEvent = "PWMOutputEventDescription";

		/// <summary>
		/// Module type name of the TemperatureControlEventDescription module.
		/// </summary>
		public const string TemperatureControlEvent = "TemperatureControlEventDescription";

		/// <summary>
		/// Module type name of the InputSignalDescription module.
		/// </summary>
		public const string InputSignal = "InputSignalDescription";

		/// <summary>
		/// Module type name of the OutputSignalDescription module.
		/// </summary>
		public const string OutputSignal = "OutputSignalDescription";

		/// <summary>
		/// Module type name of the AnalogInputSignalDescription module.
		/// </summary>
		public const string AnalogInputSignal = "AnalogInputSignalDescription";

		/// <summary>
		/// Module type name of the TrayHolderRectangleDescription module.
		/// </summary>
		public const string TrayHolderRectangle = "TrayHolderRectangleDescription";

		/// <summary>
		/// Module type name of the TrayPlateRectangleDescription module.
		/// </summary>
		public const string TrayPlateRectangle = "TrayPlateRectangleDescription";

		/// <summary>
		/// Module type name of the TrayCoolerRectangleDescription module.
		/// </summary>
		public const string TrayCoolerRectangle = "TrayCoolerRectangleDescription";

		/// <summary>
		/// Module type name of the TrayContainerCustomDescription module.
		/// </summary>
		public const string TrayContainerCustom = "TrayContainerCustomDescription";

		/// <summary>
		/// Module type name of the TrayCoolerDescription module.
		/// </summary>
		public const string TrayCooler = "TrayCoolerDescription";

		/// <summary>
		/// Module type name of the TrayContainerTypeCustomDescription module.
		/// </summary>
		public const string TrayContainerTypeCustom = "TrayContainerTypeCustomDescription";

		/// <summary>
		/// Module type name of the TraySlotCustomDefDescription module.
		/// </summary>
		public const string TraySlotCustomDef = "TraySlotCustomDefDescription";

		/// <summary>
		/// Module type name of the TraySlotTypeCustomDescription module.
		/// </summary>
		public const string TraySlotTypeCustom = "TraySlotTypeCustomDescription";

		/// <summary>
		/// Module type name of the TraySlotRectangleDescription module.
		/// </summary>
		public const string TraySlotRectangle = "TraySlotRectangleDescription";

		/// <summary>
		/// Module type name of the TraySlotCustomDescription module.
		/// </summary>
		public const string TraySlotCustom = "TraySlotCustomDescription";

		/// <summary>
		/// Module type name of the RackDescription module.
		/// </summary>
		public const string Rack = "RackDescription";

		/// <summary>
		/// Module type name of the WellPlateDescription module.
		/// </summary>
		public const string WellPlate = "WellPlateDescription";

		/// <summary>
		/// Module type name of the ItemPositionDescription module.
		/// </summary>
		public const string ItemPosition = "ItemPositionDescription";

		/// <summary>
		/// Module type name of the TrayCoverTypeDescription module.
		/// </summary>
		public const string TrayCoverType = "TrayCoverTypeDescription";

		/// <summary>
		/// Module type name of the TrayCoverDescription module.
		/// </summary>
		public const string TrayCover = "TrayCoverDescription";

		/// <summary>
		/// Module type name of the Stack6DWDescription module.
		/// </summary>
		public const string Stack6DW = "Stack6DWDescription";

		/// <summary>
		/// Module type name of the Stack12MTDescription module.
		/// </summary>
		public const string Stack12MT = "Stack12MTDescription";

		/// <summary>
		/// Module type name of the PeltierStack2DWDescription module.
		/// </summary>
		public const string PeltierStack2DW = "PeltierStack2DWDescription";

		/// <summary>
		/// Module type name of the PeltierStack2DW2TDescription module.
		/// </summary>
		public const string PeltierStack2DW2T = "PeltierStack2DW2TDescription";

		/// <summary>
		/// Module type name of the PeltierStack6DW2TDescription module.
		/// </summary>
		public const string PeltierStack6DW2T = "PeltierStack6DW2TDescription";

		/// <summary>
		/// Module type name of the PeltierStack12MT2TDescription module.
		/// </summary>
		public const string PeltierStack12MT2T = "PeltierStack12MT2TDescription";

		/// <summary>
		/// Module type name of the StackDrawerDescription module.
		/// </summary>
		public const string StackDrawer = "StackDrawerDescription";

		/// <summary>
		/// Module type name of the ParkStationDescription module.
		/// </summary>
		public const string ParkStation = "ParkStationDescription";

		/// <summary>
		/// Module type name of the ParkSlotDescription module.
		/// </summary>
		public const string ParkSlot = "ParkSlotDescription";

		/// <summary>
		/// Module type name of the StandardWashStationDescription module.
		/// </summary>
		public const string StandardWashStation = "StandardWashStationDescription";

		/// <summary>
		/// Module type name of the LargeVolumeSolventStationDescription module.
		/// </summary>
		public const string LargeVolumeSolventStation = "LargeVolumeSolventStationDescription";

		/// <summary>
		/// Module type name of the LargeVolumeWashStationDescription module.
		/// </summary>
		public const string LargeVolumeWashStation = "LargeVolumeWashStationDescription";

		/// <summary>
		/// Module type name of the FastWashStationDescription module.
		/// </summary>
		public const string FastWashStation = "FastWashStationDescription";

		/// <summary>
		/// Module type name of the HFFastWashStationDescription module.
		/// </summary>
		public const string HFFastWashStation = "HFFastWashStationDescription";

		/// <summary>
		/// Module type name of the LcMsWashStationDescription module.
		/// </summary>
		public const string LcMsWashStation = "LcMsWashStationDescription";

		/// <summary>
		/// Module type name of the LcMs80WashStationDescription module.
		/// </summary>
		public const string LcMs80WashStation = "LcMs80WashStationDescription";

		/// <summary>
		/// Module type name of the ActiveWashCupDescription module.
		/// </summary>
		public const string ActiveWashCup = "ActiveWashCupDescription";

		/// <summary>
		/// Module type name of the WashLinerDescription module.
		/// </summary>
		public const string WashLiner = "WashLinerDescription";

		/// <summary>
		/// Module type name of the PassiveWashLinerDescription module.
		/// </summary>
		public const string PassiveWashLiner = "PassiveWashLinerDescription";

		/// <summary>
		/// Module type name of the PassiveWashLiner80Description module.
		/// </summary>
		public const string PassiveWashLiner80 = "PassiveWashLiner80Description";

		/// <summary>
		/// Module type name of the ActiveWashCupLinerDescription module.
		/// </summary>
		public const string ActiveWashCupLiner = "ActiveWashCupLinerDescription";

		/// <summary>
		/// Module type name of the WasteContainerDescription module.
		/// </summary>
		public const string WasteContainer = "WasteContainerDescription";

		/// <summary>
		/// Module type name of the FiberConditioningStationDescription module.
		/// </summary>
		public const string FiberConditioningStation = "FiberConditioningStationDescription";

		/// <summary>
		/// Module type name of the SPMEArrowCondDescription module.
		/// </summary>
		public const string SPMEArrowCond = "SPMEArrowCondDescription";

		/// <summary>
		/// Module type name of the DilutorValveDriveDescription module.
		/// </summary>
		public const string DilutorValveDrive = "DilutorValveDriveDescription";

		/// <summary>
		/// Module type name of the DilutorDescription module.
		/// </summary>
		public const string Dilutor = "DilutorDescription";

		/// <summary>
		/// Module type name of the PumpModuleDescription module.
		/// </summary>
		public const string PumpModule = "PumpModuleDescription";

		/// <summary>
		/// Module type name of the ThermalMixerHeaterDescription module.
		/// </summary>
		public const string ThermalMixerHeater = "ThermalMixerHeaterDescription";

		/// <summary>
		/// Module type name of the ThermalMixerDescription module.
		/// </summary>
		public const string ThermalMixer = "ThermalMixerDescription";

		/// <summary>
		/// Module type name of the ThermalMixerTraySlotDescription module.
		/// </summary>
		public const string ThermalMixerTraySlot = "ThermalMixerTraySlotDescription";

		/// <summary>
		/// Module type name of the ToolLiquidD7_57Description module.
		/// </summary>
		public const string ToolLiquidD7_57 = "ToolLiquidD7_57Description";

		/// <summary>
		/// Module type name of the ToolLiquidD7_85Description module.
		/// </summary>
		public const string ToolLiquidD7_85 = "ToolLiquidD7_85Description";

		/// <summary>
		/// Module type name of the ToolLiquidD8_57Description module.
		/// </summary>
		public const string ToolLiquidD8_57 = "ToolLiquidD8_57Description";

		/// <summary>
		/// Module type name of the ToolLiquidD8_85Description module.
		/// </summary>
		public const string ToolLiquidD8_85 = "ToolLiquidD8_85Description";

		/// <summary>
		/// Module type name of the ToolLiquidD18_57Description module.
		/// </summary>
		public const string ToolLiquidD18_57 = "ToolLiquidD18_57Description";

		/// <summary>
		/// Module type name of the ToolLiquidGasPortD15_57Description module.
		/// </summary>
		public const string ToolLiquidGasPortD15_57 = "ToolLiquidGasPortD15_57Description";

		/// <summary>
		/// Module type name of the ToolGas1000Description module.
		/// </summary>
		public const string ToolGas1000 = "ToolGas1000Description";

		/// <summary>
		/// Module type name of the ToolGas2500Description module.
		/// </summary>
		public const string ToolGas2500 = "ToolGas2500Description";

		/// <summary>
		/// Module type name of the ToolGas5000Description module.
		/// </summary>
		public const string ToolGas5000 = "ToolGas5000Description";

		/// <summary>
		/// Module type name of the ToolSPMEDescription module.
		/// </summary>
		public const string ToolSPME = "ToolSPMEDescription";

		/// <summary>
		/// Module type name of the ToolSPME2Description module.
		/// </summary>
		public const string ToolSPME2 = "ToolSPME2Description";

		/// <summary>
		/// Module type name of the ToolSPMEArrowDescription module.
		/// </summary>
		public const string ToolSPMEArrow = "ToolSPMEArrowDescription";

		/// <summary>
		/// Module type name of the SyringeHeaterDescription module.
		/// </summary>
		public const string SyringeHeater = "SyringeHeaterDescription";

		/// <summary>
		/// Module type name of the ToolLcDescription module.
		/// </summary>
		public const string ToolLc = "ToolLcDescription";

		/// <summary>
		/// Module type name of the ToolLcPDescription module.
		/// </summary>
		public const string ToolLcP = "ToolLcPDescription";

		/// <summary>
		/// Module type name of the ToolLcP_80Description module.
		/// </summary>
		public const string ToolLcP_80 = "ToolLcP_80Description";

		/// <summary>
		/// Module type name of the ToolDilutor_53Description module.
		/// </summary>
		public const string ToolDilutor_53 = "ToolDilutor_53Description";

		/// <summary>
		/// Module type name of the ToolDilutor_80Description module.
		/// </summary>
		public const string ToolDilutor_80 = "ToolDilutor_80Description";

		/// <summary>
		/// Module type name of the ToolDilutor_93Description module.
		/// </summary>
		public const string ToolDilutor_93 = "ToolDilutor_93Description";

		/// <summary>
		/// Module type name of the ToolGenericDescription module.
		/// </summary>
		public const string ToolGeneric = "ToolGenericDescription";

		/// <summary>
		/// Module type name of the TrapHeaterDescription module.
		/// </summary>
		public const string TrapHeater = "TrapHeaterDescription";

		/// <summary>
		/// Module type name of the ToolItex1300Description module.
		/// </summary>
		public const string ToolItex1300 = "ToolItex1300Description";

		/// <summary>
		/// Module type name of the ToolGenericRotGripperDescription module.
		/// </summary>
		public const string ToolGenericRotGripper = "ToolGenericRotGripperDescription";

		/// <summary>
		/// Module type name of the ToolGenericGripperDescription module.
		/// </summary>
		public const string ToolGenericGripper = "ToolGenericGripperDescription";

		/// <summary>
		/// Module type name of the ToolMKSHiSorbDescription module.
		/// </summary>
		public const string ToolMKSHiSorb = "ToolMKSHiSorbDescription";

		/// <summary>
		/// Module type name of the ToolPipette20Description module.
		/// </summary>
		public const string ToolPipette20 = "ToolPipette20Description";

		/// <summary>
		/// Module type name of the ToolPipette200Description module.
		/// </summary>
		public const string ToolPipette200 = "ToolPipette200Description";

		/// <summary>
		/// Module type name of the ToolPipette1000Description module.
		/// </summary>
		public const string ToolPipette1000 = "ToolPipette1000Description";

		/// <summary>
		/// Module type name of the ToolPipette20FTLLDDescription module.
		/// </summary>
		public const string ToolPipette20FTLLD = "ToolPipette20FTLLDDescription";

		/// <summary>
		/// Module type name of the ToolPipette200FTLLDDescription module.
		/// </summary>
		public const string ToolPipette200FTLLD = "ToolPipette200FTLLDDescription";

		/// <summary>
		/// Module type name of the ToolPipette1000FTLLDDescription module.
		/// </summary>
		public const string ToolPipette1000FTLLD = "ToolPipette1000FTLLDDescription";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD7_57Description module.
		/// </summary>
		public const string SyringeTypeLiquidD7_57 = "SyringeTypeLiquidD7_57Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD7_85Description module.
		/// </summary>
		public const string SyringeTypeLiquidD7_85 = "SyringeTypeLiquidD7_85Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD8_57Description module.
		/// </summary>
		public const string SyringeTypeLiquidD8_57 = "SyringeTypeLiquidD8_57Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD8_85Description module.
		/// </summary>
		public const string SyringeTypeLiquidD8_85 = "SyringeTypeLiquidD8_85Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD15_57Description module.
		/// </summary>
		public const string SyringeTypeLiquidD15_57 = "SyringeTypeLiquidD15_57Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD18_57Description module.
		/// </summary>
		public const string SyringeTypeLiquidD18_57 = "SyringeTypeLiquidD18_57Description";

		/// <summary>
		/// Module type name of the SyringeTypeGas1000Description module.
		/// </summary>
		public const string SyringeTypeGas1000 = "SyringeTypeGas1000Description";

		/// <summary>
		/// Module type name of the SyringeTypeGas2500Description module.
		/// </summary>
		public const string SyringeTypeGas2500 = "SyringeTypeGas2500Description";

		/// <summary>
		/// Module type name of the SyringeTypeGas5000Description module.
		/// </summary>
		public const string SyringeTypeGas5000 = "SyringeTypeGas5000Description";

		/// <summary>
		/// Module type name of the SyringeTypeSPMEDescription module.
		/// </summary>
		public const string SyringeTypeSPME = "SyringeTypeSPMEDescription";

		/// <summary>
		/// Module type name of the SyringeTypeSPME2Description module.
		/// </summary>
		public const string SyringeTypeSPME2 = "SyringeTypeSPME2Description";

		/// <summary>
		/// Module type name of the SyringeTypeSPMEArrowDescription module.
		/// </summary>
		public const string SyringeTypeSPMEArrow = "SyringeTypeSPMEArrowDescription";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidLcMs_53Description module.
		/// </summary>
		public const string SyringeTypeLiquidLcMs_53 = "SyringeTypeLiquidLcMs_53Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidLcMs_80Description module.
		/// </summary>
		public const string SyringeTypeLiquidLcMs_80 = "SyringeTypeLiquidLcMs_80Description";

		/// <summary>
		/// Module type name of the SyringeTypeDilutorDescription module.
		/// </summary>
		public const string SyringeTypeDilutor = "SyringeTypeDilutorDescription";

		/// <summary>
		/// Module type name of the SyringeTypeItex1300Description module.
		/// </summary>
		public const string SyringeTypeItex1300 = "SyringeTypeItex1300Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidGenericDescription module.
		/// </summary>
		public const string SyringeTypeLiquidGeneric = "SyringeTypeLiquidGenericDescription";

		/// <summary>
		/// Module type name of the GenericToolTypeDescription module.
		/// </summary>
		public const string GenericToolType = "GenericToolTypeDescription";

		/// <summary>
		/// Module type name of the NeedleType_53Description module.
		/// </summary>
		public const string NeedleType_53 = "NeedleType_53Description";

		/// <summary>
		/// Module type name of the NeedleType_80Description module.
		/// </summary>
		public const string NeedleType_80 = "NeedleType_80Description";

		/// <summary>
		/// Module type name of the NeedleType_93Description module.
		/// </summary>
		public const string NeedleType_93 = "NeedleType_93Description";

		/// <summary>
		/// Module type name of the NeedleTypeGenericDescription module.
		/// </summary>
		public const string NeedleTypeGeneric = "NeedleTypeGenericDescription";

		/// <summary>
		/// Module type name of the NeedleTypeSmartDescription module.
		/// </summary>
		public const string NeedleTypeSmart = "NeedleTypeSmartDescription";

		/// <summary>
		/// Module type name of the MheModuleDescription module.
		/// </summary>
		public const string MheModule = "MheModuleDescription";

		/// <summary>
		/// Module type name of the MagnetAdapterStation20mLDescription module.
		/// </summary>
		public const string MagnetAdapterStation20mL = "MagnetAdapterStation20mLDescription";

		/// <summary>
		/// Module type name of the MagnetAdapterStation40mLDescription module.
		/// </summary>
		public const string MagnetAdapterStation40mL = "MagnetAdapterStation40mLDescription";

		/// <summary>
		/// Module type name of the MheAdapterDescription module.
		/// </summary>
		public const string MheAdapter = "MheAdapterDescription";

		/// <summary>
		/// Module type name of the ValveDriveDescription module.
		/// </summary>
		public const string ValveDrive = "ValveDriveDescription";

		/// <summary>
		/// Module type name of the LcInjectorValveDescription module.
		/// </summary>
		public const string LcInjectorValve = "LcInjectorValveDescription";

		/// <summary>
		/// Module type name of the SelectorValveDescription module.
		/// </summary>
		public const string SelectorValve = "SelectorValveDescription";

		/// <summary>
		/// Module type name of the TwoPositionNPortValveDescription module.
		/// </summary>
		public const string TwoPositionNPortValve = "TwoPositionNPortValveDescription";

		/// <summary>
		/// Module type name of the DilutorValveDescription module.
		/// </summary>
		public const string DilutorValve = "DilutorValveDescription";

		/// <summary>
		/// Module type name of the LcInjectorValveTypeDescription module.
		/// </summary>
		public const string LcInjectorValveType = "LcInjectorValveTypeDescription";

		/// <summary>
		/// Module type name of the SelectorValveTypeDescription module.
		/// </summary>
		public const string SelectorValveType = "SelectorValveTypeDescription";

		/// <summary>
		/// Module type name of the TwoPositionNPortValveTypeDescription module.
		/// </summary>
		public const string TwoPositionNPortValveType = "TwoPositionNPortValveTypeDescription";

		/// <summary>
		/// Module type name of the DilutorValveTypeDescription module.
		/// </summary>
		public const string DilutorValveType = "DilutorValveTypeDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeNotSpecifiedDescription module.
		/// </summary>
		public const string NeedleGuideTypeNotSpecified = "NeedleGuideTypeNotSpecifiedDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagn10or20mLDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagn10or20mL = "NeedleGuideTypeMagn10or20mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagn2mLDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagn2mL = "NeedleGuideTypeMagn2mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeFoilCutterDescription module.
		/// </summary>
		public const string NeedleGuideTypeFoilCutter = "NeedleGuideTypeFoilCutterDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeNonMagn2mLDescription module.
		/// </summary>
		public const string NeedleGuideTypeNonMagn2mL = "NeedleGuideTypeNonMagn2mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeGenericDescription module.
		/// </summary>
		public const string NeedleGuideTypeGeneric = "NeedleGuideTypeGenericDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePipette20Description module.
		/// </summary>
		public const string NeedleGuideTypePipette20 = "NeedleGuideTypePipette20Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypePipette200Description module.
		/// </summary>
		public const string NeedleGuideTypePipette200 = "NeedleGuideTypePipette200Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypePipette1000Description module.
		/// </summary>
		public const string NeedleGuideTypePipette1000 = "NeedleGuideTypePipette1000Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip20Magn2mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip20Magn2mL = "NeedleGuideTypePip20Magn2mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip200Magn2mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip200Magn2mL = "NeedleGuideTypePip200Magn2mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip1000Magn2mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip1000Magn2mL = "NeedleGuideTypePip1000Magn2mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip20Magn10or20mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip20Magn10or20mL = "NeedleGuideTypePip20Magn10or20mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip200Magn10or20mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip200Magn10or20mL = "NeedleGuideTypePip200Magn10or20mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypePip1000Magn10or20mLDescription module.
		/// </summary>
		public const string NeedleGuideTypePip1000Magn10or20mL = "NeedleGuideTypePip1000Magn10or20mLDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagn10or20mLClippableDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagn10or20mLClippable = "NeedleGuideTypeMagn10or20mLClippableDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagn40mLClippableDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagn40mLClippable = "NeedleGuideTypeMagn40mLClippableDescription";

		/// <summary>
		/// Module type name of the GenericGripperAdapterTypeDescription module.
		/// </summary>
		public const string GenericGripperAdapterType = "GenericGripperAdapterTypeDescription";

		/// <summary>
		/// Module type name of the GenericGripperTeachingAdapterDescription module.
		/// </summary>
		public const string GenericGripperTeachingAdapter = "GenericGripperTeachingAdapterDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeNonMagn2mLLiqDescription module.
		/// </summary>
		public const string NeedleGuideTypeNonMagn2mLLiq = "NeedleGuideTypeNonMagn2mLLiqDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeNonMagn2mLLiqGasDescription module.
		/// </summary>
		public const string NeedleGuideTypeNonMagn2mLLiqGas = "NeedleGuideTypeNonMagn2mLLiqGasDescription";

		/// <summary>
		/// Module type name of the ToolTipTypePip20FlipTubeHandlerDescription module.
		/// </summary>
		public const string ToolTipTypePip20FlipTubeHandler = "ToolTipTypePip20FlipTubeHandlerDescription";

		/// <summary>
		/// Module type name of the ToolTipTypePip200FlipTubeHandlerDescription module.
		/// </summary>
		public const string ToolTipTypePip200FlipTubeHandler = "ToolTipTypePip200FlipTubeHandlerDescription";

		/// <summary>
		/// Module type name of the ToolTipTypePip1000FlipTubeHandlerDescription module.
		/// </summary>
		public const string ToolTipTypePip1000FlipTubeHandler = "ToolTipTypePip1000FlipTubeHandlerDescription";

		/// <summary>
		/// Module type name of the ToolTipTypePipSuctionCupDescription module.
		/// </summary>
		public const string ToolTipTypePipSuctionCup = "ToolTipTypePipSuctionCupDescription";

		/// <summary>
		/// Module type name of the HeatModuleDescription module.
		/// </summary>
		public const string HeatModule = "HeatModuleDescription";

		/// <summary>
		/// Module type name of the IdleDriftConfigurationDescription module.
		/// </summary>
		public const string IdleDriftConfiguration = "IdleDriftConfigurationDescription";

		/// <summary>
		/// Module type name of the HeatexStirrerHeaterDescription module.
		/// </summary>
		public const string HeatexStirrerHeater = "HeatexStirrerHeaterDescription";

		/// <summary>
		/// Module type name of the HeatexStirrerDescription module.
		/// </summary>
		public const string HeatexStirrer = "HeatexStirrerDescription";

		/// <summary>
		/// Module type name of the DeCapperDescription module.
		/// </summary>
		public const string DeCapper = "DeCapperDescription";

		/// <summary>
		/// Module type name of the Centrifuge8x2mLDescription module.
		/// </summary>
		public const string Centrifuge8x2mL = "Centrifuge8x2mLDescription";

		/// <summary>
		/// Module type name of the CentrifugeCombiDescription module.
		/// </summary>
		public const string CentrifugeCombi = "CentrifugeCombiDescription";

		/// <summary>
		/// Module type name of the Centrifuge6x10mLDescription module.
		/// </summary>
		public const string Centrifuge6x10mL = "Centrifuge6x10mLDescription";

		/// <summary>
		/// Module type name of the Centrifuge8x1_5mLFTDescription module.
		/// </summary>
		public const string Centrifuge8x1_5mLFT = "Centrifuge8x1_5mLFTDescription";

		/// <summary>
		/// Module type name of the CentrifugeAdapterTypeDescription module.
		/// </summary>
		public const string CentrifugeAdapterType = "CentrifugeAdapterTypeDescription";

		/// <summary>
		/// Module type name of the TwoChannelVolPumpDescription module.
		/// </summary>
		public const string TwoChannelVolPump = "TwoChannelVolPumpDescription";

		/// <summary>
		/// Module type name of the TwoChannelVolPumpPistonDescription module.
		/// </summary>
		public const string TwoChannelVolPumpPiston = "TwoChannelVolPumpPistonDescription";

		/// <summary>
		/// Module type name of the PlugInMachineObjectDescription module.
		/// </summary>
		public const string PlugInMachineObject = "PlugInMachineObjectDescription";

		/// <summary>
		/// Module type name of the PlugInMachineObjectTeachableDescription module.
		/// </summary>
		public const string PlugInMachineObjectTeachable = "PlugInMachineObjectTeachableDescription";

		/// <summary>
		/// Module type name of the PlugInMachineObjectItemPositionDescription module.
		/// </summary>
		public const string PlugInMachineObjectItemPosition = "PlugInMachineObjectItemPositionDescription";

		/// <summary>
		/// Module type name of the VolumetricGeometryDescription module.
		/// </summary>
		public const string VolumetricGeometry = "VolumetricGeometryDescription";

		/// <summary>
		/// Module type name of the VolumetricGeometrySegmentDescription module.
		/// </summary>
		public const string VolumetricGeometrySegment = "VolumetricGeometrySegmentDescription";

		/// <summary>
		/// Module type name of the LiquidClassDescription module.
		/// </summary>
		public const string LiquidClass = "LiquidClassDescription";

		/// <summary>
		/// Module type name of the LiquidClassScopeDescription module.
		/// </summary>
		public const string LiquidClassScope = "LiquidClassScopeDescription";

		/// <summary>
		/// Module type name of the LiquidClassGeneralParameterDescription module.
		/// </summary>
		public const string LiquidClassGeneralParameter = "LiquidClassGeneralParameterDescription";

		/// <summary>
		/// Module type name of the LiquidClassProcessingParameterDescription module.
		/// </summary>
		public const string LiquidClassProcessingParameter = "LiquidClassProcessingParameterDescription";

		/// <summary>
		/// Module type name of the SmartSyringeDescription module.
		/// </summary>
		public const string SmartSyringe = "SmartSyringeDescription";

		/// <summary>
		/// Module type name of the SmartSpmeDescription module.
		/// </summary>
		public const string SmartSpme = "SmartSpmeDescription";

		/// <summary>
		/// Module type name of the LinerTypeDescription module.
		/// </summary>
		public const string LinerType = "LinerTypeDescription";

		/// <summary>
		/// Module type name of the LinerDescription module.
		/// </summary>
		public const string Liner = "LinerDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeCOCDescription module.
		/// </summary>
		public const string NeedleGuideTypeCOC = "NeedleGuideTypeCOCDescription";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD8_COCDescription module.
		/// </summary>
		public const string SyringeTypeLiquidD8_COC = "SyringeTypeLiquidD8_COCDescription";

		/// <summary>
		/// Module type name of the ToolLiquidD8_COCDescription module.
		/// </summary>
		public const string ToolLiquidD8_COC = "ToolLiquidD8_COCDescription";

		/// <summary>
		/// Module type name of the CocInjectorDescription module.
		/// </summary>
		public const string CocInjector = "CocInjectorDescription";

		/// <summary>
		/// Module type name of the AGIInjectorDescription module.
		/// </summary>
		public const string AGIInjector = "AGIInjectorDescription";

		/// <summary>
		/// Module type name of the ChangeStationDescription module.
		/// </summary>
		public const string ChangeStation = "ChangeStationDescription";

		/// <summary>
		/// Module type name of the ChangeSlotDescription module.
		/// </summary>
		public const string ChangeSlot = "ChangeSlotDescription";

		/// <summary>
		/// Module type name of the AdapterLiquidD8_65Description module.
		/// </summary>
		public const string AdapterLiquidD8_65 = "AdapterLiquidD8_65Description";

		/// <summary>
		/// Module type name of the ToolLiquidD7_65Description module.
		/// </summary>
		public const string ToolLiquidD7_65 = "ToolLiquidD7_65Description";

		/// <summary>
		/// Module type name of the ToolLiquidD8_65Description module.
		/// </summary>
		public const string ToolLiquidD8_65 = "ToolLiquidD8_65Description";

		/// <summary>
		/// Module type name of the ToolLiquidGSTGrpD8_65Description module.
		/// </summary>
		public const string ToolLiquidGSTGrpD8_65 = "ToolLiquidGSTGrpD8_65Description";

		/// <summary>
		/// Module type name of the ToolLiquidGSTGrpD8_85Description module.
		/// </summary>
		public const string ToolLiquidGSTGrpD8_85 = "ToolLiquidGSTGrpD8_85Description";

		/// <summary>
		/// Module type name of the ToolGasGSTGrpDescription module.
		/// </summary>
		public const string ToolGasGSTGrp = "ToolGasGSTGrpDescription";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD7_65Description module.
		/// </summary>
		public const string SyringeTypeLiquidD7_65 = "SyringeTypeLiquidD7_65Description";

		/// <summary>
		/// Module type name of the SyringeTypeLiquidD8_65Description module.
		/// </summary>
		public const string SyringeTypeLiquidD8_65 = "SyringeTypeLiquidD8_65Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypeGSTGripper6mmDescription module.
		/// </summary>
		public const string NeedleGuideTypeGSTGripper6mm = "NeedleGuideTypeGSTGripper6mmDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeGSTGripper9mmDescription module.
		/// </summary>
		public const string NeedleGuideTypeGSTGripper9mm = "NeedleGuideTypeGSTGripper9mmDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagn40mLDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagn40mL = "NeedleGuideTypeMagn40mLDescription";

		/// <summary>
		/// Module type name of the GSTTduInjectorDescription module.
		/// </summary>
		public const string GSTTduInjector = "GSTTduInjectorDescription";

		/// <summary>
		/// Module type name of the GSTAlexInjectorDescription module.
		/// </summary>
		public const string GSTAlexInjector = "GSTAlexInjectorDescription";

		/// <summary>
		/// Module type name of the GSTStirredAgitatorDescription module.
		/// </summary>
		public const string GSTStirredAgitator = "GSTStirredAgitatorDescription";

		/// <summary>
		/// Module type name of the GSTCooledAgitatorDescription module.
		/// </summary>
		public const string GSTCooledAgitator = "GSTCooledAgitatorDescription";

		/// <summary>
		/// Module type name of the GSTAgitator4x40mLDescription module.
		/// </summary>
		public const string GSTAgitator4x40mL = "GSTAgitator4x40mLDescription";

		/// <summary>
		/// Module type name of the GSTmVAPDescription module.
		/// </summary>
		public const string GSTmVAP = "GSTmVAPDescription";

		/// <summary>
		/// Module type name of the GSTmVAPHeadSlotDescription module.
		/// </summary>
		public const string GSTmVAPHeadSlot = "GSTmVAPHeadSlotDescription";

		/// <summary>
		/// Module type name of the GSTmVAPHeadDescription module.
		/// </summary>
		public const string GSTmVAPHead = "GSTmVAPHeadDescription";

		/// <summary>
		/// Module type name of the GSTmVAPIIDescription module.
		/// </summary>
		public const string GSTmVAPII = "GSTmVAPIIDescription";

		/// <summary>
		/// Module type name of the ToolLiquidGLSGrpD7_85Description module.
		/// </summary>
		public const string ToolLiquidGLSGrpD7_85 = "ToolLiquidGLSGrpD7_85Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypeGLSGripperDescription module.
		/// </summary>
		public const string NeedleGuideTypeGLSGripper = "NeedleGuideTypeGLSGripperDescription";

		/// <summary>
		/// Module type name of the GLSLinexInjectorDescription module.
		/// </summary>
		public const string GLSLinexInjector = "GLSLinexInjectorDescription";

		/// <summary>
		/// Module type name of the GLSLinexCDCSDescription module.
		/// </summary>
		public const string GLSLinexCDCS = "GLSLinexCDCSDescription";

		/// <summary>
		/// Module type name of the BrandomatTrayHolderDescription module.
		/// </summary>
		public const string BrandomatTrayHolder = "BrandomatTrayHolderDescription";

		/// <summary>
		/// Module type name of the ToolBrandomatDescription module.
		/// </summary>
		public const string ToolBrandomat = "ToolBrandomatDescription";

		/// <summary>
		/// Module type name of the BrandomatToolTipTypeDescription module.
		/// </summary>
		public const string BrandomatToolTipType = "BrandomatToolTipTypeDescription";

		/// <summary>
		/// Module type name of the ChangeStationGantryDescription module.
		/// </summary>
		public const string ChangeStationGantry = "ChangeStationGantryDescription";

		/// <summary>
		/// Module type name of the LightStripDescription module.
		/// </summary>
		public const string LightStrip = "LightStripDescription";

		/// <summary>
		/// Module type name of the ToolDilutorUVSensor_80Description module.
		/// </summary>
		public const string ToolDilutorUVSensor_80 = "ToolDilutorUVSensor_80Description";

		/// <summary>
		/// Module type name of the TrayHolder1x3GantryDescription module.
		/// </summary>
		public const string TrayHolder1x3Gantry = "TrayHolder1x3GantryDescription";

		/// <summary>
		/// Module type name of the TrayHolder1x4GantryDescription module.
		/// </summary>
		public const string TrayHolder1x4Gantry = "TrayHolder1x4GantryDescription";

		/// <summary>
		/// Module type name of the NeedleWashGantryDescription module.
		/// </summary>
		public const string NeedleWashGantry = "NeedleWashGantryDescription";

		/// <summary>
		/// Module type name of the NeedleWashDXGantryDescription module.
		/// </summary>
		public const string NeedleWashDXGantry = "NeedleWashDXGantryDescription";

		/// <summary>
		/// Module type name of the PausePositionDescription module.
		/// </summary>
		public const string PausePosition = "PausePositionDescription";

		/// <summary>
		/// Module type name of the TrayAdapterTypeCustomDescription module.
		/// </summary>
		public const string TrayAdapterTypeCustom = "TrayAdapterTypeCustomDescription";

		/// <summary>
		/// Module type name of the TrayAdapterCustomDescription module.
		/// </summary>
		public const string TrayAdapterCustom = "TrayAdapterCustomDescription";

		/// <summary>
		/// Module type name of the BRUNMRTrayHolderDescription module.
		/// </summary>
		public const string BRUNMRTrayHolder = "BRUNMRTrayHolderDescription";

		/// <summary>
		/// Module type name of the BRUNMRTraySlotDescription module.
		/// </summary>
		public const string BRUNMRTraySlot = "BRUNMRTraySlotDescription";

		/// <summary>
		/// Module type name of the BRUNMRHeaterDescription module.
		/// </summary>
		public const string BRUNMRHeater = "BRUNMRHeaterDescription";

		/// <summary>
		/// Module type name of the BRUNMRRackDescription module.
		/// </summary>
		public const string BRUNMRRack = "BRUNMRRackDescription";

		/// <summary>
		/// Module type name of the ELVORIAFourier80ReferenceRackDescription module.
		/// </summary>
		public const string ELVORIAFourier80ReferenceRack = "ELVORIAFourier80ReferenceRackDescription";

		/// <summary>
		/// Module type name of the ELVORIAFourier80ReferenceRackRecoveryDescription module.
		/// </summary>
		public const string ELVORIAFourier80ReferenceRackRecovery = "ELVORIAFourier80ReferenceRackRecoveryDescription";

		/// <summary>
		/// Module type name of the ELVORIAFourier80ReferenceRackBumperDescription module.
		/// </summary>
		public const string ELVORIAFourier80ReferenceRackBumper = "ELVORIAFourier80ReferenceRackBumperDescription";

		/// <summary>
		/// Module type name of the BRUmicroESRPositionDescription module.
		/// </summary>
		public const string BRUmicroESRPosition = "BRUmicroESRPositionDescription";

		/// <summary>
		/// Module type name of the ELVORIAFourier80PositionDescription module.
		/// </summary>
		public const string ELVORIAFourier80Position = "ELVORIAFourier80PositionDescription";

		/// <summary>
		/// Module type name of the ELVORIAMinispecPositionDescription module.
		/// </summary>
		public const string ELVORIAMinispecPosition = "ELVORIAMinispecPositionDescription";

		/// <summary>
		/// Module type name of the ELVORIAHeaterWithSlotDescription module.
		/// </summary>
		public const string ELVORIAHeaterWithSlot = "ELVORIAHeaterWithSlotDescription";

		/// <summary>
		/// Module type name of the ELVORIAHeaterSlotDescription module.
		/// </summary>
		public const string ELVORIAHeaterSlot = "ELVORIAHeaterSlotDescription";

		/// <summary>
		/// Module type name of the DRANONOMagnCartridgeFeederDescription module.
		/// </summary>
		public const string DRANONOMagnCartridgeFeeder = "DRANONOMagnCartridgeFeederDescription";

		/// <summary>
		/// Module type name of the DRANONOMagnPassiveWashLinerDescription module.
		/// </summary>
		public const string DRANONOMagnPassiveWashLiner = "DRANONOMagnPassiveWashLinerDescription";

		/// <summary>
		/// Module type name of the DRANONOMagnWashStationDescription module.
		/// </summary>
		public const string DRANONOMagnWashStation = "DRANONOMagnWashStationDescription";

		/// <summary>
		/// Module type name of the ToolDRANONOGasbench_55Description module.
		/// </summary>
		public const string ToolDRANONOGasbench_55 = "ToolDRANONOGasbench_55Description";

		/// <summary>
		/// Module type name of the ToolDRANONOGasbench_120Description module.
		/// </summary>
		public const string ToolDRANONOGasbench_120 = "ToolDRANONOGasbench_120Description";

		/// <summary>
		/// Module type name of the NeedleGuideTypeDRANONOGasbenchDescription module.
		/// </summary>
		public const string NeedleGuideTypeDRANONOGasbench = "NeedleGuideTypeDRANONOGasbenchDescription";

		/// <summary>
		/// Module type name of the NeedleType_55Description module.
		/// </summary>
		public const string NeedleType_55 = "NeedleType_55Description";

		/// <summary>
		/// Module type name of the NeedleType_120Description module.
		/// </summary>
		public const string NeedleType_120 = "NeedleType_120Description";

		/// <summary>
		/// Module type name of the DRANONOTrayHolderGBDescription module.
		/// </summary>
		public const string DRANONOTrayHolderGB = "DRANONOTrayHolderGBDescription";

		/// <summary>
		/// Module type name of the DRANONOTraySlotGBDescription module.
		/// </summary>
		public const string DRANONOTraySlotGB = "DRANONOTraySlotGBDescription";

		/// <summary>
		/// Module type name of the NeedleGuideTypeMagnMw40mLDescription module.
		/// </summary>
		public const string NeedleGuideTypeMagnMw40mL = "NeedleGuideTypeMagnMw40mLDescription";

		/// <summary>
		/// Module type name of the ParkStation2SlotsGantryDescription module.
		/// </summary>
		public const string ParkStation2SlotsGantry = "ParkStation2SlotsGantryDescription";

		/// <summary>
		/// Module type name of the ELVORIASepsityperKitRackDescription module.
		/// </summary>
		public const string ELVORIASepsityperKitRack = "ELVORIASepsityperKitRackDescription";

		/// <summary>
		/// Module type name of the ELVORIASepsityperKitRackFlipTubeDescription module.
		/// </summary>
		public const string ELVORIASepsityperKitRackFlipTube = "ELVORIASepsityperKitRackFlipTubeDescription";

		/// <summary>
		/// Module type name of the ELVORIASepsityperKitRackTip200uLDescription module.
		/// </summary>
		public const string ELVORIASepsityperKitRackTip200uL = "ELVORIASepsityperKitRackTip200uLDescription";

		/// <summary>
		/// Module type name of the ELVORIASepsityperKitRackTip1000uLDescription module.
		/// </summary>
		public const string ELVORIASepsityperKitRackTip1000uL = "ELVORIASepsityperKitRackTip1000uLDescription";

		/// <summary>
		/// Module type name of the ELVORIASepsityperKitRackVialDescription module.
		/// </summary>
		public const string ELVORIASepsityperKitRackVial = "ELVORIASepsityperKitRackVialDescription";

		#endregion
    }
}
