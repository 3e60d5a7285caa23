namespace Telbezo.Palplus.Resources {
    public partial class CoreMachineObjectResources {
        
        public static string GSTCooledAgitatorDescription_Pos2VialType {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos2VialType", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos3Config {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos3Config", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos3VialType {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos3VialType", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos4Config {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos4Config", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos4VialType {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos4VialType", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos5Config {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos5Config", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos5VialType {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos5VialType", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos6Config {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos6Config", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_Pos6VialType {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_Pos6VialType", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_PositionCount {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_PositionCount", resourceCulture);
            }
        }
        
        public static string GSTCooledAgitatorDescription_TemperatureSetpoint {
            get {
                return ResourceManager.GetString("GSTCooledAgitatorDescription_TemperatureSetpoint", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription {
            get {
                return ResourceManager.GetString("GSTmVAPDescription", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription__Description {
            get {
                return ResourceManager.GetString("GSTmVAPDescription__Description", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription__ObjectName {
            get {
                return ResourceManager.GetString("GSTmVAPDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_ActualBeltSlip {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_ActualBeltSlip", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_BeltState {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_BeltState", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos1VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos1VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos2VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos2VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos3VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos3VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos4VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos4VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos5VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos5VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPDescription_Pos6VialType {
            get {
                return ResourceManager.GetString("GSTmVAPDescription_Pos6VialType", resourceCulture);
            }
        }
        
        public static string GSTmVAPHeadSlotDescription {
            get {
                return ResourceManager.GetString("GSTmVAPHeadSlotDescription", resourceCulture);
            }
        }
        
        public static string GSTmVAPHeadSlotDescription__Description {
            get {
                return ResourceManager.GetString("GSTmVAPHeadSlotDescription__Description", resourceCulture);
            }
        }
        
        public static string GSTmVAPHeadSlotDescription__ObjectName {
            get {
                return ResourceManager.GetString("GSTmVAPHeadSlotDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription__Description {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription__Description", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription__ObjectName {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_ActualBeltSlip {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_ActualBeltSlip", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_BeltState {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_BeltState", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_CoverPlateType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_CoverPlateType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos1Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos1Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos1VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos1VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos2Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos2Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos2VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos2VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos3Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos3Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos3VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos3VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos4Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos4Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos4VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos4VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos5Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos5Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos5VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos5VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos6Config {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos6Config", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_Pos6VialType {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_Pos6VialType", resourceCulture);
            }
        }
        
        public static string GSTStirredAgitatorDescription_PositionCount {
            get {
                return ResourceManager.GetString("GSTStirredAgitatorDescription_PositionCount", resourceCulture);
            }
        }
        
        public static string GSTTduInjectorDescription {
            get {
                return ResourceManager.GetString("GSTTduInjectorDescription", resourceCulture);
            }
        }
        
        public static string GSTTduInjectorDescription__Description {
            get {
                return ResourceManager.GetString("GSTTduInjectorDescription__Description", resourceCulture);
            }
        }
        
        public static string GSTTduInjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("GSTTduInjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string GSTTduInjectorDescription_MinNdlPenetrDepth {
            get {
                return ResourceManager.GetString("GSTTduInjectorDescription_MinNdlPenetrDepth", resourceCulture);
            }
        }
        
        public static string HeatableRackDescription {
            get {
                return ResourceManager.GetString("HeatableRackDescription", resourceCulture);
            }
        }
        
        public static string HeatableRackDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatableRackDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HeatableWellPlateDescription {
            get {
                return ResourceManager.GetString("HeatableWellPlateDescription", resourceCulture);
            }
        }
        
        public static string HeatableWellPlateDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatableWellPlateDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription__Description {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription__Description", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterAfterApproach {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterAfterApproach", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterAfterCoverClosed {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterAfterCoverClosed", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterDurationLVialAfterApproach {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterDurationLVialAfterApproach", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterDurationLVialAfterCoverClosed {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterDurationLVialAfterCoverClosed", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterDurationSVialAfterApproach {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterDurationSVialAfterApproach", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterDurationSVialAfterCoverClosed {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterDurationSVialAfterCoverClosed", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterSpeedAfterApproach {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterSpeedAfterApproach", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_CenterSpeedAfterCoverClosed {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_CenterSpeedAfterCoverClosed", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_InvertStirDirection {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_InvertStirDirection", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDescription_PullOutAccFactor {
            get {
                return ResourceManager.GetString("HeatexStirrerDescription_PullOutAccFactor", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDriveDescription {
            get {
                return ResourceManager.GetString("HeatexStirrerDriveDescription", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDriveDescription__Description {
            get {
                return ResourceManager.GetString("HeatexStirrerDriveDescription__Description", resourceCulture);
            }
        }
        
        public static string HeatexStirrerDriveDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatexStirrerDriveDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HeatexStirrerHeaterDescription {
            get {
                return ResourceManager.GetString("HeatexStirrerHeaterDescription", resourceCulture);
            }
        }
        
        public static string HeatexStirrerHeaterDescription__Description {
            get {
                return ResourceManager.GetString("HeatexStirrerHeaterDescription__Description", resourceCulture);
            }
        }
        
        public static string HeatexStirrerHeaterDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatexStirrerHeaterDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HeatModuleDescription {
            get {
                return ResourceManager.GetString("HeatModuleDescription", resourceCulture);
            }
        }
        
        public static string HeatModuleDescription__Description {
            get {
                return ResourceManager.GetString("HeatModuleDescription__Description", resourceCulture);
            }
        }
        
        public static string HeatModuleDescription__ObjectName {
            get {
                return ResourceManager.GetString("HeatModuleDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription_DefaultFlowFactor1 {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription_DefaultFlowFactor1", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription_DefaultFlowFactor2 {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription_DefaultFlowFactor2", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription_DefaultRinseDuration1 {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription_DefaultRinseDuration1", resourceCulture);
            }
        }
        
        public static string HFFastWashStationDescription_DefaultRinseDuration2 {
            get {
                return ResourceManager.GetString("HFFastWashStationDescription_DefaultRinseDuration2", resourceCulture);
            }
        }
        
        public static string ImmediateInputEventDescription_DebounceTime {
            get {
                return ResourceManager.GetString("ImmediateInputEventDescription_DebounceTime", resourceCulture);
            }
        }
        
        public static string ImmediateInputEventDescription_Signaled {
            get {
                return ResourceManager.GetString("ImmediateInputEventDescription_Signaled", resourceCulture);
            }
        }
        
        public static string InjectorDescription {
            get {
                return ResourceManager.GetString("InjectorDescription", resourceCulture);
            }
        }
        
        public static string InjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("InjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string InjectorDescription_MinNdlPenetrDepth {
            get {
                return ResourceManager.GetString("InjectorDescription_MinNdlPenetrDepth", resourceCulture);
            }
        }
        
        public static string InjectorLcStandAloneDescription {
            get {
                return ResourceManager.GetString("InjectorLcStandAloneDescription", resourceCulture);
            }
        }
        
        public static string InjectorLcStandAloneDescription__Description {
            get {
                return ResourceManager.GetString("InjectorLcStandAloneDescription__Description", resourceCulture);
            }
        }
        
        public static string InjectorLcStandAloneDescription__ObjectName {
            get {
                return ResourceManager.GetString("InjectorLcStandAloneDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string InputEventDescription {
            get {
                return ResourceManager.GetString("InputEventDescription", resourceCulture);
            }
        }
        
        public static string InputSignalDescription {
            get {
                return ResourceManager.GetString("InputSignalDescription", resourceCulture);
            }
        }
        
        public static string InputSignalDescription__ObjectName {
            get {
                return ResourceManager.GetString("InputSignalDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string InputSignalDescription_BlockingTime {
            get {
                return ResourceManager.GetString("InputSignalDescription_BlockingTime", resourceCulture);
            }
        }
        
        public static string InputSignalDescription_Source {
            get {
                return ResourceManager.GetString("InputSignalDescription_Source", resourceCulture);
            }
        }
        
        public static string InputSignalDescription_State {
            get {
                return ResourceManager.GetString("InputSignalDescription_State", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription__ObjectName {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription__ObjectNameWithFunction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription__ObjectNameWithFunction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL1Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL1Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL2Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL2Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL3Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL3Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL4Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL4Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL5Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL5Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_TTL6Direction {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_TTL6Direction", resourceCulture);
            }
        }
        
        public static string IOExtensionModuleDescription_UseTempController {
            get {
                return ResourceManager.GetString("IOExtensionModuleDescription_UseTempController", resourceCulture);
            }
        }
        
        public static string IOInterfaceDescription {
            get {
                return ResourceManager.GetString("IOInterfaceDescription", resourceCulture);
            }
        }
        
        public static string IOInterfaceDescription__ObjectName {
            get {
                return ResourceManager.GetString("IOInterfaceDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string IOInterfaceDescription_BeepBeforeMove {
            get {
                return ResourceManager.GetString("IOInterfaceDescription_BeepBeforeMove", resourceCulture);
            }
        }
        
        public static string IOInterfaceDescription_BeepVolume {
            get {
                return ResourceManager.GetString("IOInterfaceDescription_BeepVolume", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription {
            get {
                return ResourceManager.GetString("ItemPositionDescription", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription__ObjectName {
            get {
                return ResourceManager.GetString("ItemPositionDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription_ItemType {
            get {
                return ResourceManager.GetString("ItemPositionDescription_ItemType", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription_PositiveStripDirection {
            get {
                return ResourceManager.GetString("ItemPositionDescription_PositiveStripDirection", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription_ResetTeaching {
            get {
                return ResourceManager.GetString("ItemPositionDescription_ResetTeaching", resourceCulture);
            }
        }
        
        public static string ItemPositionDescription_StripHeight {
            get {
                return ResourceManager.GetString("ItemPositionDescription_StripHeight", resourceCulture);
            }
        }
        
        public static string KernBalanceMachineObjectDescription {
            get {
                return ResourceManager.GetString("KernBalanceMachineObjectDescription", resourceCulture);
            }
        }
        
        public static string KernBalanceMachineObjectDescription__ObjectName {
            get {
                return ResourceManager.GetString("KernBalanceMachineObjectDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string KernBalanceMachineObjectDescription_LastMeasuredValue {
            get {
                return ResourceManager.GetString("KernBalanceMachineObjectDescription_LastMeasuredValue", resourceCulture);
            }
        }
        
        public static string LargeVolumeSolventStationDescription {
            get {
                return ResourceManager.GetString("LargeVolumeSolventStationDescription", resourceCulture);
            }
        }
        
        public static string LargeVolumeSolventStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("LargeVolumeSolventStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LargeVolumeWashStationDescription {
            get {
                return ResourceManager.GetString("LargeVolumeWashStationDescription", resourceCulture);
            }
        }
        
        public static string LargeVolumeWashStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("LargeVolumeWashStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LCDescription {
            get {
                return ResourceManager.GetString("LCDescription", resourceCulture);
            }
        }
        
        public static string LCDescription__Description {
            get {
                return ResourceManager.GetString("LCDescription__Description", resourceCulture);
            }
        }
        
        public static string LCDescription__ObjectName {
            get {
                return ResourceManager.GetString("LCDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LcInjectorDescription {
            get {
                return ResourceManager.GetString("LcInjectorDescription", resourceCulture);
            }
        }
        
        public static string LcInjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("LcInjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LcInjectorTypeDescription {
            get {
                return ResourceManager.GetString("LcInjectorTypeDescription", resourceCulture);
            }
        }
        
        public static string LcInjectorTypeDescription__ObjectName {
            get {
                return ResourceManager.GetString("LcInjectorTypeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LcInjectorValveDescription_LcInjectorType {
            get {
                return ResourceManager.GetString("LcInjectorValveDescription_LcInjectorType", resourceCulture);
            }
        }
        
        public static string LcInjectorValveDescription_SealingForce {
            get {
                return ResourceManager.GetString("LcInjectorValveDescription_SealingForce", resourceCulture);
            }
        }
        
        public static string LcInjectorValveTypeDescription {
            get {
                return ResourceManager.GetString("LcInjectorValveTypeDescription", resourceCulture);
            }
        }
        
        public static string LcInjectorValveTypeDescription__ObjectName {
            get {
                return ResourceManager.GetString("LcInjectorValveTypeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LcMs80WashStationDescription {
            get {
                return ResourceManager.GetString("LcMs80WashStationDescription", resourceCulture);
            }
        }
        
        public static string LcMs80WashStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("LcMs80WashStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LcMsWashStationDescription {
            get {
                return ResourceManager.GetString("LcMsWashStationDescription", resourceCulture);
            }
        }
        
        public static string LcMsWashStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("LcMsWashStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LeftHead {
            get {
                return ResourceManager.GetString("LeftHead", resourceCulture);
            }
        }
        
        public static string LinerDescription {
            get {
                return ResourceManager.GetString("LinerDescription", resourceCulture);
            }
        }
        
        public static string LinerDescription__ObjectName {
            get {
                return ResourceManager.GetString("LinerDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LinerDescription_LinerType {
            get {
                return ResourceManager.GetString("LinerDescription_LinerType", resourceCulture);
            }
        }
        
        public static string LinerTypeDescription {
            get {
                return ResourceManager.GetString("LinerTypeDescription", resourceCulture);
            }
        }
        
        public static string LinerTypeDescription__ObjectName {
            get {
                return ResourceManager.GetString("LinerTypeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LiquidClassDescription {
            get {
                return ResourceManager.GetString("LiquidClassDescription", resourceCulture);
            }
        }
        
        public static string LiquidClassDescription__Description {
            get {
                return ResourceManager.GetString("LiquidClassDescription__Description", resourceCulture);
            }
        }
        
        public static string LiquidClassDescription__ObjectName {
            get {
                return ResourceManager.GetString("LiquidClassDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription__Description {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription__Description", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription__ObjectName {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription_LiquidDetection {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription_LiquidDetection", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription_LiquidOffset {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription_LiquidOffset", resourceCulture);
            }
        }
        
        public static string LiquidClassGeneralParameterDescription_LiquidTracking {
            get {
                return ResourceManager.GetString("LiquidClassGeneralParameterDescription_LiquidTracking", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription__Description {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription__Description", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription__ObjectName {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_AspirateDelay {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_AspirateDelay", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_AspirateFlowRate {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_AspirateFlowRate", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_CorrectionFactor {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_CorrectionFactor", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_DispenseDelay {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_DispenseDelay", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_DispenseFlowRate {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_DispenseFlowRate", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_FrontAirgap {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_FrontAirgap", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_FrontVolume {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_FrontVolume", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_RearAirgap {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_RearAirgap", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_RearVolume {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_RearVolume", resourceCulture);
            }
        }
        
        public static string LiquidClassProcessingParameterDescription_VolumeOffset {
            get {
                return ResourceManager.GetString("LiquidClassProcessingParameterDescription_VolumeOffset", resourceCulture);
            }
        }
        
        public static string LiquidClassScopeDescription {
            get {
                return ResourceManager.GetString("LiquidClassScopeDescription", resourceCulture);
            }
        }
        
        public static string LiquidClassScopeDescription__Description {
            get {
                return ResourceManager.GetString("LiquidClassScopeDescription__Description", resourceCulture);
            }
        }
        
        public static string LiquidClassScopeDescription__ObjectName {
            get {
                return ResourceManager.GetString("LiquidClassScopeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string LiquidClassScopeDescription_VolumeMax {
            get {
                return ResourceManager.GetString("LiquidClassScopeDescription_VolumeMax", resourceCulture);
            }
        }
        
        public static string LiquidClassScopeDescription_VolumeMin {
            get {
                return ResourceManager.GetString("LiquidClassScopeDescription_VolumeMin", resourceCulture);
            }
        }
        
        public static string LiquidContainerDescription {
            get {
                return ResourceManager.GetString("LiquidContainerDescription", resourceCulture);
            }
        }
        
        public static string LiquidContainerDescription_Volume {
            get {
                return ResourceManager.GetString("LiquidContainerDescription_Volume", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation20mLDescription {
            get {
                return ResourceManager.GetString("MagnetAdapterStation20mLDescription", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation20mLDescription__Description {
            get {
                return ResourceManager.GetString("MagnetAdapterStation20mLDescription__Description", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation20mLDescription__ObjectName {
            get {
                return ResourceManager.GetString("MagnetAdapterStation20mLDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation40mLDescription {
            get {
                return ResourceManager.GetString("MagnetAdapterStation40mLDescription", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation40mLDescription__Description {
            get {
                return ResourceManager.GetString("MagnetAdapterStation40mLDescription__Description", resourceCulture);
            }
        }
        
        public static string MagnetAdapterStation40mLDescription__ObjectName {
            get {
                return ResourceManager.GetString("MagnetAdapterStation40mLDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string MheAdapterDescription {
            get {
                return ResourceManager.GetString("MheAdapterDescription", resourceCulture);
            }
        }
    }
}
