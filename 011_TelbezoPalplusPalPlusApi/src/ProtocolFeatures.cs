/*
 * Defines 64-bit flags, one bit per protocol feature, combined with bitwise OR into the sets that
 * IProtocolFeatures reports as Active and Available. Several names reuse the bit of another
 * member, so testing or setting any one of them covers the whole group.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   /// <summary>
   /// Flags lets values combine with | and be tested with HasFlag or &amp;, and makes ToString list
   /// the set names.
   /// </summary>
   [Flags]
   public enum ProtocolFeatures : UInt64
   {
      /// <summary>
      /// All sets bits 0 to 7 and 9 to 14, which is 0x7EFF. It therefore includes neither
      /// V25CanDownloadPALDesktopApps at bit 8, nor the members from bit 16 upward, nor
      /// CarryOverFlag.
      /// </summary>
      All                                           = 0b00000000_00000000_00000000_00000000_00000000_00000000_01111110_11111111,
      None                                          = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00000000,
      /// <summary>
      /// CarryOverFlag is bit 63, the highest bit of the UInt64, apart from every feature bit.
      /// </summary>
      CarryOverFlag                                 = 0b10000000_00000000_00000000_00000000_00000000_00000000_00000000_00000000,

      V13EventPolling                               = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00000001,
      V13StatusBroadcasting                         = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00000010,
      V22SequenceTimingStatusUpdateEvent            = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00000100,
      V22SimpleMachineDataChangedEvent              = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00001000,
      V22MachineDataChangedEventWithParent          = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00010000,
      V24MachineObjectDataWithParent                = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_00100000,
      /// <summary>
      /// This alias has the same value as V24MachineObjectDataWithParent (bit 5), so the two are
      /// indistinguishable at run time.
      /// </summary>
      V24FilteredClientEvents                       = V24MachineObjectDataWithParent,
      V24GetMachineObjectByGuid                     = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_01000000,
      /// <summary>
      /// These three names and V24RenameMachineObject all share bit 6 with
      /// V24GetMachineObjectByGuid.
      /// </summary>
      V24SchedulerBatchSequence                     = V24GetMachineObjectByGuid,
      V24SchedulerOptimizedSingleExecute            = V24GetMachineObjectByGuid,
      V24RenameMachineObject                        = V24GetMachineObjectByGuid,
      V25ResetAll                                   = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000000_10000000,
      V25CanDownloadPALDesktopApps                  = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000001_00000000,
      V31RegisterExternalActivities                 = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000010_00000000,
      /// <summary>
      /// Shares bit 9 with V31RegisterExternalActivities.
      /// </summary>
      V31ValveDriveConfigurationAvailable           = V31RegisterExternalActivities,
      V31SerialNumberAvailable                      = 0b00000000_00000000_00000000_00000000_00000000_00000000_00000100_00000000,
      V41DualHeadScheduler                          = 0b00000000_00000000_00000000_00000000_00000000_00000000_00001000_00000000,
      /// <summary>
      /// The six members from here down all equal V41DualHeadScheduler, bit 11, so enabling any one
      /// enables all seven.
      /// </summary>
      V41ChangeNeedleTypeAvailable                  = V41DualHeadScheduler,
      V41AddSamplesToRunningBatch                   = V41DualHeadScheduler,
      V41SchedulerForecast                          = V41DualHeadScheduler,
      V41InjectedSignal                             = V41DualHeadScheduler,
      V41SchedulerPausable                          = V41DualHeadScheduler,
      V41RenameMode                                 = V41DualHeadScheduler,
      V41PayloadOptimization                        = 0b00000000_00000000_00000000_00000000_00000000_00000000_00010000_00000000,
      /// <summary>
      /// V41LogBook has the same literal as V41PayloadOptimization, bit 12, so it acts as an alias
      /// of it.
      /// </summary>
      V41LogBook                                    = 0b00000000_00000000_00000000_00000000_00000000_00000000_00010000_00000000,
      // this is here to illustrate the principle but cannot be in effect regarding backwards compatibility. Use only with new features that have no PP1 equivalent.
      V46NewSchedulerWithProperlyDefinedBatchEvents = 0b00000000_00000000_00000000_00000000_00000000_00000000_00100000_00000000,
      V413ImprovedSchedulerWithProperSampleRunningDeterminationHandling
                                                    = 0b00000000_00000000_00000000_00000000_00000000_00000000_01000000_00000000,
      /// <summary>
      /// The last four members occupy bits 16 to 19, above the range All covers.
      /// </summary>
      TimeBasedCollector                            = 0b00000000_00000000_00000000_00000000_00000000_00000001_00000000_00000000,
      LtdsTraySystem                                = 0b00000000_00000000_00000000_00000000_00000000_00000010_00000000_00000000,
      UserControlsDataCaching                       = 0b00000000_00000000_00000000_00000000_00000000_00000100_00000000_00000000,
      TraySystemCapabilities                        = 0b00000000_00000000_00000000_00000000_00000000_00001000_00000000_00000000
   }
}
