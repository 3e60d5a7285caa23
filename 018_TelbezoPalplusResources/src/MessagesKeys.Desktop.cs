/*
 * Supplies a fixed catalogue of message key strings, with one read-only static property per key
 * whose getter returns a string literal spelled exactly like the property's own name. There are no
 * fields, constructors or methods, so the class holds no state and needs no call order; any key
 * can be read at any time with no side effects. Because the keys are properties rather than const
 * fields, callers read their values from this assembly at run time, and they cannot appear where
 * C# requires a compile-time constant. The regions only group the properties and have no effect on
 * the compiled class.
 */
using System;

namespace Telbezo.Palplus.Resources
{
	/// <summary>
	/// Declared static, so it cannot be instantiated, derived from or given instance members;
	/// callers read keys as MessagesKeys.Name. Without fields or a static constructor, a read does
	/// nothing but return a string literal, and string literals are interned, so repeated reads of
	/// one key return the same string instance.
	/// </summary>
	public static class MessagesKeys
	{
		/// <summary>
		/// Sets the pattern the rest of the class follows: the getter returns a literal identical
		/// to the property name, so MessagesKeys.ActivityExecution_General and
		/// nameof(MessagesKeys.ActivityExecution_General) produce the same text. A property cannot
		/// be a switch case label, an attribute argument or a default parameter value, because C#
		/// demands a constant there; nameof of the property is a constant and yields the same
		/// string.
		/// </summary>
		public static string ActivityExecution_General
		{
			get
			{
				return "ActivityExecution_General";
			}
		}

		public static string ActivityExecution_MissingParameter
		{
			get
			{
				return "ActivityExecution_MissingParameter";
			}
		}

		public static string Activity_HardwareOperationFailed
		{
			get
			{
				return "Activity_HardwareOperationFailed";
			}
		}

		public static string Activity_NoTool
		{
			get
			{
				return "Activity_NoTool";
			}
		}

		public static string Activity_ObjectPenetrated
		{
			get
			{
				return "Activity_ObjectPenetrated";
			}
		}

		public static string Activity_UnexpectedCollision
		{
			get
			{
				return "Activity_UnexpectedCollision";
			}
		}

		public static string AddInternalStandard
		{
			get
			{
				return "AddInternalStandard";
			}
		}

		public static string AdsorbIntStd
		{
			get
			{
				return "AdsorbIntStd";
			}
		}

		public static string AdsorbSample
		{
			get
			{
				return "AdsorbSample";
			}
		}

		public static string ApplyPressure
		{
			get
			{
				return "ApplyPressure";
			}
		}

		/// <summary>
		/// One of many keys ending in _WrongTool, along with DetectTarget_WrongTool,
		/// PurgeVial_WrongTool, GrabObject_WrongTool, the generic Activity_WrongTool and others. An
		/// EndsWith("_WrongTool") test therefore selects the whole family at once, the generic key
		/// included.
		/// </summary>
		public static string ApplyPressure_WrongTool
		{
			get
			{
				return "ApplyPressure_WrongTool";
			}
		}

		public static string AspirateAirGap
		{
			get
			{
				return "AspirateAirGap";
			}
		}

		public static string AspirateIntStd
		{
			get
			{
				return "AspirateIntStd";
			}
		}

		public static string AspirateSample
		{
			get
			{
				return "AspirateSample";
			}
		}

		public static string AspirateSolvent
		{
			get
			{
				return "AspirateSolvent";
			}
		}

		public static string AspirateSyringe_WrongTool
		{
			get
			{
				return "AspirateSyringe_WrongTool";
			}
		}

		/// <summary>
		/// Aspirate_Overfill is a leading substring of Aspirate_OverfillPipette, so a StartsWith
		/// test on this value also matches the pipette key. Use string.Equals to tell the two
		/// apart.
		/// </summary>
		public static string Aspirate_Overfill
		{
			get
			{
				return "Aspirate_Overfill";
			}
		}

		public static string ParkTool_NoFreeParkslot
		{
			get
			{
				return "ParkTool_NoFreeParkslot";
			}
		}

		public static string ChangeTool_ToolNotFound
		{
			get
			{
				return "ChangeTool_ToolNotFound";
			}
		}

		public static string CheckTeachPosition_OutOfRange
		{
			get
			{
				return "CheckTeachPosition_OutOfRange";
			}
		}

		/// <summary>
		/// Cleanup_Reset is a leading substring of Cleanup_ResetRobotArm. With "Cleanup_Reset" as
		/// the argument, StartsWith returns true for both keys, so only an exact comparison selects
		/// this one.
		/// </summary>
		public static string Cleanup_Reset
		{
			get
			{
				return "Cleanup_Reset";
			}
		}

		public static string Cleanup_ResetRobotArm
		{
			get
			{
				return "Cleanup_ResetRobotArm";
			}
		}

		public static string Cleanup_TransportVialHome
		{
			get
			{
				return "Cleanup_TransportVialHome";
			}
		}

		public static string CompensatePressure
		{
			get
			{
				return "CompensatePressure";
			}
		}

		public static string ConditionFiber
		{
			get
			{
				return "ConditionFiber";
			}
		}

		public static string Depenetrate_FiberExposed
		{
			get
			{
				return "Depenetrate_FiberExposed";
			}
		}

		public static string DetectTarget_FiberExposed
		{
			get
			{
				return "DetectTarget_FiberExposed";
			}
		}

		public static string DetectTarget_NeedleguideRetracted
		{
			get
			{
				return "DetectTarget_NeedleguideRetracted";
			}
		}

		public static string DetectTarget_NoDetection
		{
			get
			{
				return "DetectTarget_NoDetection";
			}
		}

		public static string DetectTarget_WrongTool
		{
			get
			{
				return "DetectTarget_WrongTool";
			}
		}

		public static string DisableFailed
		{
			get
			{
				return "DisableFailed";
			}
		}

		/// <summary>
		/// A separate key from Dispense_UnderfillPipette; the two share the word Underfill but
		/// neither is a prefix of the other, so no StartsWith test confuses them.
		/// </summary>
		public static string DispenseSyringe_Underfill
		{
			get
			{
				return "DispenseSyringe_Underfill";
			}
		}

		public static string DispenseSyringe_WrongTool
		{
			get
			{
				return "DispenseSyringe_WrongTool";
			}
		}

		public static string DoubleProInjection
		{
			get
			{
				return "DoubleProInjection";
			}
		}

		public static string EmptySyringe_WrongTool
		{
			get
			{
				return "EmptySyringe_WrongTool";
			}
		}

		public static string EnableFailed
		{
			get
			{
				return "EnableFailed";
			}
		}

		public static string EnableParkstationError
		{
			get
			{
				return "EnableParkstationError";
			}
		}

		public static string EnableTemperatureControlError
		{
			get
			{
				return "EnableTemperatureControlError";
			}
		}

		/// <summary>
		/// Enrichment is a leading substring of EnrichmentInjection, and the shorter key is a
		/// prefix of the longer one. Any test that picks this key must compare whole strings.
		/// </summary>
		public static string Enrichment
		{
			get
			{
				return "Enrichment";
			}
		}

		public static string EnrichmentInjection
		{
			get
			{
				return "EnrichmentInjection";
			}
		}

		public static string ErrorReadingIncubators
		{
			get
			{
				return "ErrorReadingIncubators";
			}
		}

		public static string FastInjection
		{
			get
			{
				return "FastInjection";
			}
		}

		/// <summary>
		/// FillingStrokes is a prefix of FillingStrokes_WrongTool and a suffix of
		/// ActivityMessage_FillingStrokes, so both StartsWith and EndsWith on this value match more
		/// than one key.
		/// </summary>
		public static string FillingStrokes
		{
			get
			{
				return "FillingStrokes";
			}
		}

		public static string FillingStrokes_WrongTool
		{
			get
			{
				return "FillingStrokes_WrongTool";
			}
		}

		public static string GetTool
		{
			get
			{
				return "GetTool";
			}
		}

		public static string HeatAgitator
		{
			get
			{
				return "HeatAgitator";
			}
		}

		public static string HeatSyringe
		{
			get
			{
				return "HeatSyringe";
			}
		}

		public static string CheckPlunger_Failed
		{
			get
			{
				return "CheckPlunger_Failed";
			}
		}

		/// <summary>
		/// Homing_Failed is a leading substring of Homing_Failed_NeedleGuide, Homing_Failed_Plunger
		/// and the three Homing_Failed_ axis keys. StartsWith("Homing_Failed") is true for all six.
		/// </summary>
		public static string Homing_Failed
		{
			get
			{
				return "Homing_Failed";
			}
		}

		public static string Injected
		{
			get
			{
				return "Injected";
			}
		}

		/// <summary>
		/// Injection is the trailing part of EnrichmentInjection, FastInjection, DoubleProInjection
		/// and ProgrammedInjection, so EndsWith("Injection") returns true for five keys including
		/// this one. It is not a suffix of Injected, which differs in its last three letters.
		/// </summary>
		public static string Injection
		{
			get
			{
				return "Injection";
			}
		}

		public static string InternalTest
		{
			get
			{
				return "InternalTest";
			}
		}

		public static string MessageAddChildFailed
		{
			get
			{
				return "MessageAddChildFailed";
			}
		}

		public static string MessageCalibrationCheckReferencePositionText
		{
			get
			{
				return "MessageCalibrationCheckReferencePositionText";
			}
		}

		public static string MessageCheckReferencePoint
		{
			get
			{
				return "MessageCheckReferencePoint";
			}
		}

		public static string MessageConfirmAbortActivity
		{
			get
			{
				return "MessageConfirmAbortActivity";
			}
		}

		public static string MessageConnectUsbDeviceForCopyBackup
		{
			get
			{
				return "MessageConnectUsbDeviceForCopyBackup";
			}
		}

		public static string MessageCopyBackupFailed
		{
			get
			{
				return "MessageCopyBackupFailed";
			}
		}

		public static string MessageCopyBackupFinished
		{
			get
			{
				return "MessageCopyBackupFinished";
			}
		}

		public static string MessageCopyBackupInProgress
		{
			get
			{
				return "MessageCopyBackupInProgress";
			}
		}

		public static string MessageCopyModuleFailed
		{
			get
			{
				return "MessageCopyModuleFailed";
			}
		}

		public static string MessageCreateModuleFailed
		{
			get
			{
				return "MessageCreateModuleFailed";
			}
		}

		public static string MessageDeleteModuleFailed
		{
			get
			{
				return "MessageDeleteModuleFailed";
			}
		}

		public static string MessageExecuteChangeTool
		{
			get
			{
				return "MessageExecuteChangeTool";
			}
		}

		public static string MessageFormatOfNameInvalid
		{
			get
			{
				return "MessageFormatOfNameInvalid";
			}
		}

		public static string MessageInsertUsbDeviceForCopyingBackup
		{
			get
			{
				return "MessageInsertUsbDeviceForCopyingBackup";
			}
		}

		public static string MessageMakeBackupFailed
		{
			get
			{
				return "MessageMakeBackupFailed";
			}
		}

		public static string MessageMakeBackupFinished
		{
			get
			{
				return "MessageMakeBackupFinished";
			}
		}

		public static string MessageMakeBackupInProgress
		{
			get
			{
				return "MessageMakeBackupInProgress";
			}
		}

		public static string MessageMoveRobotArmFailed
		{
			get
			{
				return "MessageMoveRobotArmFailed";
			}
		}

		public static string MessageNoBackupArchives
		{
			get
			{
				return "MessageNoBackupArchives";
			}
		}

		public static string MessageNoRobotArm
		{
			get
			{
				return "MessageNoRobotArm";
			}
		}

		public static string MessageNoTargetDetected
		{
			get
			{
				return "MessageNoTargetDetected";
			}
		}

		public static string MessageNotImplemented
		{
			get
			{
				return "MessageNotImplemented";
			}
		}

		public static string MessageNoTool
		{
			get
			{
				return "MessageNoTool";
			}
		}

		public static string MessageNoToolAvailableForCheckTeaching
		{
			get
			{
				return "MessageNoToolAvailableForCheckTeaching";
			}
		}

		public static string MessageNoToolForCheckingToolCalibration
		{
			get
			{
				return "MessageNoToolForCheckingToolCalibration";
			}
		}

		public static string MessageNoUserBackupAvailable
		{
			get
			{
				return "MessageNoUserBackupAvailable";
			}
		}

		public static string MessagePalResourcesNotAvailable
		{
			get
			{
				return "MessagePalResourcesNotAvailable";
			}
		}

		public static string MessageParkstationNeededForCalibration
		{
			get
			{
				return "MessageParkstationNeededForCalibration";
			}
		}

		public static string MessagePreparingRestoreBackupFinished
		{
			get
			{
				return "MessagePreparingRestoreBackupFinished";
			}
		}

		public static string MessagePreparingRestoreBackupInProgress
		{
			get
			{
				return "MessagePreparingRestoreBackupInProgress";
			}
		}

		public static string MessageRemoveChildFailed
		{
			get
			{
				return "MessageRemoveChildFailed";
			}
		}

		public static string MessageRemoveUsbAfterCopyBackup
		{
			get
			{
				return "MessageRemoveUsbAfterCopyBackup";
			}
		}

		public static string MessageRemoveUsbDevice
		{
			get
			{
				return "MessageRemoveUsbDevice";
			}
		}

		public static string MessageRemoveUsbDevicetoChangeAccessLevel
		{
			get
			{
				return "MessageRemoveUsbDevicetoChangeAccessLevel";
			}
		}

		public static string MessageResourceAccessFailed
		{
			get
			{
				return "MessageResourceAccessFailed";
			}
		}

		public static string MessageRestartForRestore
		{
			get
			{
				return "MessageRestartForRestore";
			}
		}

		public static string MessageRestartNetworkSubsystem
		{
			get
			{
				return "MessageRestartNetworkSubsystem";
			}
		}

		public static string MessageRestartRobot
		{
			get
			{
				return "MessageRestartRobot";
			}
		}

		public static string MessageRestoreBackupFailed
		{
			get
			{
				return "MessageRestoreBackupFailed";
			}
		}

		public static string MessageRobotBusy
		{
			get
			{
				return "MessageRobotBusy";
			}
		}

		public static string MessageSaveFailed
		{
			get
			{
				return "MessageSaveFailed";
			}
		}

		public static string MessageRebrandingModuleIdentificationFailed
		{
			get
			{
				return "MessageRebrandingModuleIdentificationFailed";
			}
		}

		public static string MessageSessionTimeout
		{
			get
			{
				return "MessageSessionTimeout";
			}
		}

		public static string MessageStartEditingPositionFailed
		{
			get
			{
				return "MessageStartEditingPositionFailed";
			}
		}

		public static string MessageStartTeachingFailed
		{
			get
			{
				return "MessageStartTeachingFailed";
			}
		}

		public static string MessageStopActivityPressed
		{
			get
			{
				return "MessageStopActivityPressed";
			}
		}

		public static string MessageSystemSettingsNotEditable
		{
			get
			{
				return "MessageSystemSettingsNotEditable";
			}
		}

		public static string MessageTeachingCheckPosition
		{
			get
			{
				return "MessageTeachingCheckPosition";
			}
		}

		public static string MessageTeachingFailed
		{
			get
			{
				return "MessageTeachingFailed";
			}
		}

		public static string MessageTeachingRobotArmMoveAutomatic
		{
			get
			{
				return "MessageTeachingRobotArmMoveAutomatic";
			}
		}

		public static string MessageTeachingSearchImpact
		{
			get
			{
				return "MessageTeachingSearchImpact";
			}
		}

		public static string MessageTeachPointCorrect
		{
			get
			{
				return "MessageTeachPointCorrect";
			}
		}

		public static string MessageTeachPointsInvalid
		{
			get
			{
				return "MessageTeachPointsInvalid";
			}
		}

		public static string MessageTextStopPressed
		{
			get
			{
				return "MessageTextStopPressed";
			}
		}

		public static string MessageUnassignActiveChild
		{
			get
			{
				return "MessageUnassignActiveChild";
			}
		}

		public static string MessageUnassignChildFailed
		{
			get
			{
				return "MessageUnassignChildFailed";
			}
		}

		public static string MessageUnknownRobotStatus
		{
			get
			{
				return "MessageUnknownRobotStatus";
			}
		}

		public static string MoveDrawer_NoStack
		{
			get
			{
				return "MoveDrawer_NoStack";
			}
		}

		public static string MoveDrawer_OtherDrawerOpen
		{
			get
			{
				return "MoveDrawer_OtherDrawerOpen";
			}
		}

		public static string MoveDrawer_UndefinedState
		{
			get
			{
				return "MoveDrawer_UndefinedState";
			}
		}

		public static string MoveDrawer_WrongStateAtEnd
		{
			get
			{
				return "MoveDrawer_WrongStateAtEnd";
			}
		}

		public static string MoveFiber_WrongTool
		{
			get
			{
				return "MoveFiber_WrongTool";
			}
		}

		public static string MoveToHome
		{
			get
			{
				return "MoveToHome";
			}
		}

		public static string MoveToMountEjectPosition
		{
			get
			{
				return "MoveToMountEjectPosition";
			}
		}

		public static string MoveToNeedleExchangePosition
		{
			get
			{
				return "MoveToNeedleExchangePosition";
			}
		}

		public static string MoveToIntStd
		{
			get
			{
				return "MoveToIntStd";
			}
		}

		public static string MoveToObject_FiberExposed
		{
			get
			{
				return "MoveToObject_FiberExposed";
			}
		}

		public static string MoveToObject_InvalidTarget
		{
			get
			{
				return "MoveToObject_InvalidTarget";
			}
		}

		public static string MoveToObject_InvalidObjectTarget
		{
			get
			{
				return "MoveToObject_InvalidObjectTarget";
			}
		}

		public static string MoveToObject_ObjectNotFound
		{
			get
			{
				return "MoveToObject_ObjectNotFound";
			}
		}

		public static string MoveToObject_VolatileObjectNotFound
		{
			get
			{
				return "MoveToObject_VolatileObjectNotFound";
			}
		}

		public static string MoveToSample
		{
			get
			{
				return "MoveToSample";
			}
		}

		public static string MoveToSolvent
		{
			get
			{
				return "MoveToSolvent";
			}
		}

		/// <summary>
		/// Returns the four-character text "None", which is neither null nor empty. A caller that
		/// tests a key for null or string.IsNullOrEmpty will treat this key as present.
		/// </summary>
		public static string None
		{
			get
			{
				return "None";
			}
		}

		public static string ParkToolUtility_NoChangeStation
		{
			get
			{
				return "ParkToolUtility_NoChangeStation";
			}
		}

		public static string ParkTool_SlotOccupied
		{
			get
			{
				return "ParkTool_SlotOccupied";
			}
		}

		public static string PauseAgitator_UndefinedTarget
		{
			get
			{
				return "PauseAgitator_UndefinedTarget";
			}
		}

		public static string PenetrateObject_FiberExposed
		{
			get
			{
				return "PenetrateObject_FiberExposed";
			}
		}

		public static string PenetrateObject_MaxPenetrationDepth
		{
			get
			{
				return "PenetrateObject_MaxPenetrationDepth";
			}
		}

		public static string PenetrateObject_TargetNotPenetratable
		{
			get
			{
				return "PenetrateObject_TargetNotPenetratable";
			}
		}

		public static string PenetrateObject_WrongTool
		{
			get
			{
				return "PenetrateObject_WrongTool";
			}
		}

		public static string PenetrateWithBottomSense_MaxHeightFromBottom
		{
			get
			{
				return "PenetrateWithBottomSense_MaxHeightFromBottom";
			}
		}

		public static string PenetrateWithBottomSense_WrongTool
		{
			get
			{
				return "PenetrateWithBottomSense_WrongTool";
			}
		}

		public static string PickToolAdapter_ToolOccupied
		{
			get
			{
				return "PickToolAdapter_ToolOccupied";
			}
		}

		public static string PickTool_NoToolAvailable
		{
			get
			{
				return "PickTool_NoToolAvailable";
			}
		}

		/// <summary>
		/// PostWash is a prefix of both PostWashStart and PostWash1, so a StartsWith match on this
		/// value selects three keys; PreWash relates the same way to PreWashStart and PreWash1.
		/// </summary>
		public static string PostWash
		{
			get
			{
				return "PostWash";
			}
		}

		public static string PostWashStart
		{
			get
			{
				return "PostWashStart";
			}
		}

		public static string PreWash
		{
			get
			{
				return "PreWash";
			}
		}

		public static string PreWashStart
		{
			get
			{
				return "PreWashStart";
			}
		}

		/// <summary>
		/// ReadBarcode is a leading substring of ReadBarcode_UndefinedTarget,
		/// ReadBarcode_NoBarcode, ReadBarcode_AmbiguousData, ReadBarcode_NoBarcodeReader,
		/// ReadBarcode_BarcodeMismatch and ReadBarcodeError. That is six further keys, so only an
		/// exact comparison isolates this one.
		/// </summary>
		public static string ReadBarcode
		{
			get
			{
				return "ReadBarcode";
			}
		}

		public static string ReadBarcode_UndefinedTarget
		{
			get
			{
				return "ReadBarcode_UndefinedTarget";
			}
		}

		/// <summary>
		/// ReleasePressure is a prefix of ReleasePressure_NoAdapter and ReleasePressure_WrongTool,
		/// so treat the three as distinct only when comparing whole strings.
		/// </summary>
		public static string ReleasePressure
		{
			get
			{
				return "ReleasePressure";
			}
		}

		public static string ReleasePressure_NoAdapter
		{
			get
			{
				return "ReleasePressure_NoAdapter";
			}
		}

		public static string ReleasePressure_WrongTool
		{
			get
			{
				return "ReleasePressure_WrongTool";
			}
		}

		public static string ResetRobotArm_TransportVialNotAvailable
		{
			get
			{
				return "ResetRobotArm_TransportVialNotAvailable";
			}
		}

		public static string NoWasteVial
		{
			get
			{
				return "NoWasteVial";
			}
		}

		public static string ResetToDefaultsFailed
		{
			get
			{
				return "ResetToDefaultsFailed";
			}
		}

		public static string ResetToDefaultsSucceeded
		{
			get
			{
				return "ResetToDefaultsSucceeded";
			}
		}

		public static string ResumeAgitator_UndefinedTarget
		{
			get
			{
				return "ResumeAgitator_UndefinedTarget";
			}
		}

		public static string RinseWithIntStd
		{
			get
			{
				return "RinseWithIntStd";
			}
		}

		public static string RinseWithSample
		{
			get
			{
				return "RinseWithSample";
			}
		}

		public static string SampleIncubation
		{
			get
			{
				return "SampleIncubation";
			}
		}

		public static string SamplePreFill
		{
			get
			{
				return "SamplePreFill";
			}
		}

		public static string SetAgitator_UndefinedTarget
		{
			get
			{
				return "SetAgitator_UndefinedTarget";
			}
		}

		public static string SetTemperature_NotReady
		{
			get
			{
				return "SetTemperature_NotReady";
			}
		}

		public static string SetTemperature_MaxTemperature
		{
			get
			{
				return "SetTemperature_MaxTemperature";
			}
		}

		public static string SpmeAdsorb_WrongTool
		{
			get
			{
				return "SpmeAdsorb_WrongTool";
			}
		}

		public static string SpmeDesorb_WrongTool
		{
			get
			{
				return "SpmeDesorb_WrongTool";
			}
		}

		public static string SpmeInject_WrongTool
		{
			get
			{
				return "SpmeInject_WrongTool";
			}
		}

		public static string StartPurgeSyringe_WrongTool
		{
			get
			{
				return "StartPurgeSyringe_WrongTool";
			}
		}

		public static string StopPurgeSyringe_WrongTool
		{
			get
			{
				return "StopPurgeSyringe_WrongTool";
			}
		}

		public static string StripVial_NoParent
		{
			get
			{
				return "StripVial_NoParent";
			}
		}

		public static string SyringePurgeStart
		{
			get
			{
				return "SyringePurgeStart";
			}
		}

		public static string SyringePurgeStop
		{
			get
			{
				return "SyringePurgeStop";
			}
		}

		public static string TogglePurgeSyringeUtility_WrongTool
		{
			get
			{
				return "TogglePurgeSyringeUtility_WrongTool";
			}
		}

		/// <summary>
		/// TransportVial is a prefix of TransportVialHome, of TransportVialHome_NoHome and
		/// TransportVialHome_InvalidObject, and of the TransportVial_ error keys.
		/// StartsWith("TransportVial") therefore covers the whole group.
		/// </summary>
		public static string TransportVial
		{
			get
			{
				return "TransportVial";
			}
		}

		public static string TransportVialHome
		{
			get
			{
				return "TransportVialHome";
			}
		}

		public static string TransportVialHome_NoHome
		{
			get
			{
				return "TransportVialHome_NoHome";
			}
		}

		public static string TransportVial_IncompatibleDestination
		{
			get
			{
				return "TransportVial_IncompatibleDestination";
			}
		}

		public static string TransportVial_InvalidVialTarget
		{
			get
			{
				return "TransportVial_InvalidVialTarget";
			}
		}

		public static string ValidateTemperatureControl_NotRunning
		{
			get
			{
				return "ValidateTemperatureControl_NotRunning";
			}
		}

		public static string VialNotFound
		{
			get
			{
				return "VialNotFound";
			}
		}

		public static string VortexVial_IncompatibleDestination
		{
			get
			{
				return "VortexVial_IncompatibleDestination";
			}
		}

		public static string VortexVial_UndefinedTarget
		{
			get
			{
				return "VortexVial_UndefinedTarget";
			}
		}

		public static string WaitDelayBetweenInj
		{
			get
			{
				return "WaitDelayBetweenInj";
			}
		}

		public static string WaitEnrichmentDelay
		{
			get
			{
				return "WaitEnrichmentDelay";
			}
		}

		public static string WaitForSync
		{
			get
			{
				return "WaitForSync";
			}
		}

		public static string WaitForTimer_State
		{
			get
			{
				return "WaitForTimer_State";
			}
		}

		public static string WaitForTimer_TimedOut
		{
			get
			{
				return "WaitForTimer_TimedOut";
			}
		}

		/// <summary>
		/// Wash is a prefix of Wash1, WashFiber and the WashStationCheck_ and WashVialCheck_ keys.
		/// It is also the trailing part of PostWash and PreWash.
		/// </summary>
		public static string Wash
		{
			get
			{
				return "Wash";
			}
		}

		public static string DispenseSample
		{
			get
			{
				return "DispenseSample";
			}
		}

		/// <summary>
		/// VortexVial is a prefix of VortexVial_IncompatibleDestination, VortexVial_UndefinedTarget
		/// and VortexVial_SourceMustBeVial, so an exact comparison is needed to select this key
		/// alone.
		/// </summary>
		public static string VortexVial
		{
			get
			{
				return "VortexVial";
			}
		}

		public static string Scheduler_DoFakeInjection
		{
			get
			{
				return "Scheduler_DoFakeInjection";
			}
		}

		public static string Scheduler_FakeInjectionFailed
		{
			get
			{
				return "Scheduler_FakeInjectionFailed";
			}
		}

		public static string Scheduler_TypeNotImplemented
		{
			get
			{
				return "Scheduler_TypeNotImplemented";
			}
		}

		public static string Scheduler_FakeInjection_MissingSetSignalActivity
		{
			get
			{
				return "Scheduler_FakeInjection_MissingSetSignalActivity";
			}
		}

		public static string Scheduler_FakeInjection_NoRoleName
		{
			get
			{
				return "Scheduler_FakeInjection_NoRoleName";
			}
		}

		public static string Scheduler_FakeInjection_NoSignalDefined
		{
			get
			{
				return "Scheduler_FakeInjection_NoSignalDefined";
			}
		}

		/// <summary>
		/// Starts the run of keys with the ActivityMessage_ prefix. A
		/// StartsWith("ActivityMessage_") filter collects these and the later ones, but not
		/// ActivitiyMessage_NoTeachableModules, whose spelling differs.
		/// </summary>
		public static string ActivityMessage_Beep
		{
			get
			{
				return "ActivityMessage_Beep";
			}
		}

		public static string ActivityMessage_ChangeTool
		{
			get
			{
				return "ActivityMessage_ChangeTool";
			}
		}

		public static string ActivityMessage_CheckPenetrationPosition
		{
			get
			{
				return "ActivityMessage_CheckPenetrationPosition";
			}
		}

		public static string ActivityMessage_CheckPosition
		{
			get
			{
				return "ActivityMessage_CheckPosition";
			}
		}

		public static string ActivityMessage_CheckReferencePosition
		{
			get
			{
				return "ActivityMessage_CheckReferencePosition";
			}
		}

		public static string ActivityMessage_EnableParkStations
		{
			get
			{
				return "ActivityMessage_EnableParkStations";
			}
		}

		public static string ActivityMessage_HomeAgitators
		{
			get
			{
				return "ActivityMessage_HomeAgitators";
			}
		}

		public static string ActivityMessage_HomeOcInjectors
		{
			get
			{
				return "ActivityMessage_HomeOcInjectors";
			}
		}

		public static string ActivityMessage_HomeMixers
		{
			get
			{
				return "ActivityMessage_HomeMixers";
			}
		}

		public static string ActivityMessage_HomeValveDrive
		{
			get
			{
				return "ActivityMessage_HomeValveDrive";
			}
		}

		public static string ActivityMessage_PurgeSyringeOff
		{
			get
			{
				return "ActivityMessage_PurgeSyringeOff";
			}
		}

		public static string ActivityMessage_PurgeSyringeOn
		{
			get
			{
				return "ActivityMessage_PurgeSyringeOn";
			}
		}

		public static string ActivityMessage_ScanBarcode
		{
			get
			{
				return "ActivityMessage_ScanBarcode";
			}
		}

		public static string ActivityMessage_SetSignal
		{
			get
			{
				return "ActivityMessage_SetSignal";
			}
		}

		public static string ActivityMessage_StandbyTemperature
		{
			get
			{
				return "ActivityMessage_StandbyTemperature";
			}
		}

		public static string ActivityMessage_StartTemperatureControl
		{
			get
			{
				return "ActivityMessage_StartTemperatureControl";
			}
		}

		public static string ActivityMessage_TargetClose
		{
			get
			{
				return "ActivityMessage_TargetClose";
			}
		}

		public static string ActivityMessage_TargetOff
		{
			get
			{
				return "ActivityMessage_TargetOff";
			}
		}

		public static string ActivityMessage_TargetOn
		{
			get
			{
				return "ActivityMessage_TargetOn";
			}
		}

		public static string ActivityMessage_TargetOpen
		{
			get
			{
				return "ActivityMessage_TargetOpen";
			}
		}

		/// <summary>
		/// Placed among the ActivityMessage_ keys, but its own prefix is ChangeTool_. Where a key
		/// sits in the file changes nothing, because each property stands alone.
		/// </summary>
		public static string ChangeTool_Failed
		{
			get
			{
				return "ChangeTool_Failed";
			}
		}

		public static string ActivityMessage_TargetDisable
		{
			get
			{
				return "ActivityMessage_TargetDisable";
			}
		}

		public static string ActivityMessage_TargetEnable
		{
			get
			{
				return "ActivityMessage_TargetEnable";
			}
		}

		public static string ActivityMessage_TargetHome
		{
			get
			{
				return "ActivityMessage_TargetHome";
			}
		}

		public static string ActivityMessage_ParkTool
		{
			get
			{
				return "ActivityMessage_ParkTool";
			}
		}

		public static string ActivityMessage_PickTool
		{
			get
			{
				return "ActivityMessage_PickTool";
			}
		}

		public static string ActivityMessage_CheckSlotPosition
		{
			get
			{
				return "ActivityMessage_CheckSlotPosition";
			}
		}

		public static string CheckSlotPositionUtility_OutOfRange
		{
			get
			{
				return "CheckSlotPositionUtility_OutOfRange";
			}
		}

		public static string CheckSlotPositionUtility_SlotNotEmpty
		{
			get
			{
				return "CheckSlotPositionUtility_SlotNotEmpty";
			}
		}

		public static string SetSignal_NoDestination
		{
			get
			{
				return "SetSignal_NoDestination";
			}
		}

		public static string FastInjectSampleGc_UnsupportedInjector
		{
			get
			{
				return "FastInjectSampleGc_UnsupportedInjector";
			}
		}

		public static string PreFillSyringe_ObjectPenetrated
		{
			get
			{
				return "PreFillSyringe_ObjectPenetrated";
			}
		}

		public static string PreFillSyringe_Overfill
		{
			get
			{
				return "PreFillSyringe_Overfill";
			}
		}

		public static string PurgeVial_NoAdapter
		{
			get
			{
				return "PurgeVial_NoAdapter";
			}
		}

		public static string PurgeVial_WrongTool
		{
			get
			{
				return "PurgeVial_WrongTool";
			}
		}

		public static string Activity_NoImpactFound
		{
			get
			{
				return "Activity_NoImpactFound";
			}
		}

		public static string MountTool_MountingFailed
		{
			get
			{
				return "MountTool_MountingFailed";
			}
		}

		public static string MountTool_NoImpactFound
		{
			get
			{
				return "MountTool_NoImpactFound";
			}
		}

		public static string ParkTool_NoImpactFound
		{
			get
			{
				return "ParkTool_NoImpactFound";
			}
		}

		public static string ParkTool_ParkingFailed
		{
			get
			{
				return "ParkTool_ParkingFailed";
			}
		}

		public static string PickTool_NoImpactFound
		{
			get
			{
				return "PickTool_NoImpactFound";
			}
		}

		public static string PickTool_PickingFailed
		{
			get
			{
				return "PickTool_PickingFailed";
			}
		}

		public static string UnmountTool_NoImpactFound
		{
			get
			{
				return "UnmountTool_NoImpactFound";
			}
		}

		public static string UnmountTool_UnmountingFailed
		{
			get
			{
				return "UnmountTool_UnmountingFailed";
			}
		}

		public static string CalibrateAxesUtility_Failed
		{
			get
			{
				return "CalibrateAxesUtility_Failed";
			}
		}

		public static string CalibrateCouplingUtility_Failed
		{
			get
			{
				return "CalibrateCouplingUtility_Failed";
			}
		}

		public static string CheckPenetrationPositionUtility_InvalidIndex
		{
			get
			{
				return "CheckPenetrationPositionUtility_InvalidIndex";
			}
		}

		public static string StatisticsUtility_Failed
		{
			get
			{
				return "StatisticsUtility_Failed";
			}
		}

		#region Added in V3.0

		public static string CalibrateHallSensorUtility_Failed
		{
			get
			{
				return "CalibrateHallSensorUtility_Failed";
			}
		}

		public static string Activity_DisablingToolEepromAccessFailed
		{
			get
			{
				return "Activity_DisablingToolEepromAccessFailed";
			}
		}

		public static string Activity_EnablingToolEepromAccessFailed
		{
			get
			{
				return "Activity_EnablingToolEepromAccessFailed";
			}
		}

		public static string Activity_ObjectNotConfigured
		{
			get
			{
				return "Activity_ObjectNotConfigured";
			}
		}

		public static string CheckOcAlignment_NeedleTooShort
		{
			get
			{
				return "CheckOcAlignment_NeedleTooShort";
			}
		}

		public static string CheckOcAlignment_WrongTool
		{
			get
			{
				return "CheckOcAlignment_WrongTool";
			}
		}

		public static string PenetrateWithBottomSense_NeedleTooShort
		{
			get
			{
				return "PenetrateWithBottomSense_NeedleTooShort";
			}
		}

		/// <summary>
		/// PenetrateWithBottomSense_NotSupported is a leading substring of
		/// PenetrateWithBottomSense_NotSupportedByTarget, so StartsWith on this value also returns
		/// true for the by-target key.
		/// </summary>
		public static string PenetrateWithBottomSense_NotSupported
		{
			get
			{
				return "PenetrateWithBottomSense_NotSupported";
			}
		}

		public static string MountManualToolUtility_Mounting
		{
			get
			{
				return "MountManualToolUtility_Mounting";
			}
		}

		public static string MountManualToolUtility_MountingFailed
		{
			get
			{
				return "MountManualToolUtility_MountingFailed";
			}
		}

		public static string UnmountManualToolUtility_Unmounting
		{
			get
			{
				return "UnmountManualToolUtility_Unmounting";
			}
		}

		public static string UnmountManualToolUtility_UnmountingFailed
		{
			get
			{
				return "UnmountManualToolUtility_UnmountingFailed";
			}
		}

		/// <summary>
		/// ReadBarcode_NoBarcode is a prefix of ReadBarcode_NoBarcodeReader. The two keys differ
		/// only by the trailing word Reader.
		/// </summary>
		public static string ReadBarcode_NoBarcode
		{
			get
			{
				return "ReadBarcode_NoBarcode";
			}
		}

		public static string Activity_MaxPlungerSpeedExceeded
		{
			get
			{
				return "Activity_MaxPlungerSpeedExceeded";
			}
		}

		public static string StartupActivityFailed
		{
			get
			{
				return "StartupActivityFailed";
			}
		}

		public static string StartupActivityNotExecuted
		{
			get
			{
				return "StartupActivityNotExecuted";
			}
		}

		public static string ParkToolUtility_NoToolAttached
		{
			get
			{
				return "ParkToolUtility_NoToolAttached";
			}
		}

		public static string PickToolUtility_ToolAttached
		{
			get
			{
				return "PickToolUtility_ToolAttached";
			}
		}

		public static string ProgrammedInjection
		{
			get
			{
				return "ProgrammedInjection";
			}
		}

		public static string PurgeVial
		{
			get
			{
				return "PurgeVial";
			}
		}

		public static string SetStackTemperature
		{
			get
			{
				return "SetStackTemperature";
			}
		}

		public static string MessageLockUnavailable
		{
			get
			{
				return "MessageLockUnavailable";
			}
		}

		#endregion

		#region Added / Moved in V3.1

		public static string ConditionFiberWaitForSync
		{
			get
			{
				return "ConditionFiberWaitForSync";
			}
		}

		public static string PenetrateWithBottomSense_NoImpact
		{
			get
			{
				return "PenetrateWithBottomSense_NoImpact";
			}
		}

		#endregion

		#region Added / Moved in V3.2

		public static string CloneMode_WaitForReadySignal
		{
			get
			{
				return "CloneMode_WaitForReadySignal";
			}
		}

		public static string Scheduler_FakeInjection_WaitForCds
		{
			get
			{
				return "Scheduler_FakeInjection_WaitForCds";
			}
		}

		public static string Scheduler_FakeInjection_WaitForChromatograph
		{
			get
			{
				return "Scheduler_FakeInjection_WaitForChromatograph";
			}
		}

		public static string Scheduler_FakeInjection_WaitFakeInjectionDelay
		{
			get
			{
				return "Scheduler_FakeInjection_WaitFakeInjectionDelay";
			}
		}

		public static string CheckTeachPosition_WrongTeachMode
		{
			get
			{
				return "CheckTeachPosition_WrongTeachMode";
			}
		}

		public static string Activity_CollisionOccurredLinearDrives
		{
			get
			{
				return "Activity_CollisionOccurredLinearDrives";
			}
		}

		public static string Activity_MovementFailed
		{
			get
			{
				return "Activity_MovementFailed";
			}
		}

		public static string Activity_MovementTimedOut
		{
			get
			{
				return "Activity_MovementTimedOut";
			}
		}

		public static string MoveDrawer_DrawerNotDetected
		{
			get
			{
				return "MoveDrawer_DrawerNotDetected";
			}
		}

		public static string ReadBarcode_AmbiguousData
		{
			get
			{
				return "ReadBarcode_AmbiguousData";
			}
		}

		#endregion

		#region Added / Moved in V3.3

		public static string Activity_ParameterOfObjectNotSet
		{
			get
			{
				return "Activity_ParameterOfObjectNotSet";
			}
		}

		public static string Scheduler_InternalErrorDuringRuntime
		{
			get
			{
				return "Scheduler_InternalErrorDuringRuntime";
			}
		}

		public static string Scheduler_InternalErrorWhileValidation
		{
			get
			{
				return "Scheduler_InternalErrorWhileValidation";
			}
		}

		#endregion

		#region Added / Moved in V3.4

		public static string Activity_ObjectAttached
		{
			get
			{
				return "Activity_ObjectAttached";
			}
		}

		public static string Scheduler_FakeInjection_AnnounceFakeInjection
		{
			get
			{
				return "Scheduler_FakeInjection_AnnounceFakeInjection";
			}
		}

		#endregion

		#region Added / Moved in V3.6

		public static string ActivityMessage_EnableToolControl
		{
			get
			{
				return "ActivityMessage_EnableToolControl";
			}
		}

		#endregion

		#region Added / Moved in V3.7

		public static string EnableToolControlError
		{
			get
			{
				return "EnableToolControlError";
			}
		}

		public static string ReadBarcode_NoBarcodeReader
		{
			get
			{
				return "ReadBarcode_NoBarcodeReader";
			}
		}

		public static string ReadBarcodeError
		{
			get
			{
				return "ReadBarcodeError";
			}
		}

		/// <summary>
		/// A separate key from CalibrationError_UnknownMode. The two strings differ in the word
		/// before the underscore, so they never compare equal.
		/// </summary>
		public static string Calibration_UnknownMode
		{
			get
			{
				return "Calibration_UnknownMode";
			}
		}

		public static string EnableEepromAccessFailed
		{
			get
			{
				return "EnableEepromAccessFailed";
			}
		}

		public static string Referencing_Failed
		{
			get
			{
				return "Referencing_Failed";
			}
		}

		public static string MoveToObject_ObjectOutsideTolerance
		{
			get
			{
				return "MoveToObject_ObjectOutsideTolerance";
			}
		}

		public static string MessageReferencePointOutOfTolerance
		{
			get
			{
				return "MessageReferencePointOutOfTolerance";
			}
		}

		public static string MessageToolCalibrationOutOfTolerance
		{
			get
			{
				return "MessageToolCalibrationOutOfTolerance";
			}
		}

		public static string MessageReferencePointNotDefined
		{
			get
			{
				return "MessageReferencePointNotDefined";
			}
		}

		public static string MessageDrivesNotCalibrated
		{
			get
			{
				return "MessageDrivesNotCalibrated";
			}
		}

		public static string MessageAxisLimitExceeded
		{
			get
			{
				return "MessageAxisLimitExceeded";
			}
		}

		public static string HomeRobotArm_DrivesNotCalibrated
		{
			get
			{
				return "HomeRobotArm_DrivesNotCalibrated";
			}
		}

		#endregion

		#region Added / Moved in V3.8

		/// <summary>
		/// The getter takes no arguments; the 1Value, 2Values and 3Values endings are only part of
		/// the returned key text, and the three keys are distinct strings.
		/// </summary>
		public static string DebugMessage_1Value
		{
			get
			{
				return "DebugMessage_1Value";
			}
		}

		public static string DebugMessage_2Values
		{
			get
			{
				return "DebugMessage_2Values";
			}
		}

		public static string DebugMessage_3Values
		{
			get
			{
				return "DebugMessage_3Values";
			}
		}

		public static string RobotArm_NoToolStation
		{
			get
			{
				return "RobotArm_NoToolStation";
			}
		}

		public static string RobotArm_ToolNotIdentified
		{
			get
			{
				return "RobotArm_ToolNotIdentified";
			}
		}

		public static string ImportFailedDestinationUnavailable
		{
			get
			{
				return "ImportFailedDestinationUnavailable";
			}
		}

		public static string MessageClearConfiguration
		{
			get
			{
				return "MessageClearConfiguration";
			}
		}

		public static string MessageClearConfigurationFailed
		{
			get
			{
				return "MessageClearConfigurationFailed";
			}
		}

		public static string MessageDeleteChildModule
		{
			get
			{
				return "MessageDeleteChildModule";
			}
		}

		public static string MessageDeleteModule
		{
			get
			{
				return "MessageDeleteModule";
			}
		}

		public static string MessageExecuteTaskFailedInfo
		{
			get
			{
				return "MessageExecuteTaskFailedInfo";
			}
		}

		public static string MessageRestartAfterChangeSettings
		{
			get
			{
				return "MessageRestartAfterChangeSettings";
			}
		}

		#endregion

		#region Added / Moved in V3.9

		public static string MessageNoRobotArmForInstallation
		{
			get
			{
				return "MessageNoRobotArmForInstallation";
			}
		}

		public static string MessageNoToolForInstallation
		{
			get
			{
				return "MessageNoToolForInstallation";
			}
		}

		public static string MessageParkstationNeededForInstallation
		{
			get
			{
				return "MessageParkstationNeededForInstallation";
			}
		}

		public static string RobotArm_ObjectNotTaught
		{
			get
			{
				return "RobotArm_ObjectNotTaught";
			}
		}

		/// <summary>
		/// MessageShutdownCompleted is a leading substring of MessageShutdownCompletedSystemReboot,
		/// so StartsWith on this value matches both shutdown-completed keys.
		/// </summary>
		public static string MessageShutdownCompleted
		{
			get
			{
				return "MessageShutdownCompleted";
			}
		}

		public static string MessageShutdownQuestion
		{
			get
			{
				return "MessageShutdownQuestion";
			}
		}

		public static string Activity_EnableAxisNotAllowed
		{
			get
			{
				return "Activity_EnableAxisNotAllowed";
			}
		}

		public static string MessageStandbyPositionLimitExceededX
		{
			get
			{
				return "MessageStandbyPositionLimitExceededX";
			}
		}

		#endregion

		#region Added / Moved in V3.10

		public static string Calibration_NoImpactFound
		{
			get
			{
				return "Calibration_NoImpactFound";
			}
		}

		public static string ActivityMessage_ShutdownRobot
		{
			get
			{
				return "ActivityMessage_ShutdownRobot";
			}
		}

		public static string TrayCheck_MoreThanOneTrayPerSlot
		{
			get
			{
				return "TrayCheck_MoreThanOneTrayPerSlot";
			}
		}

		public static string TrayCheck_MultiSpanTray
		{
			get
			{
				return "TrayCheck_MultiSpanTray";
			}
		}

		public static string TrayCheck_TrayNotEmpty
		{
			get
			{
				return "TrayCheck_TrayNotEmpty";
			}
		}

		public static string InvalidWellplateTemplateParameter
		{
			get
			{
				return "InvalidWellplateTemplateParameter";
			}
		}

		public static string TrayTypeNotSet
		{
			get
			{
				return "TrayTypeNotSet";
			}
		}

		/// <summary>
		/// VialTypeNotSet is the trailing part of ReservoirCheck_VialTypeNotSet,
		/// AgitatorCheck_VialTypeNotSet, MessageRackOrVialTypeNotSet and the Configuration_
		/// VialTypeNotSet keys. EndsWith("VialTypeNotSet") returns true for all of them.
		/// </summary>
		public static string VialTypeNotSet
		{
			get
			{
				return "VialTypeNotSet";
			}
		}

		public static string UnmountTool_SlotPositionNotOk
		{
			get
			{
				return "UnmountTool_SlotPositionNotOk";
			}
		}

		public static string MessageChangedNetworkSettings
		{
			get
			{
				return "MessageChangedNetworkSettings";
			}
		}

		public static string MessageNetworkCableMissing
		{
			get
			{
				return "MessageNetworkCableMissing";
			}
		}

		public static string MessageNoSpmeTool
		{
			get
			{
				return "MessageNoSpmeTool";
			}
		}

		#endregion

		#region Added / Moved in V3.11 (PRCS_WAG)

		public static string MessageCheckCalibrationFailed
		{
			get
			{
				return "MessageCheckCalibrationFailed";
			}
		}

		public static string MountTool_SlotPositionNotOk
		{
			get
			{
				return "MountTool_SlotPositionNotOk";
			}
		}

		public static string MoveToNextSlotTeachPosition_ParkslotNotEmpty
		{
			get
			{
				return "MoveToNextSlotTeachPosition_ParkslotNotEmpty";
			}
		}

		public static string MessageTeachingWrongParkslot
		{
			get
			{
				return "MessageTeachingWrongParkslot";
			}
		}

		public static string MessageCheckTeachPointFailed
		{
			get
			{
				return "MessageCheckTeachPointFailed";
			}
		}

		public static string MessageShutdownFailed
		{
			get
			{
				return "MessageShutdownFailed";
			}
		}

		public static string NeedleGuideType_InvalidTarget
		{
			get
			{
				return "NeedleGuideType_InvalidTarget";
			}
		}

		public static string NeedleGuideType_MissingInterface
		{
			get
			{
				return "NeedleGuideType_MissingInterface";
			}
		}

		public static string NeedleGuideType_PurgeNotSupported
		{
			get
			{
				return "NeedleGuideType_PurgeNotSupported";
			}
		}

		public static string NeedleGuideType_TransportNotSupported
		{
			get
			{
				return "NeedleGuideType_TransportNotSupported";
			}
		}

		public static string MessageCommonCheckPositionFailure
		{
			get
			{
				return "MessageCommonCheckPositionFailure";
			}
		}

		public static string MessageCommonCheckToolCalibrationFailure
		{
			get
			{
				return "MessageCommonCheckToolCalibrationFailure";
			}
		}

		public static string MessageDriveCalibrationFailed
		{
			get
			{
				return "MessageDriveCalibrationFailed";
			}
		}

		public static string MessagePlungerValuesOutOfRange
		{
			get
			{
				return "MessagePlungerValuesOutOfRange";
			}
		}

		public static string ToolCheck_NoReferencePoint
		{
			get
			{
				return "ToolCheck_NoReferencePoint";
			}
		}

		public static string ToolCheck_ToolNotCalibrated
		{
			get
			{
				return "ToolCheck_ToolNotCalibrated";
			}
		}

		public static string MountTool_PlungerCheckFailed
		{
			get
			{
				return "MountTool_PlungerCheckFailed";
			}
		}

		public static string NeedlePenetrationCheck_SmallerHeight
		{
			get
			{
				return "NeedlePenetrationCheck_SmallerHeight";
			}
		}

		public static string NeedlePenetrationCheck_SmallerMaxNdlPenetrDepth
		{
			get
			{
				return "NeedlePenetrationCheck_SmallerMaxNdlPenetrDepth";
			}
		}

		public static string ReservoirCheck_VialTypeNotSet
		{
			get
			{
				return "ReservoirCheck_VialTypeNotSet";
			}
		}

		public static string UnmountTool_PlungerCheckFailed
		{
			get
			{
				return "UnmountTool_PlungerCheckFailed";
			}
		}

		public static string WashStationCheck_IncompatibleType
		{
			get
			{
				return "WashStationCheck_IncompatibleType";
			}
		}

		public static string WashVialCheck_TypeNotSet
		{
			get
			{
				return "WashVialCheck_TypeNotSet";
			}
		}

		public static string CheckTeachPosition_IncorrectPosition
		{
			get
			{
				return "CheckTeachPosition_IncorrectPosition";
			}
		}

		public static string ModuleNotHomed
		{
			get
			{
				return "ModuleNotHomed";
			}
		}

		public static string ParkTool_PlungerCheckFailed
		{
			get
			{
				return "ParkTool_PlungerCheckFailed";
			}
		}

		public static string MessageServiceIssueRemoveModule
		{
			get
			{
				return "MessageServiceIssueRemoveModule";
			}
		}

		public static string MessageStatusSnapshotNoUsbDevice
		{
			get
			{
				return "MessageStatusSnapshotNoUsbDevice";
			}
		}

		public static string MessageShutdownCompletedSystemReboot
		{
			get
			{
				return "MessageShutdownCompletedSystemReboot";
			}
		}

		public static string MessageDrivesNotHomed
		{
			get
			{
				return "MessageDrivesNotHomed";
			}
		}

		public static string MessageCreateDiagnosticsFailed
		{
			get
			{
				return "MessageCreateDiagnosticsFailed";
			}
		}

		public static string MessageCreateDiagnosticsFinished
		{
			get
			{
				return "MessageCreateDiagnosticsFinished";
			}
		}

		public static string MessageCreateDiagnosticsInProgress
		{
			get
			{
				return "MessageCreateDiagnosticsInProgress";
			}
		}

		public static string ParkTool_NoSlotFound
		{
			get
			{
				return "ParkTool_NoSlotFound";
			}
		}

		public static string PickTool_NoSlotFound
		{
			get
			{
				return "PickTool_NoSlotFound";
			}
		}

		public static string DriveCheck_NotCalibrated
		{
			get
			{
				return "DriveCheck_NotCalibrated";
			}
		}

		public static string MessageRestoreBackupIncompatible
		{
			get
			{
				return "MessageRestoreBackupIncompatible";
			}
		}

		public static string FindTool_NotFound
		{
			get
			{
				return "FindTool_NotFound";
			}
		}

        /// <summary>
        /// Indented with spaces while its neighbours use tabs; the whitespace has no effect on the
        /// property or its value.
        /// </summary>
        public static string MessageStandbyPositionLimitExceededY
        {
            get
            {
                return "MessageStandbyPositionLimitExceededY";
            }
        }

		public static string AgitatorCheck_CoverPlateTypeSet
		{
			get
			{
				return "AgitatorCheck_CoverPlateTypeSet";
			}
		}

		public static string HeatConditioningStation
		{
			get
			{
				return "HeatConditioningStation";
			}
		}

		public static string FiberPenetrationDepthInvalid
		{
			get
			{
				return "FiberPenetrationDepthInvalid";
			}
		}

		public static string ValveDrive_DriveNotCalibrated
		{
			get
			{
				return "ValveDrive_DriveNotCalibrated";
			}
		}

		#endregion

		#region PRCS_GSF

		public static string HardwareCheck_BridgeVoltageOutOfRange
		{
			get
			{
				return "HardwareCheck_BridgeVoltageOutOfRange";
			}
		}

		public static string HardwareCheck_ComputingTime
		{
			get
			{
				return "HardwareCheck_ComputingTime";
			}
		}

		public static string HardwareCheck_InvalidEEpromData
		{
			get
			{
				return "HardwareCheck_InvalidEEpromData";
			}
		}

		public static string HardwareCheck_InvalidPersistentParameters
		{
			get
			{
				return "HardwareCheck_InvalidPersistentParameters";
			}
		}

		public static string HardwareCheck_StepHeat_DriveBeltError
		{
			get
			{
				return "HardwareCheck_StepHeat_DriveBeltError";
			}
		}

		public static string HardwareCheck_StepHeat_TempSensDefect
		{
			get
			{
				return "HardwareCheck_StepHeat_TempSensDefect";
			}
		}

		public static string HardwareCheck_TemperatureLimit
		{
			get
			{
				return "HardwareCheck_TemperatureLimit";
			}
		}

		public static string HardwareCheck_UnknownError
		{
			get
			{
				return "HardwareCheck_UnknownError";
			}
		}

		public static string HallSensorCalibration_NoSensor
		{
			get
			{
				return "HallSensorCalibration_NoSensor";
			}
		}

		public static string HallSensorCalibration_SensorCovered
		{
			get
			{
				return "HallSensorCalibration_SensorCovered";
			}
		}

		public static string HallSensorCalibration_ValuesNotValid
		{
			get
			{
				return "HallSensorCalibration_ValuesNotValid";
			}
		}

		public static string HardwareCheck_PalBarcode_ScannerCommError
		{
			get
			{
				return "HardwareCheck_PalBarcode_ScannerCommError";
			}
		}

		public static string HardwareCheck_PalControl_HalfbridgeDefect
		{
			get
			{
				return "HardwareCheck_PalControl_HalfbridgeDefect";
			}
		}

		public static string HardwareCheck_PalControl_PalbusVoltageExtLeftOutOfRange
		{
			get
			{
				return "HardwareCheck_PalControl_PalbusVoltageExtLeftOutOfRange";
			}
		}

		public static string HardwareCheck_PalControl_PalbusVoltageExtRightOutOfRange
		{
			get
			{
				return "HardwareCheck_PalControl_PalbusVoltageExtRightOutOfRange";
			}
		}

		public static string HardwareCheck_PalControl_PalbusVoltageIntLeftOutOfRange
		{
			get
			{
				return "HardwareCheck_PalControl_PalbusVoltageIntLeftOutOfRange";
			}
		}

		public static string HardwareCheck_PalControl_PalbusVoltageIntRightOutOfRange
		{
			get
			{
				return "HardwareCheck_PalControl_PalbusVoltageIntRightOutOfRange";
			}
		}

		public static string HardwareCheck_PalDrive_EncoderMagneticLevelOutOfRange
		{
			get
			{
				return "HardwareCheck_PalDrive_EncoderMagneticLevelOutOfRange";
			}
		}

		public static string HardwareCheck_PalStack_FanDefect
		{
			get
			{
				return "HardwareCheck_PalStack_FanDefect";
			}
		}

		public static string HardwareCheck_PalStack_HalfbridgeADefect
		{
			get
			{
				return "HardwareCheck_PalStack_HalfbridgeADefect";
			}
		}

		public static string HardwareCheck_PalStack_HalfbridgeBDefect
		{
			get
			{
				return "HardwareCheck_PalStack_HalfbridgeBDefect";
			}
		}

		public static string HardwareCheck_PalStack_PeltierDefect
		{
			get
			{
				return "HardwareCheck_PalStack_PeltierDefect";
			}
		}

		public static string HardwareCheck_PalStack_TempSens1Defect
		{
			get
			{
				return "HardwareCheck_PalStack_TempSens1Defect";
			}
		}

		public static string HardwareCheck_PalStack_TempSens2Defect
		{
			get
			{
				return "HardwareCheck_PalStack_TempSens2Defect";
			}
		}

		public static string HardwareCheck_PalStack_TempSensDefect
		{
			get
			{
				return "HardwareCheck_PalStack_TempSensDefect";
			}
		}

		public static string HardwareCheck_PalToolControl_Halfbridge1Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_Halfbridge1Defect";
			}
		}

		public static string HardwareCheck_PalToolControl_Halfbridge2Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_Halfbridge2Defect";
			}
		}

		public static string HardwareCheck_PalToolControl_Halfbridge3Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_Halfbridge3Defect";
			}
		}

		public static string HardwareCheck_PalToolControl_Halfbridge4Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_Halfbridge4Defect";
			}
		}

		public static string HardwareCheck_PalToolControl_ImpedanceHB1OutOfRange
		{
			get
			{
				return "HardwareCheck_PalToolControl_ImpedanceHB1OutOfRange";
			}
		}

		public static string HardwareCheck_PalToolControl_ImpedanceHB2OutOfRange
		{
			get
			{
				return "HardwareCheck_PalToolControl_ImpedanceHB2OutOfRange";
			}
		}

		public static string HardwareCheck_PalToolControl_ImpedanceHB3OutOfRange
		{
			get
			{
				return "HardwareCheck_PalToolControl_ImpedanceHB3OutOfRange";
			}
		}

		public static string HardwareCheck_PalToolControl_ImpedanceHB4OutOfRange
		{
			get
			{
				return "HardwareCheck_PalToolControl_ImpedanceHB4OutOfRange";
			}
		}

		public static string HardwareCheck_PalToolControl_TempSens1Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_TempSens1Defect";
			}
		}

		public static string HardwareCheck_PalToolControl_TempSens2Defect
		{
			get
			{
				return "HardwareCheck_PalToolControl_TempSens2Defect";
			}
		}

		public static string HardwareCheck_PalDriveHt_EncoderMagneticLevelOutOfRange
		{
			get
			{
				return "HardwareCheck_PalDriveHt_EncoderMagneticLevelOutOfRange";
			}
		}

		public static string HardwareCheck_PalWash_HalfbridgeDefect
		{
			get
			{
				return "HardwareCheck_PalWash_HalfbridgeDefect";
			}
		}

		public static string HardwareCheck_PalWash_Pump1Defect
		{
			get
			{
				return "HardwareCheck_PalWash_Pump1Defect";
			}
		}

		public static string HardwareCheck_PalWash_Pump2Defect
		{
			get
			{
				return "HardwareCheck_PalWash_Pump2Defect";
			}
		}

		public static string HardwareCheck_StepHeat_HalfbridgeDefect
		{
			get
			{
				return "HardwareCheck_StepHeat_HalfbridgeDefect";
			}
		}

		/// <summary>
		/// The literal carries the same Cartdridge spelling as the property name. Editing the
		/// spelling in only one of the two places makes nameof of the property and the returned
		/// value differ.
		/// </summary>
		public static string HardwareCheck_StepHeat_HeaterCartdridgeDefect
		{
			get
			{
				return "HardwareCheck_StepHeat_HeaterCartdridgeDefect";
			}
		}

		public static string HardwareCheck_StepHeat_StepperIcTempLimit
		{
			get
			{
				return "HardwareCheck_StepHeat_StepperIcTempLimit";
			}
		}

		public static string HardwareCheck_BridgeOverCurrentLimit
		{
			get
			{
				return "HardwareCheck_BridgeOverCurrentLimit";
			}
		}

		public static string HardwareCheck_CurrentLimitMotorOrDrive
		{
			get
			{
				return "HardwareCheck_CurrentLimitMotorOrDrive";
			}
		}

		public static string HardwareCheck_I2tLimitMotorOrDrive
		{
			get
			{
				return "HardwareCheck_I2tLimitMotorOrDrive";
			}
		}

		public static string HardwareCheck_PLLNotLocked
		{
			get
			{
				return "HardwareCheck_PLLNotLocked";
			}
		}

		/// <summary>
		/// Shares the HardwareCheck_ prefix with the fault keys around it, so a
		/// StartsWith("HardwareCheck_") filter includes this no-error key as well.
		/// </summary>
		public static string HardwareCheck_NoError
		{
			get
			{
				return "HardwareCheck_NoError";
			}
		}

		public static string UnmountTool_ToolStillMounted
		{
			get
			{
				return "UnmountTool_ToolStillMounted";
			}
		}

		public static string MountTool_PlungerCouplingNotOpen
		{
			get
			{
				return "MountTool_PlungerCouplingNotOpen";
			}
		}

		public static string CalibrationError_CalibrationFailed
		{
			get
			{
				return "CalibrationError_CalibrationFailed";
			}
		}

		public static string CalibrationError_HallSensorIsCovered
		{
			get
			{
				return "CalibrationError_HallSensorIsCovered";
			}
		}

		public static string CalibrationError_HallSensorValuesNotValid
		{
			get
			{
				return "CalibrationError_HallSensorValuesNotValid";
			}
		}

		public static string CalibrationError_NoHalSensorFound
		{
			get
			{
				return "CalibrationError_NoHalSensorFound";
			}
		}

		public static string CalibrationError_UnknownMode
		{
			get
			{
				return "CalibrationError_UnknownMode";
			}
		}

		public static string ParkToolUtility_ToolNotMounted
		{
			get
			{
				return "ParkToolUtility_ToolNotMounted";
			}
		}

		public static string MoveDrawer_CloseFailed
		{
			get
			{
				return "MoveDrawer_CloseFailed";
			}
		}

		public static string CheckOcAlignment_PenetrationFailed
		{
			get
			{
				return "CheckOcAlignment_PenetrationFailed";
			}
		}

		public static string CleanSyringe_WashSourceNotSupported
		{
			get
			{
				return "CleanSyringe_WashSourceNotSupported";
			}
		}

		public static string SyringeIsNotEmpty
		{
			get
			{
				return "SyringeIsNotEmpty";
			}
		}

		public static string CleanInjector_WrongTool
		{
			get
			{
				return "CleanInjector_WrongTool";
			}
		}

		public static string CleanSyringe_WrongTool
		{
			get
			{
				return "CleanSyringe_WrongTool";
			}
		}

		public static string MinimumPenetrationDepthNotSet
		{
			get
			{
				return "MinimumPenetrationDepthNotSet";
			}
		}

		public static string RobotArm_ParkAndChangeStationNotAllowed
		{
			get
			{
				return "RobotArm_ParkAndChangeStationNotAllowed";
			}
		}

		public static string MessageServiceIssueChangeRobotType
		{
			get
			{
				return "MessageServiceIssueChangeRobotType";
			}
		}

		public static string MessageServiceIssueRebrandPALHead
		{
			get
			{
				return "MessageServiceIssueRebrandPALHead";
			}
		}

		public static string MessageTeachingParkslotToolNotFound
		{
			get
			{
				return "MessageTeachingParkslotToolNotFound";
			}
		}

		public static string MessageEjectPositionLimitExceededX
		{
			get
			{
				return "MessageEjectPositionLimitExceededX";
			}
		}

		public static string MessageEjectPositionLimitExceededY
		{
			get
			{
				return "MessageEjectPositionLimitExceededY";
			}
		}

		public static string MessageEjectPositionLimitExceededZ
		{
			get
			{
				return "MessageEjectPositionLimitExceededZ";
			}
		}

		public static string MessageNoCalibratedTools
		{
			get
			{
				return "MessageNoCalibratedTools";
			}
		}

		public static string DisposeVial_NoWasteContainer
		{
			get
			{
				return "DisposeVial_NoWasteContainer";
			}
		}

		/// <summary>
		/// PostWash1 is distinct from PostWash; the trailing digit is part of the key text, so the
		/// two never compare equal.
		/// </summary>
		public static string PostWash1
		{
			get
			{
				return "PostWash1";
			}
		}

		public static string PreWash1
		{
			get
			{
				return "PreWash1";
			}
		}

		public static string Wash1
		{
			get
			{
				return "Wash1";
			}
		}

		public static string SetTemperature_MinTemperature
		{
			get
			{
				return "SetTemperature_MinTemperature";
			}
		}

		public static string TemperatureLimitsCheck_MinToHigh
		{
			get
			{
				return "TemperatureLimitsCheck_MinToHigh";
			}
		}

		public static string RackTypeCheck_RackTypeNotAllowed
		{
			get
			{
				return "RackTypeCheck_RackTypeNotAllowed";
			}
		}

		public static string ParkTool_ToolTooLongForFiberProtection
		{
			get
			{
				return "ParkTool_ToolTooLongForFiberProtection";
			}
		}

		public static string WashStationCheck_IncompatibleWasteType
		{
			get
			{
				return "WashStationCheck_IncompatibleWasteType";
			}
		}

		/// <summary>
		/// Its value begins with all of
		/// PenetrateObject_RequestedCorrectedDepthExceedsMaxToolPenetrationDepth, which is itself a
		/// separate key. StartsWith on the shorter key's value therefore also returns true for this
		/// one.
		/// </summary>
		public static string PenetrateObject_RequestedCorrectedDepthExceedsMaxToolPenetrationDepthByMoreThanMaxDeviation
		{
			get
			{
				return "PenetrateObject_RequestedCorrectedDepthExceedsMaxToolPenetrationDepthByMoreThanMaxDeviation";
			}
		}

		public static string Activity_IndexNotValidWashSource
		{
			get
			{
				return "Activity_IndexNotValidWashSource";
			}
		}

		public static string MessageRackOrVialTypeNotSet
		{
			get
			{
				return "MessageRackOrVialTypeNotSet";
			}
		}

		public static string SetLcToolPosition_WrongTool
		{
			get
			{
				return "SetLcToolPosition_WrongTool";
			}
		}

		#endregion

		#region Added in V3.11 (INT_CPCS_BUBS)

		public static string BubbleDetector_Error
		{
			get
			{
				return "BubbleDetector_Error";
			}
		}

		#endregion

		#region Added in V3.12 (PROJ_CPCS_DVTB_Phase1)

		public static string Configurator_MachineObjectDeletedBecauseOfVersionChange
		{
			get
			{
				return "Configurator_MachineObjectDeletedBecauseOfVersionChange";
			}
		}

		public static string ActivityMessage_MoveToNegativePositionNotAllowed
		{
			get
			{
				return "ActivityMessage_MoveToNegativePositionNotAllowed";
			}
		}

		public static string Configurator_ToolChangeIsNoMorePossible
		{
			get
			{
				return "Configurator_ToolChangeIsNoMorePossible";
			}
		}

        #endregion

        #region Added in V3.12.5

        public static string DilutorFluidPortTool
        {
            get
            {
                return "DilutorFluidPortTool";
            }
        }
        
        #endregion

        #region Added in 4.0.2

        public static string Teaching_OutsideOfAxisLimit
        {
            get
            {
                return "Teaching_OutsideOfAxisLimit";
            }
        }

        #endregion

        #region Added / Moved in V4.4

        /// <summary>
        /// Distinct from ActivityMessage_ParameterOutOfRange2, whose value is this text plus a
        /// trailing 2. StartsWith on this value matches both keys.
        /// </summary>
        public static string ActivityMessage_ParameterOutOfRange
        {
            get
            {
                return "ActivityMessage_ParameterOutOfRange";
            }
        }

        public static string ActivityMessage_DilutorNoSyringeAssigned
        {
            get
            {
                return "ActivityMessage_DilutorNoSyringeAssigned";
            }
        }

        public static string ActivityMessage_DilutorValvePositionUndefined
        {
            get
            {
                return "ActivityMessage_DilutorValvePositionUndefined";
            }
        }

        public static string ActivityMessage_NeedleToolHasNoNeedleAssigned
        {
            get
            {
                return "ActivityMessage_NeedleToolHasNoNeedleAssigned";
            }
        }

        public static string ActivityMessage_DilutorValveTypeUndefined
        {
            get
            {
                return "ActivityMessage_DilutorValveTypeUndefined";
            }
        }

        public static string Activity_CollisionOccurredPlungerDrive
        {
            get
            {
                return "Activity_CollisionOccurredPlungerDrive";
            }
        }

        public static string Configuration_Agitator_VialTypeNotSet
        {
            get
            {
                return "Configuration_Agitator_VialTypeNotSet";
            }
        }

        public static string ActivityMessage_DilutorSyringeNotEmpty
        {
            get
            {
                return "ActivityMessage_DilutorSyringeNotEmpty";
            }
        }

        public static string ActivityMessage_NoDilutorAssigned
        {
            get
            {
                return "ActivityMessage_NoDilutorAssigned";
            }
        }

        public static string AgitatorCheck_CoverPlateTypeIncompatible
        {
            get
            {
                return "AgitatorCheck_CoverPlateTypeIncompatible";
            }
        }

        public static string AgitatorCheck_VialTypeNotSet
        {
            get
            {
                return "AgitatorCheck_VialTypeNotSet";
            }
        }

        #endregion

        #region Added / Moved in V4.5.Beta

        public static string ToolStation_NotSupportedOnRobotType
        {
            get
            {
                return "ToolStation_NotSupportedOnRobotType";
            }
        }
        #endregion

        #region Added in Charlie EPLUS-262
        /// <summary>
        /// Extends ActivityExecution_General with a _UserAbort suffix;
        /// ActivityExecution_General_IntrinsicAbort extends it the same way.
        /// StartsWith("ActivityExecution_General") therefore matches three keys.
        /// </summary>
        public static string ActivityExecution_General_UserAbort
        {
            get
            {
                return "ActivityExecution_General_UserAbort";
            }
        }
        #endregion

        #region Added in CH.0.4.4

        public static string NeedlePenetrationDepthInvalidWithPerfCoverPlate
        {
            get
            {
                return "NeedlePenetrationDepthInvalidWithPerfCoverPlate";
            }
        }
        #endregion


        #region Added in CH.0.4.8
        public static string ToolTypeNotSupportedOnRobotType
        {
            get
            {
                return "ToolTypeNotSupportedOnRobotType";
            }
        }

        public static string TargetNotTaught
        {
            get
            {
                return "TargetNotTaught";
            }
        }

        public static string MessageExportTemplateNoUsbDevice
        {
            get
            {
                return "MessageExportTemplateNoUsbDevice";
            }
        }

        public static string WashFiber
        {
            get
            {
                return "WashFiber";
            }
        }

        public static string PenetrateWithBottomSense_NotSupportedByTarget
        {
            get
            {
                return "PenetrateWithBottomSense_NotSupportedByTarget";
            }
        }
        #endregion

        #region Added in CH.0.5.5

        public static string TraySlotCustom_CannotChangeSlotType
        {
            get
            {
                return "TraySlotCustom_CannotChangeSlotType";
            }
        }
        #endregion

        #region Added in Delta

        #region EPLUS-241

        public static string ActivityMessage_CollisionAvoidanceDeadlock
        {
            get
            {
                return "ActivityMessage_CollisionAvoidanceDeadlock";
            }
        }

        public static string ActivityMessage_CollisionAvoidanceGeneral
        {
            get
            {
                return "ActivityMessage_CollisionAvoidanceGeneral";
            }
        }

        public static string ActivityMessage_CollisionAvoidanceTimeout
        {
            get
            {
                return "ActivityMessage_CollisionAvoidanceTimeout";
            }
        }
        #endregion

        #region Head Kollisionsvermeidung SW-Changes PALSYS-3505
        public static string Activity_CanNotSetRightArmReference
        {
            get
            {
                return "Activity_CanNotSetRightArmReference";
            }
        }

        public static string ToolCheck_LeftAndRightHeadDifferentFOR
        {
            get
            {
                return "ToolCheck_LeftAndRightHeadDifferentFOR";
            }
        }
        
        public static string Activity_MaxPenetrationDepthExceeded
        {
            get
            {
                return "Activity_MaxPenetrationDepthExceeded";
            }
        }
        #endregion

        #endregion

        #region Charly
        #region EPLUS-199
        public static string GripperSetup_WrongTool
        {
            get
            {
                return "GripperSetup_WrongTool";
            }
        }

        public static string GripperGrip_WrongTool
        {
            get
            {
                return "GripperGrip_WrongTool";
            }
        }

        public static string GripperRelease_WrongTool
        {
            get
            {
                return "GripperRelease_WrongTool";
            }
        }

        public static string GripperReset_WrongTool
        {
            get
            {
                return "GripperReset_WrongTool";
            }
        }
        #endregion

        #region EPLUS-238
        public static string MoveToObject_ObjectUnexpectedImpact
        {
            get
            {
                return "MoveToObject_ObjectUnexpectedImpact";
            }
        }
        #endregion

        #region Project: CPCS_SPPS, Issue: EPLUS-242

        public static string HardwareCheck_PalPump_HalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_PalPump_HalfbridgeDefect";
            }
        }

        public static string HardwareCheck_PalPump_Pump1Defect
        {
            get
            {
                return "HardwareCheck_PalPump_Pump1Defect";
            }
        }

        public static string HardwareCheck_PalPump_Pump2Defect
        {
            get
            {
                return "HardwareCheck_PalPump_Pump2Defect";
            }
        }

        public static string ActivityMessage_PumpStarted
        {
            get
            {
                return "ActivityMessage_PumpStarted";
            }
        }

        public static string ActivityMessage_PumpStopped
        {
            get
            {
                return "ActivityMessage_PumpStopped";
            }
        }

        #endregion

        #region Activities
        #region PALSYS-3495
        public static string MessageExportCompleted
        {
            get
            {
                return "MessageExportCompleted";
            }
        }

        public static string MessageImportCompleted
        {
            get
            {
                return "MessageImportCompleted";
            }
        }

        #endregion

        #endregion

        #endregion

        #region CHARLIE-EPLUS-249

        public static string AspirateToolport_Overfill
        {
            get
            {
                return "AspirateToolport_Overfill";
            }
        }

        #endregion

        #region CHARLIE-EPLUS-288
        public static string ActivityMessage_DilutorWrongTool
        {
            get
            {
                return "ActivityMessage_DilutorWrongTool";
            }
        }
        #endregion

        #region Charlie EPLUS-190
        public static string Activity_IndexNotValidWashSourceToolLc
        {
            get
            {
                return "Activity_IndexNotValidWashSourceToolLc";
            }
        }
        #endregion

        #region Charlie EPLUS-264
        public static string RackItemTypeNotSet
        {
            get
            {
                return "RackItemTypeNotSet";
            }
        }

        /// <summary>
        /// Its value is Activity_HardwareOperationFailed followed by 1. The two are separate keys,
        /// and StartsWith on the shorter value returns true for both.
        /// </summary>
        public static string Activity_HardwareOperationFailed1
        {
            get
            {
                return "Activity_HardwareOperationFailed1";
            }
        }

        public static string Activity_NoContactState
        {
            get
            {
                return "Activity_NoContactState";
            }
        }

        public static string Activity_NoAttachmentState
        {
            get
            {
                return "Activity_NoAttachmentState";
            }
        }

        public static string GrabObject_WrongTool
        {
            get
            {
                return "GrabObject_WrongTool";
            }
        }

        public static string ReleaseObject_WrongTool
        {
            get
            {
                return "ReleaseObject_WrongTool";
            }
        }

        public static string TransportVial_InvalidSource
        {
            get
            {
                return "TransportVial_InvalidSource";
            }
        }

        public static string ReferenceTool_WrongTool
        {
            get
            {
                return "ReferenceTool_WrongTool";
            }
        }
        #endregion

        #region Charlie EPLUS-263
        public static string TransportVial_InvalidObjectTarget
        {
            get
            {
                return "TransportVial_InvalidObjectTarget";
            }
        }

        public static string VortexVial_SourceMustBeVial
        {
            get
            {
                return "VortexVial_SourceMustBeVial";
            }
        }
        #endregion

        #region Charlie EPLUS-267
        public static string LcInject_NotPenetratedWithConstForce
        {
            get
            {
                return "LcInject_NotPenetratedWithConstForce";
            }
        }
        #endregion

        #region Charlie EPLUS-275
        public static string AspirateDispenseDilutor_NoDilutorTool
        {
            get
            {
                return "AspirateDispenseDilutor_NoDilutorTool";
            }
        }
        #endregion

        #region Project CPCS_SPPS, Issue EPLUS-181
        public static string ToolAdapter_InvalidTarget
        {
            get
            {
                return "ToolAdapter_InvalidTarget";
            }
        }
        #endregion

        #region Charlie EPLUS-64
        public static string DebugMessage_String
        {
            get
            {
                return "DebugMessage_String";
            }
        }
        #endregion

        #region StepTouch1.4 EPLUS-232
        public static string Message1Value
        {
            get
            {
                return "Message1Value";
            }
        }

        public static string Message2Values
        {
            get
            {
                return "Message2Values";
            }
        }

        public static string Message3Values
        {
            get
            {
                return "Message3Values";
            }
        }

        /// <summary>
        /// Returns the text "Message", which is a leading substring of every key starting with
        /// Message, such as MessageNoTool and Message1Value. Only an exact comparison tells it
        /// apart from them. Inside this class the simple name Message refers to this property.
        /// </summary>
        public static string Message
        {
            get
            {
                return "Message";
            }
        }
        #endregion

        #region Charlie EPLUS-304
        public static string PalDrive_TargetOutsideOfAxisLimit
        {
            get
            {
                return "PalDrive_TargetOutsideOfAxisLimit";
            }
        }

        public static string ModuleCheck_NotHomed
        {
            get
            {
                return "ModuleCheck_NotHomed";
            }
        }
        #endregion

        #region StepTouch1.5 EPLUS-276
        public static string Configuration_LinerInjector_LinerTypeNotSet
        {
            get
            {
                return "Configuration_LinerInjector_LinerTypeNotSet";
            }
        }

        public static string ActivityMessage_CollisionAvoidanceXUnknown
        {
            get
            {
                return "ActivityMessage_CollisionAvoidanceXUnknown";
            }
        }

        /// <summary>
        /// LinerTypeNotSet is the trailing part of Configuration_LinerInjector_LinerTypeNotSet and
        /// Configuration_GLSLinexCDCS_LinerTypeNotSet, so EndsWith on this value matches three
        /// keys.
        /// </summary>
        public static string LinerTypeNotSet
        {
            get
            {
                return "LinerTypeNotSet";
            }
        }
        #endregion

        #region Charlie EPLUS-315
        public static string MessageStopDeactivated
        {
            get
            {
                return "MessageStopDeactivated";
            }
        }
        #endregion

        #region Charlie EPLUS-331
        public static string GasValve_IncorrectVoltage
        {
            get
            {
                return "GasValve_IncorrectVoltage";
            }
        }
        #endregion

        #region CHARLIE_EPLUS-289
        public static string PickParkTool_SlotNotTaught
        {
            get
            {
                return "PickParkTool_SlotNotTaught";
            }
        }
        #endregion

        #region Charlie EPLUS-100 Alignment Check
        public static string GSTGripperCheck_InvalidNeedleGuideType_GripperDetected
        {
            get
            {
                return "GSTGripperCheck_InvalidNeedleGuideType_GripperDetected";
            }
        }
        public static string GSTGripperCheck_InvalidNeedleGuideType_GripperNotDetected
        {
            get
            {
                return "GSTGripperCheck_InvalidNeedleGuideType_GripperNotDetected";
            }
        }
        #endregion

        #region Project: CPCS_SPPS, Issue: EPLUS-328

        public static string ActivityMessage_ParameterOutOfRange2
        {
            get
            {
                return "ActivityMessage_ParameterOutOfRange2";
            }
        }

        #endregion

        #region StepTouch1.6 EPLUS-330

        public static string CalibrateTemperature_MaximalTempDifferenceExceeded
        {
            get
            {
                return "CalibrateTemperature_MaximalTempDifferenceExceeded";
            }
        }

        public static string CalibrateTemperature_TemperaturesCannotBeEqual
        {
            get
            {
                return "CalibrateTemperature_TemperaturesCannotBeEqual";
            }
        }

        #endregion

        #region Charlie EPLUS-365
        public static string ActivityMessage_MoveCurrentTooLow
        {
            get
            {
                return "ActivityMessage_MoveCurrentTooLow";
            }
        }
        #endregion

        #region Project: CPCS_SPPS, Issue: EPLUS-374
        public static string IOExtensionModuleDescription_TemperatureInName
        {
            get
            {
                return "IOExtensionModuleDescription_TemperatureInName";
            }
        }

        public static string IOExtensionModuleDescription_ADCVoltageInName
        {
            get
            {
                return "IOExtensionModuleDescription_ADCVoltageInName";
            }
        }

        public static string IOExtensionModuleDescription_VoltageOutName
        {
            get
            {
                return "IOExtensionModuleDescription_VoltageOutName";
            }
        }

        public static string IOExtensionModuleDescription_SWOutName
        {
            get
            {
                return "IOExtensionModuleDescription_SWOutName";
            }
        }

        public static string IOExtensionModuleDescription_TTLInName
        {
            get
            {
                return "IOExtensionModuleDescription_TTLInName";
            }
        }

        public static string IOExtensionModuleDescription_TTLOutName
        {
            get
            {
                return "IOExtensionModuleDescription_TTLOutName";
            }
        }

        public static string IOExtensionModuleDescription_TemperatureCtrlName
        {
            get
            {
                return "IOExtensionModuleDescription_TemperatureCtrlName";
            }
        }

        public static string IOExtensionModuleDescription_StepperName
        {
            get
            {
                return "IOExtensionModuleDescription_StepperName";
            }
        }

        #endregion

        #region StepTouch1.7 EPLUS-298

        public static string GetAnalogSignalADCValue_ADCValueNotSupported
        {
            get
            {
                return "GetAnalogSignalADCValue_ADCValueNotSupported";
            }
        }

        #endregion

        #region Charlie EPLUS-369
        public static string CoolDownTrap
        {
            get
            {
                return "CoolDownTrap";
            }
        }

        public static string ExtractSample
        {
            get
            {
                return "ExtractSample";
            }
        }

        public static string HeatTrap
        {
            get
            {
                return "HeatTrap";
            }
        }

        public static string MoveToInjector
        {
            get
            {
                return "MoveToInjector";
            }
        }
        #endregion

        #region Charlie EPLUS-376
        public static string ReadBarcode_BarcodeMismatch
        {
            get
            {
                return "ReadBarcode_BarcodeMismatch";
            }
        }
        #endregion

        #region StepTouch1.7 EPLUS-379
        public static string Activity_StepperIsMovingOrStopping
        {
            get
            {
                return "Activity_StepperIsMovingOrStopping";
            }
        }
        #endregion

        #region Charlie EPLUS-397
        public static string ActivityMessage_SetPump_FlowrateExceeded
        {
            get
            {
                return "ActivityMessage_SetPump_FlowrateExceeded";
            }
        }

        public static string ActivityMessage_SetPump_FlowrateBelowMin
        {
            get
            {
                return "ActivityMessage_SetPump_FlowrateBelowMin";
            }
        }
        #endregion

        #region StepTouch1.8 EPLUS-408
        public static string IOExtensionModule_FunctionNotSet
        {
            get
            {
                return "IOExtensionModule_FunctionNotSet";
            }
        }

        public static string MessageExportDeviceConfigFailed
        {
            get
            {
                return "MessageExportDeviceConfigFailed";
            }
        }

        public static string MessageImportExportDeviceConfigNoUsbDevice
        {
            get
            {
                return "MessageImportExportDeviceConfigNoUsbDevice";
            }
        }

        public static string MessageImportDeviceConfigFailed
        {
            get
            {
                return "MessageImportDeviceConfigFailed";
            }
        }

        public static string MessageImportDeviceConfigFileNotFound
        {
            get
            {
                return "MessageImportDeviceConfigFileNotFound";
            }
        }

        public static string MessageImportExportDeviceConfigConfirmation
        {
            get
            {
                return "MessageImportExportDeviceConfigConfirmation";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor1Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor1Defect";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor2Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor2Defect";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor3Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor3Defect";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor4Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor4Defect";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor5Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor5Defect";
            }
        }

        public static string HardwareCheck_PalDrawerCtrl_Sensor6Defect
        {
            get
            {
                return "HardwareCheck_PalDrawerCtrl_Sensor6Defect";
            }
        }

        #endregion

        #region Charlie EPLUS-409
        public static string IOExtensionModule_FunctionNotValid
        {
            get
            {
                return "IOExtensionModule_FunctionNotValid";
            }
        }
        #endregion

        #region StepTouch1.9 EPLUS-436
        public static string MessagePersistCompleted
        {
            get
            {
                return "MessagePersistCompleted";
            }
        }

        public static string MessagePersistDeviceConfigConfirmation
        {
            get
            {
                return "MessagePersistDeviceConfigConfirmation";
            }
        }

        public static string MessagePersistDeviceConfigFailed
        {
            get
            {
                return "MessagePersistDeviceConfigFailed";
            }
        }
        #endregion

        #region DCS Charlie EPLUS-407
        public static string SetTemperature_ToolNotMounted
        {
            get
            {
                return "SetTemperature_ToolNotMounted";
            }
        }
        #endregion

        #region StepTouch1.10
        public static string HardwareCheck_PalInterfaceModule_Halfbridge1Defect
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_Halfbridge1Defect";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_Halfbridge2Defect
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_Halfbridge2Defect";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_Halfbridge3Defect
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_Halfbridge3Defect";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_ImpedanceHB1OutOfRange
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_ImpedanceHB1OutOfRange";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_ImpedanceHB2OutOfRange
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_ImpedanceHB2OutOfRange";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_ImpedanceHB3OutOfRange
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_ImpedanceHB3OutOfRange";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_StepperIcTempLimit
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_StepperIcTempLimit";
            }
        }

        public static string HardwareCheck_PalInterfaceModule_TempSensDefect
        {
            get
            {
                return "HardwareCheck_PalInterfaceModule_TempSensDefect";
            }
        }
        #endregion

        #region Project CPCS_SPPS, Issue EPLUS-332
        public static string InjectSampleLc_WrongInjector
        {
            get
            {
                return "InjectSampleLc_WrongInjector";
            }
        }

        public static string ActivityMessage_HomeSteppers
        {
            get
            {
                return "ActivityMessage_HomeSteppers";
            }
        }

        public static string MessageExportTemplateOverwrite
        {
            get
            {
                return "MessageExportTemplateOverwrite";
            }
        }

        public static string MessageExportTemplateOverwriteAll
        {
            get
            {
                return "MessageExportTemplateOverwriteAll";
            }
        }
        #endregion

        #region StepTouch1.11
        public static string MessageChangeToolFailed
        {
            get
            {
                return "MessageChangeToolFailed";
            }
        }

        public static string MessageDualHeadChangeToolFailed
        {
            get
            {
                return "MessageDualHeadChangeToolFailed";
            }
        }

        public static string MessageParkToolFailed
        {
            get
            {
                return "MessageParkToolFailed";
            }
        }

        public static string ParkTool_WrongHead
        {
            get
            {
                return "ParkTool_WrongHead";
            }
        }
        #endregion

        #region Charlie EPLUS-458
        public static string SetMaxTemperature_LowerThanActualOrSetpoint
        {
            get
            {
                return "SetMaxTemperature_LowerThanActualOrSetpoint";
            }
        }
        #endregion

        #region Charlie EPLUS-484 (PROJ_CPCS_TM, ISS_PALSYS5924)

        public static string General_Teaching_DrawerNotOpen
        {
            get
            {
                return "General_Teaching_DrawerNotOpen";
            }
        }

        #endregion

        #region Charlie EPLUS-486

        public static string ToolLcP_PumpUnavailable
        {
            get
            {
                return "ToolLcP_PumpUnavailable";
            }
        }
        #endregion

        #region StepTouch1.12

        public static string RackTypeNotSet
        {
            get
            {
                return "RackTypeNotSet";
            }
        }

        public static string ConditionITEX
        {
            get
            {
                return "ConditionITEX";
            }
        }

        #endregion

        #region STEP_CPCS_BTSP
        public static string SetAgitator
        {
            get
            {
                return "SetAgitator";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT
        public static string MessageResetFailed
        {
            get
            {
                return "MessageResetFailed";
            }
        }
        #endregion

        #region StepTouch1.12 (EPLUS498) 
        public static string HomeStepper_HomeSpeedNotConfigured
        {
            get
            {
                return "HomeStepper_HomeSpeedNotConfigured";
            }
        }
        #endregion

        #region Charlie EPLUS-506
        public static string ActivityMessage_TargetStop
        {
            get
            {
                return "ActivityMessage_TargetStop";
            }
        }
        #endregion
        #region Charlie EPLUS-507

        public static string ActivityMessage_TempCalibResetToFactory
        {
            get
            {
                return "ActivityMessage_TempCalibResetToFactory";
            }
        }

        public static string StepperAxis_HardwarePositionLimitExceeded
        {
            get
            {
                return "StepperAxis_HardwarePositionLimitExceeded";
            }
        }

        #endregion
        #region STEP_CPCS_CIPT

        public static string Activity_MoveRequest_TimeoutOccurred
        {
            get
            {
                return "Activity_MoveRequest_TimeoutOccurred";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT

        public static string MountTool_BentPlunger
        {
            get
            {
                return "MountTool_BentPlunger";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS261

        public static string ActivityMessage_FillingStrokes
        {
            get
            {
                return "ActivityMessage_FillingStrokes";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_478

        public static string PickUpTip_TipNotFound
        {
            get
            {
                return "PickUpTip_TipNotFound";
            }
        }

        public static string PickUpTip_TipRackEmpty
        {
            get
            {
                return "PickUpTip_TipRackEmpty";
            }
        }

        public static string DisposeTip_NoWasteContainer
        {
            get
            {
                return "DisposeTip_NoWasteContainer";
            }
        }

        public static string DisposeTip_TipIsNotDisposable
        {
            get
            {
                return "DisposeTip_TipIsNotDisposable";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_598
        public static string GripperGripUtility_ToolNotMounted
        {
            get
            {
                return "GripperGripUtility_ToolNotMounted";
            }
        }
        public static string GripperReleaseUtility_ToolNotMounted
        {
            get
            {
                return "GripperReleaseUtility_ToolNotMounted";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_515

        public static string StripTip_NoParent
        {
            get
            {
                return "StripTip_NoParent";
            }
        }

        public static string StripTip_CouldNotStripTip
        {
            get
            {
                return "StripTip_CouldNotStripTip";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_252

        public static string Activity_InvalidAttachedObject
        {
            get
            {
                return "Activity_InvalidAttachedObject";
            }
        }

        public static string Activity_ObjectHasNoHome
        {
            get
            {
                return "Activity_ObjectHasNoHome";
            }
        }

        /// <summary>
        /// The literal keeps the same Attachement spelling as the property name. A change to only
        /// one of them makes the returned key differ from nameof of the property.
        /// </summary>
        public static string Activity_WrongAttachementMode
        {
            get
            {
                return "Activity_WrongAttachementMode";
            }
        }

        /// <summary>
        /// Ends in _WrongTool like the specific keys such as GripperGrip_WrongTool, but it is a
        /// separate string. Code that picks keys by suffix gets this generic key along with the
        /// specific ones.
        /// </summary>
        public static string Activity_WrongTool
        {
            get
            {
                return "Activity_WrongTool";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_660

        public static string MessageNotAllSyringeAdaptersDefined
        {
            get
            {
                return "MessageNotAllSyringeAdaptersDefined";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_700

        public static string Activity_InvalidPenetratedObject
        {
            get
            {
                return "Activity_InvalidPenetratedObject";
            }
        }

        public static string Activity_NotPenetrated
        {
            get
            {
                return "Activity_NotPenetrated";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_887

        public static string Aspirate_OverfillPipette
        {
            get
            {
                return "Aspirate_OverfillPipette";
            }
        }

        public static string Aspirate_InvalidFillTip
        {
            get
            {
                return "Aspirate_InvalidFillTip";
            }
        }

        public static string Dispense_UnderfillPipette
        {
            get
            {
                return "Dispense_UnderfillPipette";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_563

        public static string PickUpTip_InvalidTarget
        {
            get
            {
                return "PickUpTip_InvalidTarget";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_916

        public static string TravelConstraints_Violated
        {
            get
            {
                return "TravelConstraints_Violated";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_965

        public static string TransportVialHome_InvalidObject
        {
            get
            {
                return "TransportVialHome_InvalidObject";
            }
        }

        #endregion

        #region STEP_CPCS_ECMO EPLUS_946

        public static string GSTStirredAgitator_CannotStirAndAgitateSim
        {
            get
            {
                return "GSTStirredAgitator_CannotStirAndAgitateSim";
            }
        }

        #endregion

        #region STEP_CPCS_ECMO EPLUS_957
        public static string HardwareCheck_PalHeat_HalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_PalHeat_HalfbridgeDefect";
            }
        }

        public static string HardwareCheck_PalHeat_HeaterCartdridgeDefect
        {
            get
            {
                return "HardwareCheck_PalHeat_HeaterCartdridgeDefect";
            }
        }

        public static string HardwareCheck_PalHeat_TempSensDefect
        {
            get
            {
                return "HardwareCheck_PalHeat_TempSensDefect";
            }
        }
        #endregion
        #region STEP_CPCS_ECMO EPLUS_869

        public static string Configuration_Stirrer_VialTypeNotSet
        {
            get
            {
                return "Configuration_Stirrer_VialTypeNotSet";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_889
        public static string VolumetricGeometry_Diameter
        {
            get
            {
                return "VolumetricGeometry_Diameter";
            }
        }

        public static string VolumetricGeometry_Height
        {
            get
            {
                return "VolumetricGeometry_Height";
            }
        }

        public static string VolumetricGeometry_Invalid
        {
            get
            {
                return "VolumetricGeometry_Invalid";
            }
        }

        public static string LiquidLevelTracking_NotPossible
        {
            get
            {
                return "LiquidLevelTracking_NotPossible";
            }
        }
        #endregion
        #region STEP_CPCS_CIPT EPLUS_961 & EPLUS_955
       
        public static string EmptyTip_NoWaste
        {
            get
            {
                return "EmptyTip_NoWaste";
            }
        }
        #endregion
        #region STEP_CPCS_ECMO EPLUS_930
        public static string Activity_NoLiquidClassInUse
        {
            get
            {
                return "Activity_NoLiquidClassInUse";
            }
        }
        public static string Activity_NoMatchingLiquidClassScope
        {
            get
            {
                return "Activity_NoMatchingLiquidClassScope";
            }
        }
        public static string LiquidClass_OverlappingScopes
        {
            get
            {
                return "LiquidClass_OverlappingScopes";
            }
        }
        public static string LiquidClass_ScopeRange
        {
            get
            {
                return "LiquidClass_ScopeRange";
            }
        }

        #endregion

        #region STEP_CPCS_ECMO EPLUS_1026
        public static string Activity_InvalidTool
        {
            get
            {
                return "Activity_InvalidTool";
            }
        }
        #endregion
        #region STEP_CPCS_ECMO EPLUS_987
        public static string StandbyTemperatureIsSwitchedOff
        {
            get
            {
                return "StandbyTemperatureIsSwitchedOff";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_970
        public static string PenetrateObject_InvalidTarget
        {
            get
            {
                return "PenetrateObject_InvalidTarget";
            }
        }
        #endregion
        #region STEP_CPCS_CIPT EPLUS_1007

        public static string Configuration_GLSLinexCDCS_LinerTypeNotSet
        {
            get
            {
                return "Configuration_GLSLinexCDCS_LinerTypeNotSet";
            }
        }

        public static string Configuration_GLSLinexCDCS_SignalNotSet
        {
            get
            {
                return "Configuration_GLSLinexCDCS_SignalNotSet";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_907
        public static string GLSLinexCDCS_WaitOnReadyTimeout
        {
            get
            {
                return "GLSLinexCDCS_WaitOnReadyTimeout";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1003
        public static string ActivityExecution_NoLcInjectorValve
        {
            get
            {
                return "ActivityExecution_NoLcInjectorValve";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1004
        public static string LcPValveLeakageTest_ExecutionFailed
        {
            get
            {
                return "LcPValveLeakageTest_ExecutionFailed";
            }
        }

        public static string LcPValveLeakageTest_IsLeaking
        {
            get
            {
                return "LcPValveLeakageTest_IsLeaking";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1045
        public static string Configuration_GSTmVAP_VialTypeNotSet
        {
            get
            {
                return "Configuration_GSTmVAP_VialTypeNotSet";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_958
        public static string HardwareCheck_PalGstmVAP_DriveBeltError
        {
            get
            {
                return "HardwareCheck_PalGstmVAP_DriveBeltError";
            }
        }

        public static string HardwareCheck_PalGstmVAP_HalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_PalGstmVAP_HalfbridgeDefect";
            }
        }

        public static string HardwareCheck_PalGstmVAP_HeaterCartdridgeDefect
        {
            get
            {
                return "HardwareCheck_PalGstmVAP_HeaterCartdridgeDefect";
            }
        }

        public static string HardwareCheck_PalGstmVAP_StepperIcTempLimit
        {
            get
            {
                return "HardwareCheck_PalGstmVAP_StepperIcTempLimit";
            }
        }

        public static string HardwareCheck_PalGstmVAP_TempSensDefect
        {
            get
            {
                return "HardwareCheck_PalGstmVAP_TempSensDefect";
            }
        }

        public static string HardwareCheck_StepHeat_DriveBeltWarning
        {
            get
            {
                return "HardwareCheck_StepHeat_DriveBeltWarning";
            }
        }
        #endregion

        public static string HardwareCheck_DefectSyringeHeater
        {
            get
            {
                return "HardwareCheck_DefectSyringeHeater";
            }
        }

        public static string HardwareCheck_DefectSyringeHeaterTempSensor
        {
            get
            {
                return "HardwareCheck_DefectSyringeHeaterTempSensor";
            }
        }

        public static string HardwareCheck_DefectTrapHeater
        {
            get
            {
                return "HardwareCheck_DefectTrapHeater";
            }
        }

        public static string HardwareCheck_DefectTrapHeaterTempSensor
        {
            get
            {
                return "HardwareCheck_DefectTrapHeaterTempSensor";
            }
        }

        #region Charlie / EPLUS EPLUS-985 / EPLUS 1062
        public static string HardwareCheck_InvalidConfiguration
        {
            get
            {
                return "HardwareCheck_InvalidConfiguration";
            }
        }
        public static string Activity_DeviceMalfunction
        {
            get
            {
                return "Activity_DeviceMalfunction";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO
        public static string HardwareCheck_DefectLoopValve
        {
            get
            {
                return "HardwareCheck_DefectLoopValve";
            }
        }

        public static string HardwareCheck_DefectValve
        {
            get
            {
                return "HardwareCheck_DefectValve";
            }
        }

        public static string HardwareCheck_DefectWashSelectorValve
        {
            get
            {
                return "HardwareCheck_DefectWashSelectorValve";
            }
        }

        public static string HardwareCheck_DefectWashValve
        {
            get
            {
                return "HardwareCheck_DefectWashValve";
            }
        }

        #endregion

        #region STEP_CPCS_ECMO EPLUS_1039
        public static string PenetrateObject_NoCocInjector
        {
            get
            {
                return "PenetrateObject_NoCocInjector";
            }
        }

        public static string PenetrateObject_NoCocTool
        {
            get
            {
                return "PenetrateObject_NoCocTool";
            }
        }

        public static string HeatStirrer
        {
            get
            {
                return "HeatStirrer";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1050
        public static string GSTPositionmVAPHead_NoObjectInPosition
        {
            get
            {
                return "GSTPositionmVAPHead_NoObjectInPosition";
            }
        }

        public static string GSTPositionmVAPHead_InvalidTarget
        {
            get
            {
                return "GSTPositionmVAPHead_InvalidTarget";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1047
        public static string PenetrateObject_NoArrowInjector
        {
            get
            {
                return "PenetrateObject_NoArrowInjector";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1053 
        public static string SetRotator_RotatorNotHomed
        {
            get
            {
                return "SetRotator_RotatorNotHomed";
            }
        }

        public static string SetRotator_IntermittencyNotSupported
        {
            get
            {
                return "SetRotator_IntermittencyNotSupported";
            }
        }
        #endregion

        #region STEP_CPCS_CIST

        public static string ActivityMessage_HomeDeCappers
        {
            get
            {
                return "ActivityMessage_HomeDeCappers";
            }
        }

        public static string DeCapper_SliderNotHomedOrAttached
        {
            get
            {
                return "DeCapper_SliderNotHomedOrAttached";
            }
        }

        public static string ParkDeCapper_SliderNotHomed
        {
            get
            {
                return "ParkDeCapper_SliderNotHomed";
            }
        }

        public static string UnscrewCap_CouldNotUnscrewCap
        {
            get
            {
                return "UnscrewCap_CouldNotUnscrewCap";
            }
        }

        public static string ScrewCap_CouldNotOpenJawChuck
        {
            get
            {
                return "ScrewCap_CouldNotOpenJawChuck";
            }
        }

        public static string ScrewCap_CouldNotScrewCap
        {
            get
            {
                return "ScrewCap_CouldNotScrewCap";
            }
        }

        public static string DeCapper_JawChuckHasUnknownPosition
        {
            get
            {
                return "DeCapper_JawChuckHasUnknownPosition";
            }
        }

        public static string DeCapper_JawChuckMovementTimeout
        {
            get
            {
                return "DeCapper_JawChuckMovementTimeout";
            }
        }

        public static string UnscrewCap_RobotArmCannotMove
        {
            get
            {
                return "UnscrewCap_RobotArmCannotMove";
            }
        }

        public static string ScrewCap_RobotArmCannotMove
        {
            get
            {
                return "ScrewCap_RobotArmCannotMove";
            }
        }

        public static string ParkDeCapper_SliderNotAttached
        {
            get
            {
                return "ParkDeCapper_SliderNotAttached";
            }
        }

        public static string DeCapperDispose_RobotArmCannotMove
        {
            get
            {
                return "DeCapperDispose_RobotArmCannotMove";
            }
        }

        public static string ParkDeCapper_RobotArmCannotMove
        {
            get
            {
                return "ParkDeCapper_RobotArmCannotMove";
            }
        }

        public static string Activity_MoveRequest_MovementNotPossible
        {
            get
            {
                return "Activity_MoveRequest_MovementNotPossible";
            }
        }

        public static string PalDrive_AttachmentStatePreventsMove
        {
            get
            {
                return "PalDrive_AttachmentStatePreventsMove";
            }
        }

        public static string UnscrewCap_ObjectIncompatible
        {
            get
            {
                return "UnscrewCap_ObjectIncompatible";
            }
        }

        /// <summary>
        /// Spelled UnScrewCap_ with a capital S, as is UnScrewCap_ObjectContacted, while the other
        /// unscrew keys use UnscrewCap_. An ordinal StartsWith("UnscrewCap_") therefore misses
        /// these two unless a case-insensitive comparison is passed.
        /// </summary>
        public static string UnScrewCap_NoObjectTransported
        {
            get
            {
                return "UnScrewCap_NoObjectTransported";
            }
        }

        public static string ScrewCap_ObjectIncompatible
        {
            get
            {
                return "ScrewCap_ObjectIncompatible";
            }
        }

        public static string Activity_CannotAttachDecappedObject
        {
            get
            {
                return "Activity_CannotAttachDecappedObject";
            }
        }

        public static string CalibrateDeCapper_ObjectInDeCapper
        {
            get
            {
                return "CalibrateDeCapper_ObjectInDeCapper";
            }
        }

        public static string ActivityMessage_CalibrateDeCapper
        {
            get
            {
                return "ActivityMessage_CalibrateDeCapper";
            }
        }

        public static string ActivityNotAvailable
        {
            get
            {
                return "ActivityNotAvailable";
            }
        }

        public static string CapObject_DirectDisposalNotSupported
        {
            get
            {
                return "CapObject_DirectDisposalNotSupported";
            }
        }

        public static string DeCapper_CouldNotAttachDeCapper
        {
            get
            {
                return "DeCapper_CouldNotAttachDeCapper";
            }
        }

        public static string DeCapper_NotCalibrated
        {
            get
            {
                return "DeCapper_NotCalibrated";
            }
        }

        public static string DeCapper_NoObjectInBracket
        {
            get
            {
                return "DeCapper_NoObjectInBracket";
            }
        }

        public static string DeCapper_SliderNotHomed
        {
            get
            {
                return "DeCapper_SliderNotHomed";
            }
        }

        public static string ScrewCap_HeightCheckFailed
        {
            get
            {
                return "ScrewCap_HeightCheckFailed";
            }
        }

        public static string DeCapper_BracketMovementTimeout
        {
            get
            {
                return "DeCapper_BracketMovementTimeout";
            }
        }

        public static string ActivityMessage_DeCapperDispose
        {
            get
            {
                return "ActivityMessage_DeCapperDispose";
            }
        }

        public static string ActivityMessage_ParkDeCapper
        {
            get
            {
                return "ActivityMessage_ParkDeCapper";
            }
        }

        public static string UnscrewCap_CouldNotRetightenCap
        {
            get
            {
                return "UnscrewCap_CouldNotRetightenCap";
            }
        }

        public static string ActivityMessage_DeCapperAlreadyParked
        {
            get
            {
                return "ActivityMessage_DeCapperAlreadyParked";
            }
        }

        public static string ActivityMessage_DeCapperNothingToDispose
        {
            get
            {
                return "ActivityMessage_DeCapperNothingToDispose";
            }
        }

        public static string DeCapper_SliderAttached
        {
            get
            {
                return "DeCapper_SliderAttached";
            }
        }

        public static string DeCapper_NotTaught
        {
            get
            {
                return "DeCapper_NotTaught";
            }
        }

        public static string LeaveTeachPosition_UnexpectedImpact
        {
            get
            {
                return "LeaveTeachPosition_UnexpectedImpact";
            }
        }

        public static string UnScrewCap_ObjectContacted
        {
            get
            {
                return "UnScrewCap_ObjectContacted";
            }
        }

        public static string DeCapper_BracketNotEmpty
        {
            get
            {
                return "DeCapper_BracketNotEmpty";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_659

        public static string Aspirate_InvalidTarget
        {
            get
            {
                return "Aspirate_InvalidTarget";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_842 (1101)

        public static string ApproachObject_ObjectIsAlreadyAttached
        {
            get
            {
                return "ApproachObject_ObjectIsAlreadyAttached";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_843 (1102)

        public static string ApproachObject_CannotOpenCoverPlate
        {
            get
            {
                return "ApproachObject_CannotOpenCoverPlate";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_754 / 762 (1104 / 1172)

        public static string DetectObject_ObjectIsNotDetectable
        {
            get
            {
                return "DetectObject_ObjectIsNotDetectable";
            }
        }

        public static string DetectObjectContainer_IncompatibleTarget
        {
            get
            {
                return "DetectObjectContainer_IncompatibleTarget";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_844 (1108)

        public static string SetVolatilePosition_IncompatiblePosition
        {
            get
            {
                return "SetVolatilePosition_IncompatiblePosition";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_845 / EPLUS_846 / EPLUS_213 / EPLUS_1175 (1109 / 1112 / 1130 / 1253)

        public static string SetVolatilePosition_TargetAndPositionNotSameObject
        {
            get
            {
                return "SetVolatilePosition_TargetAndPositionNotSameObject";
            }
        }

        public static string TransportVial_PipettingToolRestriction
        {
            get
            {
                return "TransportVial_PipettingToolRestriction";
            }
        }

        /// <summary>
        /// Activity_CollisionOccurred2LinearDrives and Activity_CollisionOccurredLinearDrives
        /// differ by the inserted digit 2, so they are separate keys and neither is a prefix of the
        /// other.
        /// </summary>
        public static string Activity_CollisionOccurred2LinearDrives
        {
            get
            {
                return "Activity_CollisionOccurred2LinearDrives";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1076
        public static string UnscrewCap_ObjectDoesNotHaveCap
        {
            get
            {
                return "UnscrewCap_ObjectDoesNotHaveCap";
            }
        }

        public static string UnscrewCap_DeCapperAlreadyHasCap
        {
            get
            {
                return "UnscrewCap_DeCapperAlreadyHasCap";
            }
        }

        public static string ScrewCap_DeCapperDoesNotHaveCap
        {
            get
            {
                return "ScrewCap_DeCapperDoesNotHaveCap";
            }
        }

        public static string ScrewCap_ObjectAlreadyHasCap
        {
            get
            {
                return "ScrewCap_ObjectAlreadyHasCap";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1048

        public static string AspirateTip_NoTip
        {
            get
            {
                return "AspirateTip_NoTip";
            }
        }
        public static string DisposeTip_Failed
        {
            get
            {
                return "DisposeTip_Failed";
            }
        }

        public static string DisposeTip_TipLost
        {
            get
            {
                return "DisposeTip_TipLost";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1080
        public static string UnscrewCap_CapSlippedOut
        {
            get
            {
                return "UnscrewCap_CapSlippedOut";
            }
        }
        public static string UnscrewCap_CouldNotRetightenSlippedCap
        {
            get
            {
                return "UnscrewCap_CouldNotRetightenSlippedCap";
            }
        }
        public static string UnscrewCap_CouldNotRetightenPartiallyUnscrewedCap
        {
            get
            {
                return "UnscrewCap_CouldNotRetightenPartiallyUnscrewedCap";
            }
        }
        #endregion

        #region STEP_CPCS_CIST EPLUS-1079
        public static string ParameterCombinationInvalid
        {
            get
            {
                return "ParameterCombinationInvalid";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1024
        public static string DeCapperDispose_NoWasteTypeConfigured
        {
            get
            {
                return "DeCapperDispose_NoWasteTypeConfigured";
            }
        }

        public static string SetVolatilePosition_TypeMustBeCurrent
        {
            get
            {
                return "SetVolatilePosition_TypeMustBeCurrent";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1107 / 1111 / 1113 / 1126

        public static string GLSIsLinerCapped_TargetMustBeALiner
        {
            get
            {
                return "GLSIsLinerCapped_TargetMustBeALiner";
            }
        }

        public static string GLSSetLinerState_TargetMustBeALiner
        {
            get
            {
                return "GLSSetLinerState_TargetMustBeALiner";
            }
        }

        public static string GLSCapLiner_CDCSDoesNotHaveCaps
        {
            get
            {
                return "GLSCapLiner_CDCSDoesNotHaveCaps";
            }
        }

        public static string GLSCapLiner_ObjectAlreadyHasCaps
        {
            get
            {
                return "GLSCapLiner_ObjectAlreadyHasCaps";
            }
        }

        public static string GLSCapLiner_ObjectIncompatible
        {
            get
            {
                return "GLSCapLiner_ObjectIncompatible";
            }
        }

        public static string GLSDecapLiner_CDCSAlreadyHasCaps
        {
            get
            {
                return "GLSDecapLiner_CDCSAlreadyHasCaps";
            }
        }
        public static string GLSDecapLiner_ObjectDoesNotHaveCaps
        {
            get
            {
                return "GLSDecapLiner_ObjectDoesNotHaveCaps";
            }
        }

        public static string GLSDecapLiner_ObjectIncompatible
        {
            get
            {
                return "GLSDecapLiner_ObjectIncompatible";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1120

        public static string PickTool_SlotEmpty
        {
            get
            {
                return "PickTool_SlotEmpty";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_796 (1190)
        public static string SetParameter_OnlyOneValueAllowed
        {
            get
            {
                return "SetParameter_OnlyOneValueAllowed";
            }
        }

        public static string SetParameter_ParameterDoesNotExist
        {
            get
            {
                return "SetParameter_ParameterDoesNotExist";
            }
        }

        public static string SetParameter_SetNotAllowed
        {
            get
            {
                return "SetParameter_SetNotAllowed";
            }
        }

        public static string SetParameter_ValueOutOfBounds
        {
            get
            {
                return "SetParameter_ValueOutOfBounds";
            }
        }

        public static string SetParameter_WrongValueType
        {
            get
            {
                return "SetParameter_WrongValueType";
            }
        }

        public static string SetParameter_NameMustNotBeEmpty
        {
            get
            {
                return "SetParameter_NameMustNotBeEmpty";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_1066
        public static string ChangeRobotType_AmbiguousPartOfRobotArm
        {
            get
            {
                return "ChangeRobotType_AmbiguousPartOfRobotArm";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_719
        public static string CheckObstaclePositionUtility_UnexpectedObstaclePosition
        {
            get
            {
                return "CheckObstaclePositionUtility_UnexpectedObstaclePosition";
            }
        }

        /// <summary>
        /// Its value is CheckObstaclePositionUtility_ObstacleOutsideAxisLimit followed by 2.
        /// StartsWith on the key without the 2 matches both.
        /// </summary>
        public static string CheckObstaclePositionUtility_ObstacleOutsideAxisLimit2
        {
            get
            {
                return "CheckObstaclePositionUtility_ObstacleOutsideAxisLimit2";
            }
        }

        public static string CheckObstaclePositionUtility_ApproachingObstacle
        {
            get
            {
                return "CheckObstaclePositionUtility_ApproachingObstacle";
            }
        }

        public static string CheckObstaclePositionUtility_ObstacleAvoidanceDisabled
        {
            get
            {
                return "CheckObstaclePositionUtility_ObstacleAvoidanceDisabled";
            }
        }

        public static string CheckObstaclePositionUtility_ObstacleOutsideAxisLimit
        {
            get
            {
                return "CheckObstaclePositionUtility_ObstacleOutsideAxisLimit";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_876
        public static string EmptySyringe_SyringeCannotBeEmptied
        {
            get
            {
                return "EmptySyringe_SyringeCannotBeEmptied";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1157
        public static string Activity_PathNotFound_Head
        {
            get
            {
                return "Activity_PathNotFound_Head";
            }
        }

        public static string Activity_PathNotFound_Tool
        {
            get
            {
                return "Activity_PathNotFound_Tool";
            }
        }

        public static string Activity_DestinationPositionNotAccessible_Head
        {
            get
            {
                return "Activity_DestinationPositionNotAccessible_Head";
            }
        }

        public static string Activity_DestinationPositionNotAccessible_Tool
        {
            get
            {
                return "Activity_DestinationPositionNotAccessible_Tool";
            }
        }

        public static string Activity_StartPositionNotAccessible_Head
        {
            get
            {
                return "Activity_StartPositionNotAccessible_Head";
            }
        }

        public static string Activity_StartPositionNotAccessible_Tool
        {
            get
            {
                return "Activity_StartPositionNotAccessible_Tool";
            }
        }

        public static string Activity_ParallelXYPathNotCollisionFree_Head
        {
            get
            {
                return "Activity_ParallelXYPathNotCollisionFree_Head";
            }
        }

        public static string Activity_ParallelXYPathNotCollisionFree_Tool
        {
            get
            {
                return "Activity_ParallelXYPathNotCollisionFree_Tool";
            }
        }
        #endregion

        #region Hermes

        public static string ActivityMessage_HomeCentrifuges
        {
            get
            {
                return "ActivityMessage_HomeCentrifuges";
            }
        }

        public static string OperateCentrifugeCover_CantOpenCoverWhileRunning
        {
            get
            {
                return "OperateCentrifugeCover_CantOpenCoverWhileRunning";
            }
        }

        public static string RetractNeedleGuide_RefusedOrFailed
        {
            get
            {
                return "RetractNeedleGuide_RefusedOrFailed";
            }
        }

        public static string GetObjectPosition_TargetMustBeAnObjectContainer
        {
            get
            {
                return "GetObjectPosition_TargetMustBeAnObjectContainer";
            }
        }

        public static string GetObjectPosition_TargetDoesNotSupportIndex
        {
            get
            {
                return "GetObjectPosition_TargetDoesNotSupportIndex";
            }
        }

        public static string HardwareCheck_PalCentrifuge_CloseCoverTimeout
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_CloseCoverTimeout";
            }
        }

        public static string HardwareCheck_PalCentrifuge_CoverLockDefect
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_CoverLockDefect";
            }
        }

        public static string HardwareCheck_PalCentrifuge_EmergencyShutdown
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_EmergencyShutdown";
            }
        }

        public static string LcToolLoopCapacityExceeded
        {
            get
            {
                return "LcToolLoopCapacityExceeded";
            }
        }

        public static string ActivityExecution_AdapterStationNotEmpty
        {
            get
            {
                return "ActivityExecution_AdapterStationNotEmpty";
            }
        }

        public static string ActivityExecution_MissingAdapter
        {
            get
            {
                return "ActivityExecution_MissingAdapter";
            }
        }

        public static string ActivityExecution_NdlGuideNoAdapter
        {
            get
            {
                return "ActivityExecution_NdlGuideNoAdapter";
            }
        }

        public static string ActivityExecution_WrongImpactZPosition
        {
            get
            {
                return "ActivityExecution_WrongImpactZPosition";
            }
        }

        public static string ActivityExecution_WrongNeedleGuideType
        {
            get
            {
                return "ActivityExecution_WrongNeedleGuideType";
            }
        }

        public static string SwitchCentrifugePosition_CantSwitchPositionWhileRunning
        {
            get
            {
                return "SwitchCentrifugePosition_CantSwitchPositionWhileRunning";
            }
        }

        public static string ActivityMessage_InitMagnetAdapterStation
        {
            get
            {
                return "ActivityMessage_InitMagnetAdapterStation";
            }
        }

        public static string InitMagnAdapterStationError
        {
            get
            {
                return "InitMagnAdapterStationError";
            }
        }

        public static string InitMagnAdapterStationOmitted
        {
            get
            {
                return "InitMagnAdapterStationOmitted";
            }
        }

        public static string HardwareCheck_PalToolControl_ToolEepromWriteOperationFailed
        {
            get
            {
                return "HardwareCheck_PalToolControl_ToolEepromWriteOperationFailed";
            }
        }

        public static string GetAxisPosition_AxisNotAvailable
        {
            get
            {
                return "GetAxisPosition_AxisNotAvailable";
            }
        }

        public static string HardwareCheck_PalCentrifuge_OpenCoverTimeout
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_OpenCoverTimeout";
            }
        }

        public static string Centrifuge_EmergencyShutdown
        {
            get
            {
                return "Centrifuge_EmergencyShutdown";
            }
        }

        public static string DisableCentrifugeRotorUtility_CantDisableRotorWhileRunning
        {
            get
            {
                return "DisableCentrifugeRotorUtility_CantDisableRotorWhileRunning";
            }
        }

        /// <summary>
        /// Centrifuge_NoEmergencyShutdown contains the text of Centrifuge_EmergencyShutdown except
        /// for the word No. Contains("EmergencyShutdown") returns true for both and for
        /// HardwareCheck_PalCentrifuge_EmergencyShutdown.
        /// </summary>
        public static string Centrifuge_NoEmergencyShutdown
        {
            get
            {
                return "Centrifuge_NoEmergencyShutdown";
            }
        }

        public static string Centrifuge_CantHomeWhileRunning
        {
            get
            {
                return "Centrifuge_CantHomeWhileRunning";
            }
        }

        public static string StartStopBubbleDetector_BubbleDetectorIsDisabled
        {
            get
            {
                return "StartStopBubbleDetector_BubbleDetectorIsDisabled";
            }
        }

        public static string Centrifuge_RotatingImbalanceDetected
        {
            get
            {
                return "Centrifuge_RotatingImbalanceDetected";
            }
        }

        public static string SetPump_FlowFactorModeNotSupported
        {
            get
            {
                return "SetPump_FlowFactorModeNotSupported";
            }
        }

        public static string SetPump_FlowRateAndFlowFactorBothSet
        {
            get
            {
                return "SetPump_FlowRateAndFlowFactorBothSet";
            }
        }

        public static string SetPump_FlowRateModeNotSupported
        {
            get
            {
                return "SetPump_FlowRateModeNotSupported";
            }
        }

        public static string CalibratableTemperatureControl_UncalibTempExceedsTempLimit
        {
            get
            {
                return "CalibratableTemperatureControl_UncalibTempExceedsTempLimit";
            }
        }

        public static string Rotator_CantApproachWhileRunning
        {
            get
            {
                return "Rotator_CantApproachWhileRunning";
            }
        }

        public static string MoveTorqueMode_PosAndNegDirMoveCurrentNotSet
        {
            get
            {
                return "MoveTorqueMode_PosAndNegDirMoveCurrentNotSet";
            }
        }

        public static string PlungerCheckNotCalibrated
        {
            get
            {
                return "PlungerCheckNotCalibrated";
            }
        }

        public static string SmartObject_WriteNotPossible
        {
            get
            {
                return "SmartObject_WriteNotPossible";
            }
        }
        #endregion
        #region STEP_CPCS EPLUS-1159
        public static string MessageRenameModuleFailed
        {
            get
            {
                return "MessageRenameModuleFailed";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS-1014
        public static string ActivityExecution_General_IntrinsicAbort
        {
            get
            {
                return "ActivityExecution_General_IntrinsicAbort";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_961
        public static string HardwareCheck_PalGstCooledAgi_DriveBeltError
        {
            get
            {
                return "HardwareCheck_PalGstCooledAgi_DriveBeltError";
            }
        }

        public static string HardwareCheck_PalGstCooledAgi_HalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_PalGstCooledAgi_HalfbridgeDefect";
            }
        }

        public static string HardwareCheck_PalGstCooledAgi_HeaterCartdridgeDefect
        {
            get
            {
                return "HardwareCheck_PalGstCooledAgi_HeaterCartdridgeDefect";
            }
        }

        public static string HardwareCheck_PalGstCooledAgi_StepperIcTempLimit
        {
            get
            {
                return "HardwareCheck_PalGstCooledAgi_StepperIcTempLimit";
            }
        }

        public static string HardwareCheck_PalGstCooledAgi_TempSensDefect
        {
            get
            {
                return "HardwareCheck_PalGstCooledAgi_TempSensDefect";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1099
        public static string UseLLD_LowLiquidLevel
        {
            get
            {
                return "UseLLD_LowLiquidLevel";
            }
        }

        public static string UseLLD_LiquidContainerDoesNotTrackActualLiquidVolume
        {
            get
            {
                return "UseLLD_LiquidContainerDoesNotTrackActualLiquidVolume";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS-1062
        public static string HardwareCheck_EepromWriteOperationFailed
        {
            get
            {
                return "HardwareCheck_EepromWriteOperationFailed";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS 1211
        public static string HardwareCheck_SafeTorqueOff
        {
            get
            {
                return "HardwareCheck_SafeTorqueOff";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_1170

        public static string Activity_InvalidVisitedObject
        {
            get
            {
                return "Activity_InvalidVisitedObject";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_258

        public static string GenericGripperMoveAdapterAbsolute_AbsDistanceOutOfRange
        {
            get
            {
                return "GenericGripperMoveAdapterAbsolute_AbsDistanceOutOfRange";
            }
        }

        public static string GenericGripperMoveAdapterRelative_RelDistanceOutOfRange
        {
            get
            {
                return "GenericGripperMoveAdapterRelative_RelDistanceOutOfRange";
            }
        }

        public static string Activity_ObjectMustBeOfType
        {
            get
            {
                return "Activity_ObjectMustBeOfType";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS_1198
        public static string Activity_AttachmentModeNotSupported
        {
            get
            {
                return "Activity_AttachmentModeNotSupported";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_1210

        public static string Configuration_ToolGenericGripper_AdapterTypeNotSet
        {
            get
            {
                return "Configuration_ToolGenericGripper_AdapterTypeNotSet";
            }
        }

        public static string ToolGenericGripper_ForceOutOfRange
        {
            get
            {
                return "ToolGenericGripper_ForceOutOfRange";
            }
        }

        public static string ToolGenericGripper_AdapterDistanceOutOfRange
        {
            get
            {
                return "ToolGenericGripper_AdapterDistanceOutOfRange";
            }
        }

        public static string ToolGenericGripper_CantRotate
        {
            get
            {
                return "ToolGenericGripper_CantRotate";
            }
        }

        public static string ToolGenericGripper_RotationOutOfRange
        {
            get
            {
                return "ToolGenericGripper_RotationOutOfRange";
            }
        }

        public static string GenericGripperRotateAbsoluteOrRelative_GripperCantRotate
        {
            get
            {
                return "GenericGripperRotateAbsoluteOrRelative_GripperCantRotate";
            }
        }

        public static string GenericGripperRotateAbsoluteOrRelative_GripperCantRotateOnCurrentRobotArm
        {
            get
            {
                return "GenericGripperRotateAbsoluteOrRelative_GripperCantRotateOnCurrentRobotArm";
            }
        }

        public static string ToolGenericGripper_MoveAdapterAbsoluteFailed
        {
            get
            {
                return "ToolGenericGripper_MoveAdapterAbsoluteFailed";
            }
        }
        #endregion

        #region EPLUS_1067
        public static string MessageToolTipTypeNotSet
        {
            get
            {
                return "MessageToolTipTypeNotSet";
            }
        }

        public static string MessageToolTipTypeNotSet_GenericGripper
        {
            get
            {
                return "MessageToolTipTypeNotSet_GenericGripper";
            }
        }
        #endregion

        #region EPLUS_1058
        public static string Centrifuge_DriveHadErrorDuringCentrifugation
        {
            get
            {
                return "Centrifuge_DriveHadErrorDuringCentrifugation";
            }
        }

        public static string HardwareCheck_PalCentrifuge_FanNotRotating
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_FanNotRotating";
            }
        }

        public static string HardwareCheck_PalCentrifuge_IRTempSensorNotInstalledOrDefect
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_IRTempSensorNotInstalledOrDefect";
            }
        }

        public static string HardwareCheck_PalCentrifuge_RotorBridgeVoltageOutOfRange
        {
            get
            {
                return "HardwareCheck_PalCentrifuge_RotorBridgeVoltageOutOfRange";
            }
        }
        #endregion

        #region EPLUS_1204
        public static string MessageNoIOInterface
        {
            get
            {
                return "MessageNoIOInterface";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_262

        public static string SmartInterface_HwVersionNotSupported
        {
            get
            {
                return "SmartInterface_HwVersionNotSupported";
            }
        }

        public static string SmartInterface_NoMemoryMapLoaded
        {
            get
            {
                return "SmartInterface_NoMemoryMapLoaded";
            }
        }

        public static string SmartInterface_FieldNotFound
        {
            get
            {
                return "SmartInterface_FieldNotFound";
            }
        }

        public static string SmartInterface_NotReady
        {
            get
            {
                return "SmartInterface_NotReady";
            }
        }

        public static string SmartInterface_OperationTimeout
        {
            get
            {
                return "SmartInterface_OperationTimeout";
            }
        }

        public static string SmartInterface_OperationFailed
        {
            get
            {
                return "SmartInterface_OperationFailed";
            }
        }

        public static string SyringePresentButSmartInterfaceNotDetected
        {
            get
            {
                return "SyringePresentButSmartInterfaceNotDetected";
            }
        }

        public static string SmartObject_PlungerNotPresent
        {
            get
            {
                return "SmartObject_PlungerNotPresent";
            }
        }

        public static string SetCentrifuge_SpeedAndGForceBothSet
        {
            get
            {
                return "SetCentrifuge_SpeedAndGForceBothSet";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_1147

        public static string SmartObject_MaxStrokesExceeded
        {
            get
            {
                return "SmartObject_MaxStrokesExceeded";
            }
        }


        #endregion

        #region STEP_CPCS_CIPT EPLUS_1150

        public static string SmartObject_LifeSpanExpired
        {
            get
            {
                return "SmartObject_LifeSpanExpired";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_1170

        public static string Activity_CollisionMessageRtc
        {
            get
            {
                return "Activity_CollisionMessageRtc";
            }
        }

        public static string Activity_CollisionMessageXsi
        {
            get
            {
                return "Activity_CollisionMessageXsi";
            }
        }

        public static string Activity_CollisionOccurredLinearDrivesRtc
        {
            get
            {
                return "Activity_CollisionOccurredLinearDrivesRtc";
            }
        }

        public static string Activity_CollisionOccurredLinearDrivesXsi
        {
            get
            {
                return "Activity_CollisionOccurredLinearDrivesXsi";
            }
        }

        public static string Activity_CollisionOccurredPlungerPosition
        {
            get
            {
                return "Activity_CollisionOccurredPlungerPosition";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS_202

        public static string SmartInterface_FieldIsBlank
        {
            get
            {
                return "SmartInterface_FieldIsBlank";
            }
        }

        public static string ToolGenericGripper_ErrorOccurredWhileGripping
        {
            get
            {
                return "ToolGenericGripper_ErrorOccurredWhileGripping";
            }
        }


        public static string General_SmartObjectStatusDefect
        {
            get
            {
                return "General_SmartObjectStatusDefect";
            }
        }


        public static string ActivityMessage_LeakageTestSuccessful
        {
            get
            {
                return "ActivityMessage_LeakageTestSuccessful";
            }
        }

        /// <summary>
        /// Ends in lowercase failed, and ResetModules_succeeded in lowercase succeeded. Ordinal
        /// comparison, which string.Equals uses by default, treats "ResetModules_Failed" as a
        /// different string.
        /// </summary>
        public static string ResetModules_failed
        {
            get
            {
                return "ResetModules_failed";
            }
        }

        public static string ResetModules_succeeded
        {
            get
            {
                return "ResetModules_succeeded";
            }
        }

		#endregion

		#region STEP_CPCS_CIPT EPLUS-190

		public static string General_SmartObjectStatusSuspect
		{
			get
			{
				return "General_SmartObjectStatusSuspect";
			}
		}

        #endregion

        #region STEP_CPCS_CIPT EPLUS-700

        public static string ActivityMessage_SelectTool
        {
            get
            {
                return "ActivityMessage_SelectTool";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1228
        /// <summary>
        /// SelectTool is the trailing part of ActivityMessage_SelectTool. EndsWith on this value
        /// matches both, while an exact comparison separates them.
        /// </summary>
        public static string SelectTool
        {
            get
            {
                return "SelectTool";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1200

        public static string ChangePlunger_Failed
        {
            get
            {
                return "ChangePlunger_Failed";
            }
        }

		#endregion

		#region Charlie EPLUS-1175
		public static string HardwareCheck_PalToolControl_IoExpanderCommError
		{
			get
			{
				return "HardwareCheck_PalToolControl_IoExpanderCommError";
			}
		}
        #endregion
        #region STEP_CPCS_CIPT EPLUS-1229
        
        public static string ParkTool_CannotUnmountToolWithMountedTeachingAdapter
        {
            get
            {
                return "ParkTool_CannotUnmountToolWithMountedTeachingAdapter";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1264
        /// <summary>
        /// ChangeTool is a leading substring of ChangeTool_ToolNotFound and ChangeTool_Failed, so
        /// StartsWith("ChangeTool") returns three keys.
        /// </summary>
        public static string ChangeTool
        {
            get
            {
                return "ChangeTool";
            }
        }

        /// <summary>
        /// Disable is a prefix of DisableFailed and of
        /// DisableCentrifugeRotorUtility_CantDisableRotorWhileRunning; Enable relates the same way
        /// to EnableFailed, EnableParkstationError and the other Enable keys.
        /// </summary>
        public static string Disable
        {
            get
            {
                return "Disable";
            }
        }

        public static string DisposeTip
        {
            get
            {
                return "DisposeTip";
            }
        }

        public static string Enable
        {
            get
            {
                return "Enable";
            }
        }

        /// <summary>
        /// Heat is a leading substring of HeatAgitator, HeatSyringe, HeatTrap, HeatStirrer and
        /// HeatConditioningStation, so an exact comparison is needed to select this key alone.
        /// </summary>
        public static string Heat
        {
            get
            {
                return "Heat";
            }
        }

        /// <summary>
        /// MoveTo is a prefix of MoveToHome, MoveToSample, MoveToObject_ObjectNotFound and many
        /// other MoveTo keys. A StartsWith test on "MoveTo" matches every one of them.
        /// </summary>
        public static string MoveTo
        {
            get
            {
                return "MoveTo";
            }
        }

        public static string MoveToSampleIndex
        {
            get
            {
                return "MoveToSampleIndex";
            }
        }

        public static string MoveToVialIndex
        {
            get
            {
                return "MoveToVialIndex";
            }
        }

        public static string PickUpTip
        {
            get
            {
                return "PickUpTip";
            }
        }

        public static string PickUpTipIndex
        {
            get
            {
                return "PickUpTipIndex";
            }
        }

        public static string ReturnTip
        {
            get
            {
                return "ReturnTip";
            }
        }

        public static string TurnOff
        {
            get
            {
                return "TurnOff";
            }
        }

        public static string TurnOn
        {
            get
            {
                return "TurnOn";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS-1053
        public static string SetRotator
        {
            get
            {
                return "SetRotator";
            }
        }

        public static string SetRotatorSpeed
        {
            get
            {
                return "SetRotatorSpeed";
            }
        }
        #endregion

        #region EPLUS-1265

        public static string ToolCheck_ToolNotApproved
        {
            get
            {
                return "ToolCheck_ToolNotApproved";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS-923
        public static string DetectLL_WrongTool
        {
            get
            {
                return "DetectLL_WrongTool";
            }
        }
        #endregion

        #region STEP_CPCS_ECMO EPLUS-922
        public static string DetectLL_SearchDistance_TooBig
        {
            get
            {
                return "DetectLL_SearchDistance_TooBig";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-328

        public static string RobotArmIncompatibleWithSeries2
        {
            get
            {
                return "RobotArmIncompatibleWithSeries2";
            }
        }

        public static string ToolControlIncompatibleWithSeries2
        {
            get
            {
                return "ToolControlIncompatibleWithSeries2";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1104

        public static string ToolGenericGripper_CannotEnableMagnetWithAttachedObject
        {
            get
            {
                return "ToolGenericGripper_CannotEnableMagnetWithAttachedObject";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1279

        public static string TeachingAdapterIsMounted
        {
            get
            {
                return "TeachingAdapterIsMounted";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1213

        public static string ToolGenericGripper_NoMagnet
        {
            get
            {
                return "ToolGenericGripper_NoMagnet";
            }
        }
        #endregion


        #region STEP_CPCS_CIPT EPLUS-1238

        public static string ToolGenericGripper_CouldNotCloseCompletely
        {
            get
            {
                return "ToolGenericGripper_CouldNotCloseCompletely";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1290

        public static string InjectSampleGc_PenetrationDepthTooSmall
        {
            get
            {
                return "InjectSampleGc_PenetrationDepthTooSmall";
            }
        }

        #endregion

        #region EPLUS-1154

        public static string MessageDowngradeToSeries1NoUsbDevice
        {
            get
            {
                return "MessageDowngradeToSeries1NoUsbDevice";
            }
        }

        public static string MessageDowngradeToSeries1Failed
        {
            get
            {
                return "MessageDowngradeToSeries1Failed";
            }
        }

        public static string MessageDowngradeToSeries1Reboot
        {
            get
            {
                return "MessageDowngradeToSeries1Reboot";
            }
        }

        public static string MessageSystemPreparingForDowngradeToSeries1
        {
            get
            {
                return "MessageSystemPreparingForDowngradeToSeries1";
            }
        }

        public static string MessageSystemReadyToDowngradeToSeries1
        {
            get
            {
                return "MessageSystemReadyToDowngradeToSeries1";
            }
        }

        /// <summary>
        /// Named String, so inside this class the simple name String resolves to this property
        /// rather than to System.String, even with using System in effect. Code added here must use
        /// the string keyword for the type.
        /// </summary>
        public static string String
        {
            get
            {
                return "String";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1295

        public static string Configuration_BRUNMRHeater_ItemTypeNotSet
        {
            get
            {
                return "Configuration_BRUNMRHeater_ItemTypeNotSet";
            }
        }

        #endregion

        #region Hermes PALSYS-5625

        public static string Teaching_LargeDifferenceToTeachingOfOtherRobotArm
        {
            get
            {
                return "Teaching_LargeDifferenceToTeachingOfOtherRobotArm";
            }
        }
        #endregion

        #region EPLUS-1151
        public static string LcInjectorTypeNotSet
        {
            get
            {
                return "LcInjectorTypeNotSet";
            }
        }
        #endregion

        #region EPLUS-1204
        public static string MessageEnableDrawerSensorsForThreePointTeaching
        {
            get
            {
                return "MessageEnableDrawerSensorsForThreePointTeaching";
            }
        }

        public static string MessageInitializationComplete
        {
            get
            {
                return "MessageInitializationComplete";
            }
        }
        #endregion

        #region EPLUS-1078
        public static string DetectLL_TipAlreadyUsed
        {
            get
            {
                return "DetectLL_TipAlreadyUsed";
            }
        }
        #endregion
        #region EPLUS-1245

        public static string SmartInterface_ReadingFailed
        {
            get
            {
                return "SmartInterface_ReadingFailed";
            }
        }

        #endregion

        #region STEP_CPCS_ECMO EPLUS-1266
        public static string ToolLcp_HasNoPumpConfigured
        {
            get
            {
                return "ToolLcp_HasNoPumpConfigured";
            }
        }
        #endregion

        #region EPLUS-1295

        public static string Reset3PointTeaching
        {
            get
            {
                return "Reset3PointTeaching";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1311
        public static string ActivityMessage_ValveClogged
        {
            get
            {
                return "ActivityMessage_ValveClogged";
            }
        }

        public static string ActivityMessage_ValveNotClogged
        {
            get
            {
                return "ActivityMessage_ValveNotClogged";
            }
        }
        #endregion

        #region PALSYS-5869

        public static string MessageConfigureAllParamsBeforeTeaching
        {
            get
            {
                return "MessageConfigureAllParamsBeforeTeaching";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1350

        public static string MessageCouplingCountLimitExceeded
        {
            get
            {
                return "MessageCouplingCountLimitExceeded";
            }
        }


        public static string MessageCouplingCountLimitWarning
        {
            get
            {
                return "MessageCouplingCountLimitWarning";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1341

        public static string Activity_PrematureImpactApproachingObject
        {
            get
            {
                return "Activity_PrematureImpactApproachingObject";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS_1355

        public static string Activity_SafeMoveFailure
        {
            get
            {
                return "Activity_SafeMoveFailure";
            }
        }

        public static string InjectSampleGc_PenetrationFailed
        {
            get
            {
                return "InjectSampleGc_PenetrationFailed";
            }
        }

        public static string Activity_SafeMoveCollisionOccurredLinearDrivesXsi
        {
            get
            {
                return "Activity_SafeMoveCollisionOccurredLinearDrivesXsi";
            }
        }

        #endregion

        #region EPLUS_1372

        public static string Configuration_GLSLinexInjector_SignalNotSet
        {
            get
            {
                return "Configuration_GLSLinexInjector_SignalNotSet";
            }
        }

        public static string Configuration_ToolLiquidGLSGrp_SignalNotSet
        {
            get
            {
                return "Configuration_ToolLiquidGLSGrp_SignalNotSet";
            }
        }

        #endregion
        #region Pal_LightCOntrol Plugin
        public static string PLL_ConnectPluginLightError
        {
            get
            {
                return "PLL_ConnectPluginLightError";
            }
        }

        public static string ActivityMessage_PLL_KNB_Info
        {
            get
            {
                return "ActivityMessage_PLL_KNB_Info";
            }
        }

        public static string Activity_PLL_NotActivated
        {
            get
            {
                return "Activity_PLL_NotActivated";
            }
        }

        public static string Activity_PLL_NoTargeMachineObject
        {
            get
            {
                return "Activity_PLL_NoTargeMachineObject";
            }
        }

        public static string PLL_Adapter_Address_already_used
        {
            get
            {
                return "PLL_Adapter_Address_already_used";
            }
        }

        public static string PLL_ConnectPluginLightErrorDeviceNotAvailableAndReady
        {
            get
            {
                return "PLL_ConnectPluginLightErrorDeviceNotAvailableAndReady";
            }
        }
        #endregion


        #region EPLUS_1176

        public static string PenetrateWithConstForce_ErrorOccurredWhilePenetrating
        {
            get
            {
                return "PenetrateWithConstForce_ErrorOccurredWhilePenetrating";
            }
        }

        public static string PenetrateWithConstForce_NoImpact
        {
            get
            {
                return "PenetrateWithConstForce_NoImpact";
            }
        }
        #endregion

        #region EPLUS_1272

        public static string ResetDrawersStateUtility_DrawerSensorsEnabled
        {
            get
            {
                return "ResetDrawersStateUtility_DrawerSensorsEnabled";
            }
        }
        public static string ResetDrawersStateUtility_DrawersAllClosed
        {
            get
            {
                return "ResetDrawersStateUtility_DrawersAllClosed";
            }
        }

        #endregion


        #region EPLUS-1328

        public static string PenetrateObject_SPMEArrowIncompatibleWithInjector
        {
            get
            {
                return "PenetrateObject_SPMEArrowIncompatibleWithInjector";
            }
        }

        #endregion

        #region STEP_CPCS_CIST EPLUS-1307
        public static string ObsoleteTeachPointsForOtherArmDeleted
        {
            get
            {
                return "ObsoleteTeachPointsForOtherArmDeleted";
            }
        }
        #endregion
        #region Hermes EPLUS-1020

        /// <summary>
        /// Spelled ActivitiyMessage_ in both the property name and the literal, so a
        /// StartsWith("ActivityMessage_") filter does not include this key.
        /// </summary>
        public static string ActivitiyMessage_NoTeachableModules
        {
            get
            {
                return "ActivitiyMessage_NoTeachableModules";
            }
        }
        #endregion

        #region Charlie EPLUS-1229

        /// <summary>
        /// Returns only its own name as key text; the getter builds no prefix itself and takes no
        /// head or log input.
        /// </summary>
        public static string RightHeadExecutionLogPrefix
        {
            get
            {
                return "RightHeadExecutionLogPrefix";
            }
        }

        #endregion

        #region STEP_CPCS_CIST EPLUS_1326

        public static string BatchProcessor_RefusingSampleProcessingFailed
        {
            get
            {
                return "BatchProcessor_RefusingSampleProcessingFailed";
            }
        }

        public static string BatchProcessor_TimingRunOnlyFirstSample
        {
            get
            {
                return "BatchProcessor_TimingRunOnlyFirstSample";
            }
        }

        #endregion

        #region STEP_CPCS_CIPT EPLUS-1050

        public static string GSTPositionmVAPHead_mVapNotDetected
        {
            get
            {
                return "GSTPositionmVAPHead_mVapNotDetected";
            }
        }
        #endregion

        #region STEP_CPCS_CIPT EPLUS-1310
        public static string General_SmartSyringe_NoNeedleDefined
        {
            get
            {
                return "General_SmartSyringe_NoNeedleDefined";
            }
        }
        #endregion

        #region STEP_CPCS_CIST EPLUS_1334

        public static string CalibrateAxes_NoPathForMeasuringCograil
        {
            get
            {
                return "CalibrateAxes_NoPathForMeasuringCograil";
            }
        }
        #endregion

        #region Charlie 
        public static string HardwareCheck_DriveBeltError
        {
            get
            {
                return "HardwareCheck_DriveBeltError";
            }
        }

        public static string HardwareCheck_DriveBeltWarning
        {
            get
            {
                return "HardwareCheck_DriveBeltWarning";
            }
        }

        public static string HardwareCheck_GSTmVAPII_DutyCycleModulatorCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_GSTmVAPII_DutyCycleModulatorCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_GSTmVAPII_DutyCycleModulatorDevicesTotalCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_GSTmVAPII_DutyCycleModulatorDevicesTotalCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_GSTmVAPII_DutyCycleModulatorImpedanceOutOfRange
        {
            get
            {
                return "HardwareCheck_GSTmVAPII_DutyCycleModulatorImpedanceOutOfRange";
            }
        }

        public static string HardwareCheck_HalfbridgeCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_HalfbridgeCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_HalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_HalfbridgeDefect";
            }
        }

        public static string HardwareCheck_HalfbridgeTotalI2tLimitExceeded
        {
            get
            {
                return "HardwareCheck_HalfbridgeTotalI2tLimitExceeded";
            }
        }

        public static string HardwareCheck_HeaterCartdridgeDefect
        {
            get
            {
                return "HardwareCheck_HeaterCartdridgeDefect";
            }
        }

        public static string HardwareCheck_ImpedanceHBOutOfRange
        {
            get
            {
                return "HardwareCheck_ImpedanceHBOutOfRange";
            }
        }

        public static string HardwareCheck_StepperError
        {
            get
            {
                return "HardwareCheck_StepperError";
            }
        }

        public static string HardwareCheck_TempSensDefect
        {
            get
            {
                return "HardwareCheck_TempSensDefect";
            }
        }


        #endregion
        #region Hermes PALSYS-5103

        public static string HardwareCheck_PalToolControl_InvalidToolEepromData
        {
            get
            {
                return "HardwareCheck_PalToolControl_InvalidToolEepromData";
            }
        }
        public static string HardwareCheck_PalToolControl_HalfbridgeCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_PalToolControl_HalfbridgeCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_PalToolControl_HalfbridgeTotalCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_PalToolControl_HalfbridgeTotalCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_PalToolControl_HalfbridgeTotalI2tLimitExceeded
        {
            get
            {
                return "HardwareCheck_PalToolControl_HalfbridgeTotalI2tLimitExceeded";
            }
        }

        public static string HardwareCheck_PalToolControl_SmartInterfaceError
        {
            get
            {
                return "HardwareCheck_PalToolControl_SmartInterfaceError";
            }
        }
        #endregion
        #region Charlie PALSYS-5657
        public static string MessageRenameSyringeTypeFailed
        {
            get
            {
                return "MessageRenameSyringeTypeFailed";
            }
        }

        #endregion

        public static string MessagePlungerInNeedleNotSupported
        {
            get
            {
                return "MessagePlungerInNeedleNotSupported";
            }
        }

        public static string MessagePlungerNotChanged
        {
            get
            {
                return "MessagePlungerNotChanged";
            }
        }

        public static string MessagePlungerNotCompatible
        {
            get
            {
                return "MessagePlungerNotCompatible";
            }
        }

        public static string MessageProductNumberInvalidFormat
        {
            get
            {
                return "MessageProductNumberInvalidFormat";
            }
        }

        #region STEP_CPCS_CIPT PALSYS-6202

        public static string PenetrateWithNeedleSealing_TargetNotNeedleSealable
        {
            get
            {
                return "PenetrateWithNeedleSealing_TargetNotNeedleSealable";
            }
        }
        #endregion

        #region PALSYS-5108
        public static string Homing_Failed_NeedleGuide
        {
            get
            {
                return "Homing_Failed_NeedleGuide";
            }
        }

        public static string Homing_Failed_Plunger
        {
            get
            {
                return "Homing_Failed_Plunger";
            }
        }

        /// <summary>
        /// One of the Homing_Failed_ axis keys; each has the text of Homing_Failed as a prefix, so
        /// an exact comparison is needed to tell the general key from the axis-specific ones.
        /// </summary>
        public static string Homing_Failed_XAxis
        {
            get
            {
                return "Homing_Failed_XAxis";
            }
        }

        public static string Homing_Failed_YAxis
        {
            get
            {
                return "Homing_Failed_YAxis";
            }
        }

        public static string Homing_Failed_ZAxis
        {
            get
            {
                return "Homing_Failed_ZAxis";
            }
        }

        #endregion

        #region Hermes_CPCS_CIPT PALSYS-5410

        public static string TrayCooler_YAxisNotLongEnough
        {
            get
            {
                return "TrayCooler_YAxisNotLongEnough";
            }
        }
        #endregion

        #region Hermes_CPCS_ECMO PALSYS-6132

        public static string ToolDRANONOGasbench_BothNeedlesMustBeConfigured
        {
            get
            {
                return "ToolDRANONOGasbench_BothNeedlesMustBeConfigured";
            }
        }

        public static string ToolDRANONOGasbench_LeftNeedleMustBeConfigured
        {
            get
            {
                return "ToolDRANONOGasbench_LeftNeedleMustBeConfigured";
            }
        }

        public static string ToolDRANONOGasbench_RightNeedleCannotBeConfigured
        {
            get
            {
                return "ToolDRANONOGasbench_RightNeedleCannotBeConfigured";
            }
        }
        #endregion

        #region CPCS_CIPT PALSYS-5858

        public static string MoveAttachedObjectOnto_InvalidTarget
        {
            get
            {
                return "MoveAttachedObjectOnto_InvalidTarget";
            }
        }

        public static string MoveAttachedObjectOnto_AttachedObjectInvalidOrMissing
        {
            get
            {
                return "MoveAttachedObjectOnto_AttachedObjectInvalidOrMissing";
            }
        }

        #endregion
        #region CPCS_CIPT PALSYS-6093;CPCS_ECMO PALSYS-5858;CPCS_POHE

        public static string LeaveObject_ObjectCannotBeLeft
        {
            get
            {
                return "LeaveObject_ObjectCannotBeLeft";
            }
        }

        #endregion



        #region CPCS_CIPT PALSYS-6262

        public static string PenetrateWithNeedleSealing_PenetrationDepthsInvalid
        {
            get
            {
                return "PenetrateWithNeedleSealing_PenetrationDepthsInvalid";
            }
        }
        #endregion

        #region PALSYS-6022
        public static string MessageInjectedSignalUsedByMultipleChromatographs
        {
            get
            {
                return "MessageInjectedSignalUsedByMultipleChromatographs";
            }
        }

        public static string MessageReadySignalUsedByMultipleChromatographs
        {
            get
            {
                return "MessageReadySignalUsedByMultipleChromatographs";
            }
        }
        #endregion

        #region EPLUS-1412
        public static string Depenetrate_DepthReductionMustNotExceedCurrentPenetrationDepth
        {
            get
            {
                return "Depenetrate_DepthReductionMustNotExceedCurrentPenetrationDepth";
            }
        }

        public static string Depenetrate_DepthReductionNotSupported
        {
            get
            {
                return "Depenetrate_DepthReductionNotSupported";
            }
        }
        #endregion

        #region PALSYS-6896
        public static string Scheduler_Pause_MovingToOriginalPosition
        {
            get
            {
                return "Scheduler_Pause_MovingToOriginalPosition";
            }
        }

        public static string Scheduler_Pause_MovingToPausePosition
        {
            get
            {
                return "Scheduler_Pause_MovingToPausePosition";
            }
        }

        public static string Scheduler_Pause_RobotActionSoonNeeded
        {
            get
            {
                return "Scheduler_Pause_RobotActionSoonNeeded";
            }
        }
        #endregion

        #region PALSYS-6540
        public static string ParkSlot_ReservedSlotOccupiedWithWrongTool
        {
            get
            {
                return "ParkSlot_ReservedSlotOccupiedWithWrongTool";
            }
        }

        public static string ParkSlot_MoreThanOneSlotReservedForTool
        {
            get
            {
                return "ParkSlot_MoreThanOneSlotReservedForTool";
            }
        }

        public static string ParkSlot_ToolHasReservationInOtherSlot
        {
            get
            {
                return "ParkSlot_ToolHasReservationInOtherSlot";
            }
        }

        public static string ParkTool_DifferentSlotIsReservedForMountedTool
        {
            get
            {
                return "ParkTool_DifferentSlotIsReservedForMountedTool";
            }
        }

        public static string ParkTool_SlotIsReservedForDifferentTool
        {
            get
            {
                return "ParkTool_SlotIsReservedForDifferentTool";
            }
        }

        public static string ParkTool_SlotIsNotEmpty
        {
            get
            {
                return "ParkTool_SlotIsNotEmpty";
            }
        }
        #endregion

        #region CPCS_ECMO PALSYS-5580
        public static string AgitatorCheck_TooFarMountedLeft
        {
            get
            {
                return "AgitatorCheck_TooFarMountedLeft";
            }
        }
        #endregion

		#region PALSYS-6371
		public static string StopConstForce_RobotArmNotInConstForceMode
		{
			get
			{
				return "StopConstForce_RobotArmNotInConstForceMode";
			}
		}
		#endregion

        #region PALSYS-5411 / CPCS_CIPT PPA-60
        public static string HardwareCheck_TrayCooler_ExternalPowerSupplyOverCurrent
        {
            get
            {
                return "HardwareCheck_TrayCooler_ExternalPowerSupplyOverCurrent";
            }
        }

        public static string HardwareCheck_TrayCooler_FanCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_TrayCooler_FanCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_TrayCooler_FanDefect
        {
            get
            {
                return "HardwareCheck_TrayCooler_FanDefect";
            }
        }

        public static string HardwareCheck_TrayCooler_FanRpmOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_FanRpmOutOfRange";
            }
        }

        public static string HardwareCheck_TrayCooler_HeaterEvaporatorCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_TrayCooler_HeaterEvaporatorCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_TrayCooler_HeaterEvaporatorDefect
        {
            get
            {
                return "HardwareCheck_TrayCooler_HeaterEvaporatorDefect";
            }
        }

        public static string HardwareCheck_TrayCooler_HeaterNotPresent
        {
            get
            {
                return "HardwareCheck_TrayCooler_HeaterNotPresent";
            }
        }

        public static string HardwareCheck_TrayCooler_I2t_ValueOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_I2t_ValueOutOfRange";
            }
        }

        public static string HardwareCheck_TrayCooler_ImpedanceHeaterEvaporatorOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_ImpedanceHeaterEvaporatorOutOfRange";
            }
        }

 
        public static string HardwareCheck_TrayCooler_PeltierHalfbridgeCurrentLimitExceeded
        {
            get
            {
                return "HardwareCheck_TrayCooler_PeltierHalfbridgeCurrentLimitExceeded";
            }
        }

        public static string HardwareCheck_TrayCooler_PeltierHalfbridgeDefect
        {
            get
            {
                return "HardwareCheck_TrayCooler_PeltierHalfbridgeDefect";
            }
        }

        /// <summary>
        /// The literal keeps the ToLow spelling of the property name. Changing only one of them
        /// makes the returned value and nameof of the property disagree.
        /// </summary>
        public static string HardwareCheck_TrayCooler_TemperatureSlopeToLow
        {
            get
            {
                return "HardwareCheck_TrayCooler_TemperatureSlopeToLow";
            }
        }

        public static string HardwareCheck_TrayCooler_TempSensDefect
        {
            get
            {
                return "HardwareCheck_TrayCooler_TempSensDefect";
            }
        }

        public static string HardwareCheck_TrayCooler_VoltageControlerOutputOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_VoltageControlerOutputOutOfRange";
            }
        }

        public static string HardwareCheck_TrayCooler_VoltageOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_VoltageOutOfRange";
            }
        }

        public static string HardwareCheck_TrayCooler_VoltageRatioOutOfRange
        {
            get
            {
                return "HardwareCheck_TrayCooler_VoltageRatioOutOfRange";
            }
        }

        #endregion
        #region CPCS_CIPT PALSYS-6814
        public static string ParkTool_SyringeNotEmpty
        {
            get
            {
                return "ParkTool_SyringeNotEmpty";
            }
        }

        #endregion
        #region CPCS_CIPT PALSYS-6760
        public static string MessageSignalUsedAsReadyAndAuxReady
        {
            get
            {
                return "MessageSignalUsedAsReadyAndAuxReady";
            }
        }
        #endregion

        #region CPCS_CIPT PALSYS-6861
        public static string GetSampleAndCleanInjector_WashParametersInconsistent
        {
            get
            {
                return "GetSampleAndCleanInjector_WashParametersInconsistent";
            }
        }
        #endregion
        #region CPCS_CIST PALSYS-6437
        public static string Activity_PreparingRobotArmForShutdown
        {
            get
            {
                return "Activity_PreparingRobotArmForShutdown";
            }
        }
        #endregion

        #region CPCS_CIPT PALSYS-7028
        public static string Tray_NotTaught
        {
            get
            {
                return "Tray_NotTaught";
            }
        }

        #endregion

        #region CPCS_CIPT PPA-68
        public static string DisposeTip_WrongRack
        {
            get
            {
                return "DisposeTip_WrongRack";
            }
        }
        
        #endregion

        #region CPCS_DCCS PALSYS-6654
        public static string TwoChannelVolPump_PistonHadErrorDuringPumping
        {
            get
            {
                return "TwoChannelVolPump_PistonHadErrorDuringPumping";
            }
        }
        #endregion

        #region CPCS_CNST PALSYS-4301
        public static string OpenFlipTube_PrematureImpact_UnlockPositionNotFound
        {
            get
            {
                return "OpenFlipTube_PrematureImpact_UnlockPositionNotFound";
            }
        }
        #endregion

        #region EPLUS PALSYS-7193
        public static string OpenCloseFlipTube_ImpactNotFound
        {
            get
            {
                return "OpenCloseFlipTube_ImpactNotFound";
            }
        }
        #endregion

        #region EPLUS PALSYS-7195
        public static string OpenCloseFlipTube_UnexpectedImpactFound
        {
            get
            {
                return "OpenCloseFlipTube_UnexpectedImpactFound";
            }
        }
        #endregion

        #region EPLUS PALSYS-7219
        public static string OpenCloseFlipTube_WrongTargetObject
        {
            get
            {
                return "OpenCloseFlipTube_WrongTargetObject";
            }
        }
        #endregion

        #region EPLUS PALSYS-7248
        public static string OpenCloseFlipTube_WrongTool
        {
            get
            {
                return "OpenCloseFlipTube_WrongTool";
            }
        }

        public static string ActivateToolTipType_WrongTool
        {
            get
            {
                return "ActivateToolTipType_WrongTool";
            }
        }

        public static string SetSuctionCup_WrongTool
        {
            get
            {
                return "SetSuctionCup_WrongTool";
            }
        }
        #endregion

        #region EPLUS PALSYS-7280
        public static string OpenCloseFlipTube_InContactWithWrongObject
        {
            get
            {
                return "OpenCloseFlipTube_InContactWithWrongObject";
            }
        }

        public static string OpenCloseFlipTube_InContactWithWrongToolTipType
        {
            get
            {
                return "OpenCloseFlipTube_InContactWithWrongToolTipType";
            }
        }

        public static string ActivateToolTipType_WrongToolTipType
        {
            get
            {
                return "ActivateToolTipType_WrongToolTipType";
            }
        }
        #endregion
        #region CPCS_BTSP PALSYS-7319
        public static string ActivityMessage_PumpStoppedNoIndex
        {
            get
            {
                return "ActivityMessage_PumpStoppedNoIndex";
            }
        }

        public static string TwoChannelVolPump_PistonReachedMaxPressureDuringPumping
        {
            get
            {
                return "TwoChannelVolPump_PistonReachedMaxPressureDuringPumping";
            }
        }
        #endregion

        #region PALSYS-6851
        public static string IdleDrift_StartPositionCouldNotBeReached
        {
            get
            {
                return "IdleDrift_StartPositionCouldNotBeReached";
            }
        }

        public static string IdleDrift_StoppedDueToError
        {
            get
            {
                return "IdleDrift_StoppedDueToError";
            }
        }

        public static string IdleDrift_NotStartedDueToCollision
        {
            get
            {
                return "IdleDrift_NotStartedDueToCollision";
            }
        }

        #endregion


        #region PALSYS-6816
        public static string ConfirmActivateServiceLock
        {
            get
            {
                return "ConfirmActivateServiceLock";
            }
        }

        public static string ConfirmReleaseServiceLock
        {
            get
            {
                return "ConfirmReleaseServiceLock";
            }
        }

        public static string ServiceLockActivated
        {
            get
            {
                return "ServiceLockActivated";
            }
        }

        public static string ServiceLockReleased
        {
            get
            {
                return "ServiceLockReleased";
            }
        }

        public static string ServiceLockNotAvailable
        {
            get
            {
                return "ServiceLockNotAvailable";
            }
        }
        #endregion
        #region CPCS_BTSP PALSYS-6474
        public static string TwoChannelVolPump_DefaultFlowRateOutOfRange
        {
            get
            {
                return "TwoChannelVolPump_DefaultFlowRateOutOfRange";
            }
        }
        #endregion
        #region CPCS_BTSP PALSYS-6473
        public static string TwoChannelVolPump_CannotHomeWhilePumping
        {
            get
            {
                return "TwoChannelVolPump_CannotHomeWhilePumping";
            }
        }

        #endregion
        #region CPCS_CIPT PALSYS-6723
        public static string LiquidManagementNotSupported
        {
            get
            {
                return "LiquidManagementNotSupported";
            }
        }

        public static string LiquidManagementVolumeTooBig
        {
            get
            {
                return "LiquidManagementVolumeTooBig";
            }
        }

        public static string LiquidManagementWithoutInteriorGeometryNotSupported
        {
            get
            {
                return "LiquidManagementWithoutInteriorGeometryNotSupported";
            }
        }
        #endregion


        #region PALSYS-6845
        public static string ResetTeachPointsForOtherArm
        {
            get
            {
                return "ResetTeachPointsForOtherArm";
            }
        }
        #endregion


        #region PALSYS-7071
        public static string ApproachObject_TransportAttachedObject_NoAttachmentOrNotCompatible
        {
            get
            {
                return "ApproachObject_TransportAttachedObject_NoAttachmentOrNotCompatible";
            }
        }

        public static string MoveAttachedObjectOnto_PrematureImpact
        {
            get
            {
                return "MoveAttachedObjectOnto_PrematureImpact";
            }
        }

        public static string RackCurrentIndexValueNotAllowed
        {
            get
            {
                return "RackCurrentIndexValueNotAllowed";
            }
        }
        #endregion

        #region CPCS_ECMO PALSYS-7106
        public static string PenetrateObject_RequestedDepthGreaterThanMaxToolPenetrationDepth
        {
            get
            {
                return "PenetrateObject_RequestedDepthGreaterThanMaxToolPenetrationDepth";
            }
        }

        public static string PenetrateObject_RequestedCorrectedDepthExceedsMaxToolPenetrationDepth
        {
            get
            {
                return "PenetrateObject_RequestedCorrectedDepthExceedsMaxToolPenetrationDepth";
            }
        }
        #endregion

        #region CPCS_CIPT PALSYS-7018
        public static string Timer_TimerHasNotBeenStarted
        {
            get
            {
                return "Timer_TimerHasNotBeenStarted";
            }
        }
        #endregion

        #region PALSYS-6816
        public static string ServiceLockActivationFailed
        {
            get
            {
                return "ServiceLockActivationFailed";
            }
        }

        public static string ServiceLockReleaseFailed
        {
            get
            {
                return "ServiceLockReleaseFailed";
            }
        }
        #endregion 

        #region CPCS_CIPT PALSYS7076
        /// <summary>
        /// Ends in ItemTypeNotSet, as do Configuration_BRUNMRHeater_ItemTypeNotSet and
        /// RackItemTypeNotSet, so EndsWith("ItemTypeNotSet") returns true for all three keys.
        /// </summary>
        public static string Configuration_ELVORIAHeaterWithSlot_ItemTypeNotSet
        {
            get
            {
                return "Configuration_ELVORIAHeaterWithSlot_ItemTypeNotSet";
            }
        }
        #endregion 



	}
}
