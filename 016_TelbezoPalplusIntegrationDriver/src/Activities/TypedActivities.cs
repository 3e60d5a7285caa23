// The typed activities that ActivityCreationHelper creates (Session.CreateActivity<T>()) and that no file defines.
// Each binds its class to the device command of the same name; its parameters are set through the indexer.
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;

namespace Telbezo.Palplus.Integration.Driver.Activities
{
    /// <summary>
    /// Every entry has the same shape: the attribute marks the class as an Activity model object
    /// and gives its command name as a string, and the empty body leaves all parameter storage and
    /// behavior to the Activity base class. The string is spelled exactly like the class name, but
    /// the two are separate, so renaming a class leaves its command string as it was unless the
    /// string is edited too.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "AirgapTip")]
    public class AirgapTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ApplyPressure")]
    public class ApplyPressure : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ApproachObject")]
    public class ApproachObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "AspirateDilutor")]
    public class AspirateDilutor : Activity { }

    /// <summary>
    /// AspirateTip and AspirateTipWithLiquidClass are two separate types with two separate command
    /// strings, not one type with an option; the same holds for DispenseTip and
    /// DispenseTipWithLiquidClass further down.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "AspirateTip")]
    public class AspirateTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "AspirateTipWithLiquidClass")]
    public class AspirateTipWithLiquidClass : Activity { }

    /// <summary>
    /// Beep, like every type in this list, declares no parameters of its own; any value it needs
    /// goes in through the Activity indexer, under a name that nothing in these classes checks.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "Beep")]
    public class Beep : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CalibrateDeCapper")]
    public class CalibrateDeCapper : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CalibrateRobotArmCurrent")]
    public class CalibrateRobotArmCurrent : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CapObject")]
    public class CapObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ChangeTool")]
    public class ChangeTool : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CleanInjector")]
    public class CleanInjector : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CloseFlipTube")]
    public class CloseFlipTube : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "CloseOpenDrawers")]
    public class CloseOpenDrawers : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DeCapperDispose")]
    public class DeCapperDispose : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DeliverLiquidDilutor")]
    public class DeliverLiquidDilutor : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "Depenetrate")]
    public class Depenetrate : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DetectObject")]
    public class DetectObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DetectObjectContainer")]
    public class DetectObjectContainer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DispenseDilutor")]
    public class DispenseDilutor : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DispenseSyringe")]
    public class DispenseSyringe : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DispenseTip")]
    public class DispenseTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DispenseTipWithLiquidClass")]
    public class DispenseTipWithLiquidClass : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DisposeTip")]
    public class DisposeTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DisposeVial")]
    public class DisposeVial : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "DropTip")]
    public class DropTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "EmptyDilutor")]
    public class EmptyDilutor : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "EmptyTip")]
    public class EmptyTip : Activity { }

    /// <summary>
    /// FastInjectSampleGC, InjectSampleGC and MultiStageInjectSampleGc each carry their own command
    /// string and add no code, so choosing between them is left entirely to the caller.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "FastInjectSampleGC")]
    public class FastInjectSampleGC : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "FillingStrokes")]
    public class FillingStrokes : Activity { }

    /// <summary>
    /// The list is sorted by the ordinal order of the command strings, and the GLS entries from
    /// here to GLSSetReleaseObject form one run; keeping that order when adding an entry makes a
    /// repeated string easy to spot.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSCapLiner")]
    public class GLSCapLiner : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSDecapLiner")]
    public class GLSDecapLiner : Activity { }

    /// <summary>
    /// GLSGrabObject, GLSSetGrabObject, GLSReleaseObject and GLSSetReleaseObject are four
    /// independent commands; nothing here links a Set entry to the entry it is named after.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSGrabObject")]
    public class GLSGrabObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSIsLinerCapped")]
    public class GLSIsLinerCapped : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSOperateLinexCDCS")]
    public class GLSOperateLinexCDCS : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSOperateLinexInjectorHead")]
    public class GLSOperateLinexInjectorHead : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSReleaseObject")]
    public class GLSReleaseObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSSetGrabObject")]
    public class GLSSetGrabObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GLSSetReleaseObject")]
    public class GLSSetReleaseObject : Activity { }

    /// <summary>
    /// The GST run sorts before the GenericGripper run because ordinal order compares character
    /// codes, and capital S comes before lowercase e; by the same rule GetAnalogSignalADCValue
    /// comes before GetAnalogSignalValue.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTGrabObject")]
    public class GSTGrabObject : Activity { }

    /// <summary>
    /// The lowercase run inside GSTOperatemVAPLocking, GSTParkmVAPHead and GSTPositionmVAPHead is
    /// copied exactly into each command string.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTOperatemVAPLocking")]
    public class GSTOperatemVAPLocking : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTParkmVAPHead")]
    public class GSTParkmVAPHead : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTPositionmVAPHead")]
    public class GSTPositionmVAPHead : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTReleaseObject")]
    public class GSTReleaseObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GSTSetGrabObject")]
    public class GSTSetGrabObject : Activity { }

    /// <summary>
    /// GenericGripperGrabObject, GrabObject and GLSGrabObject are three different commands; the
    /// shared GrabObject ending does not relate them in code.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperGrabObject")]
    public class GenericGripperGrabObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperGrip")]
    public class GenericGripperGrip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperMoveAdapterAbsolute")]
    public class GenericGripperMoveAdapterAbsolute : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperMoveAdapterRelative")]
    public class GenericGripperMoveAdapterRelative : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperRelease")]
    public class GenericGripperRelease : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GenericGripperReleaseObject")]
    public class GenericGripperReleaseObject : Activity { }

    /// <summary>
    /// The Get-prefixed entries are plain Activity subclasses like the rest; nothing in these
    /// classes reads, stores or types a returned value.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetActualVolume")]
    public class GetActualVolume : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetAnalogSignalADCValue")]
    public class GetAnalogSignalADCValue : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetAnalogSignalValue")]
    public class GetAnalogSignalValue : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetArmPosition")]
    public class GetArmPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetAxisPosition")]
    public class GetAxisPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetCentrifugeRotorTemperature")]
    public class GetCentrifugeRotorTemperature : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetObjectPosition")]
    public class GetObjectPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetPwmOutputActualCurrent")]
    public class GetPwmOutputActualCurrent : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetSampleAndCleanInjector")]
    public class GetSampleAndCleanInjector : Activity { }

    /// <summary>
    /// The stepper entries (GetStepperPosition, HomeStepper, IsStepperMoving, the MoveStepper
    /// entries, SetStepperPosition, StopStepper) are spread out by the ordinal sort rather than
    /// grouped, so a search by name finds them more reliably than scrolling.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GetStepperPosition")]
    public class GetStepperPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GrabObject")]
    public class GrabObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GripperGrip")]
    public class GripperGrip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "GripperReset")]
    public class GripperReset : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "HomeStepper")]
    public class HomeStepper : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "InjectSampleGC")]
    public class InjectSampleGC : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "InjectSampleLC")]
    public class InjectSampleLC : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "IsStepperMoving")]
    public class IsStepperMoving : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "LeaveDeCapper")]
    public class LeaveDeCapper : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "LeaveObject")]
    public class LeaveObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "LowerNeedleGuide")]
    public class LowerNeedleGuide : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveAbsolute")]
    public class MoveAbsolute : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveNeedleGuide")]
    public class MoveNeedleGuide : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MovePlunger")]
    public class MovePlunger : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveRelative")]
    public class MoveRelative : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveSelectorValve")]
    public class MoveSelectorValve : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveStepperAbsolute")]
    public class MoveStepperAbsolute : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveStepperRelative")]
    public class MoveStepperRelative : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveStepperVelocity")]
    public class MoveStepperVelocity : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveToExchangePosition")]
    public class MoveToExchangePosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveToHome")]
    public class MoveToHome : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveToObject")]
    public class MoveToObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveToPosition")]
    public class MoveToPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveTorqueMode")]
    public class MoveTorqueMode : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveTwoPositionNPortValve")]
    public class MoveTwoPositionNPortValve : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MoveValveDrive")]
    public class MoveValveDrive : Activity { }

    /// <summary>
    /// The command string keeps the class name's lowercase Gc, unlike InjectSampleGC above, so an
    /// exact-match lookup has to use this spelling.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "MultiStageInjectSampleGc")]
    public class MultiStageInjectSampleGc : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ObstacleAvoidanceTest")]
    public class ObstacleAvoidanceTest : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "OpenFlipTube")]
    public class OpenFlipTube : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "OperateCartridgeFeeder")]
    public class OperateCartridgeFeeder : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "OperateCentrifugeCover")]
    public class OperateCentrifugeCover : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "OperateDeCapperBracket")]
    public class OperateDeCapperBracket : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ParkDeCapper")]
    public class ParkDeCapper : Activity { }

    /// <summary>
    /// Shares the command string "ParkTool" with the ParkTool wrapper in
    /// Telbezo.Palplus.PalPlusObjects.Activities, yet it is a different type with a different
    /// attribute and base class; code that imports both namespaces has to qualify the name.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ParkTool")]
    public class ParkTool : Activity { }

    /// <summary>
    /// ParkToolAdapter is a separate command from ParkTool, not an overload of it.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ParkToolAdapter")]
    public class ParkToolAdapter : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PauseRotator")]
    public class PauseRotator : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PauseStirrer")]
    public class PauseStirrer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PenetrateObject")]
    public class PenetrateObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PenetrateWithBottomSense")]
    public class PenetrateWithBottomSense : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PenetrateWithConstForce")]
    public class PenetrateWithConstForce : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PenetrateWithNeedleSealing")]
    public class PenetrateWithNeedleSealing : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PickNeedleGuideAdapter")]
    public class PickNeedleGuideAdapter : Activity { }

    /// <summary>
    /// PickTool, ParkTool and ChangeTool are independent entries; these classes impose no order
    /// among them, so any required sequence has to come from the code that issues them.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PickTool")]
    public class PickTool : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PickUpTip")]
    public class PickUpTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PrimeDilutor")]
    public class PrimeDilutor : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PulsedSpmeConditioning")]
    public class PulsedSpmeConditioning : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PurgeVial")]
    public class PurgeVial : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PushObject")]
    public class PushObject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ReadBarcode")]
    public class ReadBarcode : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ReleaseNeedleGuideAdapter")]
    public class ReleaseNeedleGuideAdapter : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ReleasePressure")]
    public class ReleasePressure : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ResetAfterSample")]
    public class ResetAfterSample : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ResetLiquidClass")]
    public class ResetLiquidClass : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ResumeAgitator")]
    public class ResumeAgitator : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ResumeRotator")]
    public class ResumeRotator : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ResumeStirrer")]
    public class ResumeStirrer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "RetractNeedleGuide")]
    public class RetractNeedleGuide : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ReturnTip")]
    public class ReturnTip : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "RinseWashLiner")]
    public class RinseWashLiner : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SampleRelativeTorqueModeMoveCurrent")]
    public class SampleRelativeTorqueModeMoveCurrent : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ScrewCap")]
    public class ScrewCap : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetActualVolume")]
    public class SetActualVolume : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetAgitator")]
    public class SetAgitator : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetAttachmentState")]
    public class SetAttachmentState : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetCentrifuge")]
    public class SetCentrifuge : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetContactState")]
    public class SetContactState : Activity { }

    /// <summary>
    /// SetParameter is an ordinary entry too; its own parameters go through the same Activity
    /// indexer as every other activity's.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetParameter")]
    public class SetParameter : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetPump")]
    public class SetPump : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetPwmOutput")]
    public class SetPwmOutput : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetRotator")]
    public class SetRotator : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetScheduledSignal")]
    public class SetScheduledSignal : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetStandbyTemperature")]
    public class SetStandbyTemperature : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetStepperPosition")]
    public class SetStepperPosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetStirrer")]
    public class SetStirrer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetSuctionCup")]
    public class SetSuctionCup : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetTemperature")]
    public class SetTemperature : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetThermalMixer")]
    public class SetThermalMixer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetToolState")]
    public class SetToolState : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetValveDriveSchedule")]
    public class SetValveDriveSchedule : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetVolatilePosition")]
    public class SetVolatilePosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SetVortexMixer")]
    public class SetVortexMixer : Activity { }

    /// <summary>
    /// Start and Stop entries such as StartBubbleDetector and StopBubbleDetector are unrelated
    /// types here; nothing pairs them, so a Start issued without its matching Stop is not detected
    /// by these classes.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartBubbleDetector")]
    public class StartBubbleDetector : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartIdleDrift")]
    public class StartIdleDrift : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartPurgeSyringe")]
    public class StartPurgeSyringe : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartSpmeAdsorb")]
    public class StartSpmeAdsorb : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartSpmeDesorb")]
    public class StartSpmeDesorb : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartSpmeInject")]
    public class StartSpmeInject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StartTimer")]
    public class StartTimer : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopBubbleDetector")]
    public class StopBubbleDetector : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopIdleDrift")]
    public class StopIdleDrift : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopPurgeSyringe")]
    public class StopPurgeSyringe : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopSpmeAdsorb")]
    public class StopSpmeAdsorb : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopSpmeDesorb")]
    public class StopSpmeDesorb : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopSpmeInject")]
    public class StopSpmeInject : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "StopStepper")]
    public class StopStepper : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SwitchCentrifugePosition")]
    public class SwitchCentrifugePosition : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SwitchDilutorValve")]
    public class SwitchDilutorValve : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SwitchGasValve")]
    public class SwitchGasValve : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "SwitchOffHeater")]
    public class SwitchOffHeater : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "TransportVial")]
    public class TransportVial : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "TransportVialHome")]
    public class TransportVialHome : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "UnscrewCap")]
    public class UnscrewCap : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "UseLiquidClass")]
    public class UseLiquidClass : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "ValidateTemperatureControl")]
    public class ValidateTemperatureControl : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "VortexVial")]
    public class VortexVial : Activity { }

    /// <summary>
    /// Wait, WaitForChromatograph, WaitForSyncSignal and WaitForTimer declare no duration or
    /// timeout member; any such value is set as an indexer parameter like any other.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "Wait")]
    public class Wait : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "WaitForChromatograph")]
    public class WaitForChromatograph : Activity { }

    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "WaitForSyncSignal")]
    public class WaitForSyncSignal : Activity { }

    /// <summary>
    /// Last entry; a new activity added to this list follows the same two lines and keeps the
    /// ordinal order of the command strings.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "WaitForTimer")]
    public class WaitForTimer : Activity { }
}
