/*
 * Builds activity objects for a direct execution session. Each public method asks the session for
 * an activity of one type through CreateActivity, writes its arguments into that activity's
 * string-keyed indexer, and returns it to the caller without running it. Most activity types come
 * as a pair of overloads: a short one that writes only the leading arguments, and a long one that
 * writes every key it takes, including keys whose nullable argument is null. The key strings are
 * literals that mostly repeat the parameter name, so the spelling inside each method is what the
 * activity receives. The helper holds no state of its own; the only thing its methods share is the
 * session handed to the base class.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Direct;

namespace Telbezo.Palplus.Integration.Driver.Activities
{
  /// <summary>
  /// A factory that adds nothing to its base except these builder methods. No method here caches,
  /// validates, orders or executes activities, so calling one twice means two separate
  /// CreateActivity calls on the same Session, and the caller decides what to do with each result.
  /// </summary>
  public class ActivityCreationHelper : ActivityHelperBase
  {
    /// <summary>
    /// Only forwards the session to ActivityHelperBase, and every method below reads Session from
    /// there. This constructor does no check of its own on the argument.
    /// </summary>
    public ActivityCreationHelper( IDirectExecutionSession session )
      : base( session )
    {
    }

    /// <summary>
    /// Short form that writes only the Injector key. The other twelve keys the long overload sets
    /// are never touched, so they keep whatever the new activity already holds.
    /// </summary>
    public InjectSampleGC InjectSampleGC( IModuleReference Injector )
    {
      InjectSampleGC activityInstance = Session.CreateActivity<InjectSampleGC>();
      activityInstance["Injector"] = Injector;
      return activityInstance;
    }

    /// <summary>
    /// Writes all thirteen keys in parameter order, whether or not a value is null. Every parameter
    /// is nullable or a reference, so a caller who only wants to change Volume must still pass the
    /// other twelve, and each null is stored as an explicit null entry rather than skipped. Timer
    /// comes before WaitTimer in this list, which is the reverse of FastInjectSampleGC.
    /// </summary>
    public InjectSampleGC InjectSampleGC( IModuleReference Injector, IModuleReference InjectedSignal, Quantity PenetrationDepth, Quantity PenetrationSpeed, Quantity Volume, Quantity FlowRate, Quantity PreDelay, Quantity PostDelay, Quantity WaitTime, Quantity TimerTolerance, int? Timer, int? WaitTimer, int? InjectedSignalMode )
    {
      InjectSampleGC activityInstance = Session.CreateActivity<InjectSampleGC>();
      activityInstance["Injector"] = Injector;
      activityInstance["InjectedSignal"] = InjectedSignal;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["PreDelay"] = PreDelay;
      activityInstance["PostDelay"] = PostDelay;
      activityInstance["WaitTime"] = WaitTime;
      activityInstance["TimerTolerance"] = TimerTolerance;
      activityInstance["Timer"] = Timer;
      activityInstance["WaitTimer"] = WaitTimer;
      activityInstance["InjectedSignalMode"] = InjectedSignalMode;
      return activityInstance;
    }

    /// <summary>
    /// Writes the single Target key. There is no longer overload, so this is the only way this
    /// helper builds a ResumeRotator.
    /// </summary>
    public ResumeRotator ResumeRotator( IModuleReference Target )
    {
      ResumeRotator activityInstance = Session.CreateActivity<ResumeRotator>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Single overload that stores the Stirrer reference as given. A null reference is written like
    /// any other value.
    /// </summary>
    public ResumeStirrer ResumeStirrer( IModuleReference Stirrer )
    {
      ResumeStirrer activityInstance = Session.CreateActivity<ResumeStirrer>();
      activityInstance["Stirrer"] = Stirrer;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless. The activity is returned exactly as the session created it, with no indexer
    /// key written.
    /// </summary>
    public StopSpmeAdsorb StopSpmeAdsorb(  )
    {
      StopSpmeAdsorb activityInstance = Session.CreateActivity<StopSpmeAdsorb>();
      return activityInstance;
    }

    /// <summary>
    /// Leaves Usage unset. This differs from the overload below, which writes Usage even when it is
    /// passed null.
    /// </summary>
    public CalibrateRobotArmCurrent CalibrateRobotArmCurrent(  )
    {
      CalibrateRobotArmCurrent activityInstance = Session.CreateActivity<CalibrateRobotArmCurrent>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as CalibrateRobotArmCurrent(null) binds here, because this is the only
    /// overload with a parameter, and it stores null under Usage.
    /// </summary>
    public CalibrateRobotArmCurrent CalibrateRobotArmCurrent( int? Usage )
    {
      CalibrateRobotArmCurrent activityInstance = Session.CreateActivity<CalibrateRobotArmCurrent>();
      activityInstance["Usage"] = Usage;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only and leaves Index unset. The two-argument overload below stores Index even
    /// when it is null.
    /// </summary>
    public OpenFlipTube OpenFlipTube( IModuleReference Target )
    {
      OpenFlipTube activityInstance = Session.CreateActivity<OpenFlipTube>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Example: OpenFlipTube(tube, 3) writes Target = tube and Index = 3. OpenFlipTube(tube, null)
    /// adds an Index entry holding null, so in terms of keys written it is not the same call as the
    /// one-argument form.
    /// </summary>
    public OpenFlipTube OpenFlipTube( IModuleReference Target, int? Index )
    {
      OpenFlipTube activityInstance = Session.CreateActivity<OpenFlipTube>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Writes only Target. Index and the three distance and speed keys are left for the long
    /// overload to supply.
    /// </summary>
    public PenetrateWithBottomSense PenetrateWithBottomSense( IModuleReference Target )
    {
      PenetrateWithBottomSense activityInstance = Session.CreateActivity<PenetrateWithBottomSense>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. HeightFromBottom, Speed and SearchDistance are Quantity values passed
    /// through as given, with no unit conversion or range check in this method.
    /// </summary>
    public PenetrateWithBottomSense PenetrateWithBottomSense( IModuleReference Target, int? Index, Quantity HeightFromBottom, Quantity Speed, Quantity SearchDistance )
    {
      PenetrateWithBottomSense activityInstance = Session.CreateActivity<PenetrateWithBottomSense>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["HeightFromBottom"] = HeightFromBottom;
      activityInstance["Speed"] = Speed;
      activityInstance["SearchDistance"] = SearchDistance;
      return activityInstance;
    }

    /// <summary>
    /// No arguments and no keys written. Slot, Safe, Shutdown and ReleaseNdlGuideAdapter come only
    /// from the overload below.
    /// </summary>
    public ParkTool ParkTool(  )
    {
      ParkTool activityInstance = Session.CreateActivity<ParkTool>();
      return activityInstance;
    }

    /// <summary>
    /// All four keys are written. The three flags are bool?, so a null reaches the activity as a
    /// stored null, not as false.
    /// </summary>
    public ParkTool ParkTool( IModuleReference Slot, bool? Safe, bool? Shutdown, bool? ReleaseNdlGuideAdapter )
    {
      ParkTool activityInstance = Session.CreateActivity<ParkTool>();
      activityInstance["Slot"] = Slot;
      activityInstance["Safe"] = Safe;
      activityInstance["Shutdown"] = Shutdown;
      activityInstance["ReleaseNdlGuideAdapter"] = ReleaseNdlGuideAdapter;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder. Nothing besides the session's own creation step touches the activity.
    /// </summary>
    public StopSpmeInject StopSpmeInject(  )
    {
      StopSpmeInject activityInstance = Session.CreateActivity<StopSpmeInject>();
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Axis is an int? stored unchanged, so any check on the axis number is left
    /// to the activity.
    /// </summary>
    public GetAxisPosition GetAxisPosition( int? Axis )
    {
      GetAxisPosition activityInstance = Session.CreateActivity<GetAxisPosition>();
      activityInstance["Axis"] = Axis;
      return activityInstance;
    }

    /// <summary>
    /// Writes Movement alone. Speed and IsRelativeMovement are not set, so how Movement is read
    /// depends on the activity's own state.
    /// </summary>
    public MovePlunger MovePlunger( Quantity Movement )
    {
      MovePlunger activityInstance = Session.CreateActivity<MovePlunger>();
      activityInstance["Movement"] = Movement;
      return activityInstance;
    }

    /// <summary>
    /// IsRelativeMovement is written exactly as passed. This helper does not decide whether
    /// Movement is taken as absolute or relative, and it does not convert Speed.
    /// </summary>
    public MovePlunger MovePlunger( Quantity Movement, Quantity Speed, bool? IsRelativeMovement )
    {
      MovePlunger activityInstance = Session.CreateActivity<MovePlunger>();
      activityInstance["Movement"] = Movement;
      activityInstance["Speed"] = Speed;
      activityInstance["IsRelativeMovement"] = IsRelativeMovement;
      return activityInstance;
    }

    /// <summary>
    /// Here Wait is the name of the activity type. The method only builds that activity with its
    /// Time key and returns it.
    /// </summary>
    public Wait Wait( Quantity Time )
    {
      Wait activityInstance = Session.CreateActivity<Wait>();
      activityInstance["Time"] = Time;
      return activityInstance;
    }

    /// <summary>
    /// Takes ConditioningTime before Target, the reverse of most helpers in this class, so callers
    /// passing positional arguments must keep that order.
    /// </summary>
    public PulsedSpmeConditioning PulsedSpmeConditioning( Quantity ConditioningTime, IModuleReference Target )
    {
      PulsedSpmeConditioning activityInstance = Session.CreateActivity<PulsedSpmeConditioning>();
      activityInstance["ConditioningTime"] = ConditioningTime;
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Target is the fourth parameter in this overload. Adding pulse values to a short-form call
    /// therefore means reordering the arguments, not just appending them. Six keys are written.
    /// </summary>
    public PulsedSpmeConditioning PulsedSpmeConditioning( Quantity ConditioningTime, Quantity PulseDuration, Quantity PauseDuration, IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth )
    {
      PulsedSpmeConditioning activityInstance = Session.CreateActivity<PulsedSpmeConditioning>();
      activityInstance["ConditioningTime"] = ConditioningTime;
      activityInstance["PulseDuration"] = PulseDuration;
      activityInstance["PauseDuration"] = PauseDuration;
      activityInstance["Target"] = Target;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["FiberPenetrationDepth"] = FiberPenetrationDepth;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only. Index and ChildTarget are added by the three-argument overload.
    /// </summary>
    public GetObjectPosition GetObjectPosition( IModuleReference Target )
    {
      GetObjectPosition activityInstance = Session.CreateActivity<GetObjectPosition>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target, Index and ChildTarget. ChildTarget is a second module reference stored beside
    /// Target, and a null there is written like any other value.
    /// </summary>
    public GetObjectPosition GetObjectPosition( IModuleReference Target, int? Index, IModuleReference ChildTarget )
    {
      GetObjectPosition activityInstance = Session.CreateActivity<GetObjectPosition>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["ChildTarget"] = ChildTarget;
      return activityInstance;
    }

    /// <summary>
    /// Only Target is written. No standby temperature value is stored by this form.
    /// </summary>
    public SetStandbyTemperature SetStandbyTemperature( IModuleReference Target )
    {
      SetStandbyTemperature activityInstance = Session.CreateActivity<SetStandbyTemperature>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// StandbyTemperature is a Quantity stored as given and CommitImmediately is a bool?. Both keys
    /// are written even when null.
    /// </summary>
    public SetStandbyTemperature SetStandbyTemperature( IModuleReference Target, Quantity StandbyTemperature, bool? CommitImmediately )
    {
      SetStandbyTemperature activityInstance = Session.CreateActivity<SetStandbyTemperature>();
      activityInstance["Target"] = Target;
      activityInstance["StandbyTemperature"] = StandbyTemperature;
      activityInstance["CommitImmediately"] = CommitImmediately;
      return activityInstance;
    }

    /// <summary>
    /// Writes the Target key alone. Depth and Speed are not set.
    /// </summary>
    public PenetrateObject PenetrateObject( IModuleReference Target )
    {
      PenetrateObject activityInstance = Session.CreateActivity<PenetrateObject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target, Index, Depth and Speed in that order. Nothing here checks that Depth or Speed
    /// are positive or inside any range.
    /// </summary>
    public PenetrateObject PenetrateObject( IModuleReference Target, int? Index, Quantity Depth, Quantity Speed )
    {
      PenetrateObject activityInstance = Session.CreateActivity<PenetrateObject>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Depth"] = Depth;
      activityInstance["Speed"] = Speed;
      return activityInstance;
    }

    /// <summary>
    /// Single overload. The Agitator reference passes straight into the key of the same name.
    /// </summary>
    public ResumeAgitator ResumeAgitator( IModuleReference Agitator )
    {
      ResumeAgitator activityInstance = Session.CreateActivity<ResumeAgitator>();
      activityInstance["Agitator"] = Agitator;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. Every filling parameter comes from the overload below.
    /// </summary>
    public FillingStrokes FillingStrokes(  )
    {
      FillingStrokes activityInstance = Session.CreateActivity<FillingStrokes>();
      return activityInstance;
    }

    /// <summary>
    /// Count is an int? stored unchanged, so zero or a negative count reaches the activity. The
    /// five Quantity keys likewise get no check here.
    /// </summary>
    public FillingStrokes FillingStrokes( Quantity Volume, Quantity AspirateFlowRate, Quantity DispenseFlowRate, Quantity PullupDelay, Quantity DispenseDelay, int? Count )
    {
      FillingStrokes activityInstance = Session.CreateActivity<FillingStrokes>();
      activityInstance["Volume"] = Volume;
      activityInstance["AspirateFlowRate"] = AspirateFlowRate;
      activityInstance["DispenseFlowRate"] = DispenseFlowRate;
      activityInstance["PullupDelay"] = PullupDelay;
      activityInstance["DispenseDelay"] = DispenseDelay;
      activityInstance["Count"] = Count;
      return activityInstance;
    }

    /// <summary>
    /// Writes only Chromatograph. This method builds the activity and does not wait on anything
    /// itself.
    /// </summary>
    public WaitForChromatograph WaitForChromatograph( IModuleReference Chromatograph )
    {
      WaitForChromatograph activityInstance = Session.CreateActivity<WaitForChromatograph>();
      activityInstance["Chromatograph"] = Chromatograph;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys, the counterpart of StartIdleDrift further down.
    /// </summary>
    public StopIdleDrift StopIdleDrift(  )
    {
      StopIdleDrift activityInstance = Session.CreateActivity<StopIdleDrift>();
      return activityInstance;
    }

    /// <summary>
    /// Writes Target and Name but neither value key, so the activity gets no ValueInt or
    /// ValueString from this call.
    /// </summary>
    public SetParameter SetParameter( IModuleReference Target, string Name )
    {
      SetParameter activityInstance = Session.CreateActivity<SetParameter>();
      activityInstance["Target"] = Target;
      activityInstance["Name"] = Name;
      return activityInstance;
    }

    /// <summary>
    /// Both ValueInt and ValueString are written on every call. Passing only one value still stores
    /// null under the other key, and this method does not decide which value the activity uses.
    /// </summary>
    public SetParameter SetParameter( IModuleReference Target, string Name, int? ValueInt, string ValueString )
    {
      SetParameter activityInstance = Session.CreateActivity<SetParameter>();
      activityInstance["Target"] = Target;
      activityInstance["Name"] = Name;
      activityInstance["ValueInt"] = ValueInt;
      activityInstance["ValueString"] = ValueString;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It stores the Slot reference that PickTool uses, the same key name
    /// ParkTool's long form writes.
    /// </summary>
    public PickTool PickTool( IModuleReference Slot )
    {
      PickTool activityInstance = Session.CreateActivity<PickTool>();
      activityInstance["Slot"] = Slot;
      return activityInstance;
    }

    /// <summary>
    /// Writes the Stirrer key, the same key SetStirrer and ResumeStirrer use.
    /// </summary>
    public PauseStirrer PauseStirrer( IModuleReference Stirrer )
    {
      PauseStirrer activityInstance = Session.CreateActivity<PauseStirrer>();
      activityInstance["Stirrer"] = Stirrer;
      return activityInstance;
    }

    /// <summary>
    /// MelodyName is a string stored without any check. An empty or null name goes straight into
    /// the activity.
    /// </summary>
    public PlayMelody PlayMelody( string MelodyName )
    {
      PlayMelody activityInstance = Session.CreateActivity<PlayMelody>();
      activityInstance["MelodyName"] = MelodyName;
      return activityInstance;
    }

    /// <summary>
    /// BeatFactor is a double? and PlaybackMode an int?. Neither is scaled or clamped before being
    /// stored.
    /// </summary>
    public PlayMelody PlayMelody( string MelodyName, double? BeatFactor, int? PlaybackMode )
    {
      PlayMelody activityInstance = Session.CreateActivity<PlayMelody>();
      activityInstance["MelodyName"] = MelodyName;
      activityInstance["BeatFactor"] = BeatFactor;
      activityInstance["PlaybackMode"] = PlaybackMode;
      return activityInstance;
    }

    /// <summary>
    /// No keys are written. The Reset flag and the distances come only from the overload below.
    /// </summary>
    public GSTSetReleaseObject GSTSetReleaseObject(  )
    {
      GSTSetReleaseObject activityInstance = Session.CreateActivity<GSTSetReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// Reset is bool?, and RetractDistanceAfter and MagnetDelay are Quantity values. All three keys
    /// are written. GSTReleaseObject's long form takes the same two Quantity keys without Reset.
    /// </summary>
    public GSTSetReleaseObject GSTSetReleaseObject( bool? Reset, Quantity RetractDistanceAfter, Quantity MagnetDelay )
    {
      GSTSetReleaseObject activityInstance = Session.CreateActivity<GSTSetReleaseObject>();
      activityInstance["Reset"] = Reset;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["MagnetDelay"] = MagnetDelay;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. ToolTip is an int? and is stored without a range check.
    /// </summary>
    public ActivateToolTip ActivateToolTip( int? ToolTip )
    {
      ActivateToolTip activityInstance = Session.CreateActivity<ActivateToolTip>();
      activityInstance["ToolTip"] = ToolTip;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form. No FlowRate is stored, in contrast to the overload below.
    /// </summary>
    public EmptySyringe EmptySyringe(  )
    {
      EmptySyringe activityInstance = Session.CreateActivity<EmptySyringe>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as EmptySyringe(null) binds here, the only overload with a parameter, and
    /// writes a null FlowRate entry.
    /// </summary>
    public EmptySyringe EmptySyringe( Quantity FlowRate )
    {
      EmptySyringe activityInstance = Session.CreateActivity<EmptySyringe>();
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// Writes the Agitator key. This matches ResumeAgitator, which takes the same single reference.
    /// </summary>
    public PauseAgitator PauseAgitator( IModuleReference Agitator )
    {
      PauseAgitator activityInstance = Session.CreateActivity<PauseAgitator>();
      activityInstance["Agitator"] = Agitator;
      return activityInstance;
    }

    /// <summary>
    /// The returned activity carries only the Signal key. Any result comes from running the
    /// activity elsewhere, not from this method.
    /// </summary>
    public GetSignalState GetSignalState( IModuleReference Signal )
    {
      GetSignalState activityInstance = Session.CreateActivity<GetSignalState>();
      activityInstance["Signal"] = Signal;
      return activityInstance;
    }

    /// <summary>
    /// Both module references are required in both overloads. Only DecapperIndex is optional.
    /// </summary>
    public DecapObject DecapObject( IModuleReference Target, IModuleReference Decapper )
    {
      DecapObject activityInstance = Session.CreateActivity<DecapObject>();
      activityInstance["Target"] = Target;
      activityInstance["Decapper"] = Decapper;
      return activityInstance;
    }

    /// <summary>
    /// DecapperIndex is written even when null, so this call with a null index writes one more key
    /// than the two-argument form.
    /// </summary>
    public DecapObject DecapObject( IModuleReference Target, IModuleReference Decapper, int? DecapperIndex )
    {
      DecapObject activityInstance = Session.CreateActivity<DecapObject>();
      activityInstance["Target"] = Target;
      activityInstance["Decapper"] = Decapper;
      activityInstance["DecapperIndex"] = DecapperIndex;
      return activityInstance;
    }

    /// <summary>
    /// Writes Volume only. FlowRate, OverfillRate and PullupDelay are left unset.
    /// </summary>
    public AspirateSyringe AspirateSyringe( Quantity Volume )
    {
      AspirateSyringe activityInstance = Session.CreateActivity<AspirateSyringe>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys in parameter order. OverfillRate and PullupDelay are Quantity values stored
    /// as given, the same pair AspirateDilutor's long form writes.
    /// </summary>
    public AspirateSyringe AspirateSyringe( Quantity Volume, Quantity FlowRate, Quantity OverfillRate, Quantity PullupDelay )
    {
      AspirateSyringe activityInstance = Session.CreateActivity<AspirateSyringe>();
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["OverfillRate"] = OverfillRate;
      activityInstance["PullupDelay"] = PullupDelay;
      return activityInstance;
    }

    /// <summary>
    /// Uses the same key name and int? type as StartTimer and WaitForTimer, so the same number
    /// reaches each of those activities unchanged.
    /// </summary>
    public GetTimerElapsedTime GetTimerElapsedTime( int? Timer )
    {
      GetTimerElapsedTime activityInstance = Session.CreateActivity<GetTimerElapsedTime>();
      activityInstance["Timer"] = Timer;
      return activityInstance;
    }

    /// <summary>
    /// Writes Signal alone. Mode is left unset.
    /// </summary>
    public SetSignal SetSignal( IModuleReference Signal )
    {
      SetSignal activityInstance = Session.CreateActivity<SetSignal>();
      activityInstance["Signal"] = Signal;
      return activityInstance;
    }

    /// <summary>
    /// Mode is an int? stored as passed. A null Mode is still written, unlike in the one-argument
    /// overload.
    /// </summary>
    public SetSignal SetSignal( IModuleReference Signal, int? Mode )
    {
      SetSignal activityInstance = Session.CreateActivity<SetSignal>();
      activityInstance["Signal"] = Signal;
      activityInstance["Mode"] = Mode;
      return activityInstance;
    }

    /// <summary>
    /// The only overload, writing a single Volume value with no flow rate.
    /// </summary>
    public PreFillSyringe PreFillSyringe( Quantity Volume )
    {
      PreFillSyringe activityInstance = Session.CreateActivity<PreFillSyringe>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes only Destination. Index, motion and touchdown values are left unset.
    /// </summary>
    public MoveAttachedObjectOnto MoveAttachedObjectOnto( IModuleReference Destination )
    {
      MoveAttachedObjectOnto activityInstance = Session.CreateActivity<MoveAttachedObjectOnto>();
      activityInstance["Destination"] = Destination;
      return activityInstance;
    }

    /// <summary>
    /// Writes six keys. MotionFactor is a Quantity and MotionOption an int?, the same pair that
    /// TransportVial, ReadBarcode, ApproachObject and TransportVialHome write.
    /// </summary>
    public MoveAttachedObjectOnto MoveAttachedObjectOnto( IModuleReference Destination, int? DestinationIndex, Quantity MotionFactor, int? MotionOption, Quantity RetractDistanceAfterTouchdown, Quantity DetectionCurrent )
    {
      MoveAttachedObjectOnto activityInstance = Session.CreateActivity<MoveAttachedObjectOnto>();
      activityInstance["Destination"] = Destination;
      activityInstance["DestinationIndex"] = DestinationIndex;
      activityInstance["MotionFactor"] = MotionFactor;
      activityInstance["MotionOption"] = MotionOption;
      activityInstance["RetractDistanceAfterTouchdown"] = RetractDistanceAfterTouchdown;
      activityInstance["DetectionCurrent"] = DetectionCurrent;
      return activityInstance;
    }

    /// <summary>
    /// Both Target and Capper are required. CapperIndex and Dispose are not written by this form.
    /// </summary>
    public CapObject CapObject( IModuleReference Target, IModuleReference Capper )
    {
      CapObject activityInstance = Session.CreateActivity<CapObject>();
      activityInstance["Target"] = Target;
      activityInstance["Capper"] = Capper;
      return activityInstance;
    }

    /// <summary>
    /// Here "Dispose" is only an indexer key holding a bool?. It is unrelated to IDisposable and
    /// releases nothing in this class.
    /// </summary>
    public CapObject CapObject( IModuleReference Target, IModuleReference Capper, int? CapperIndex, bool? Dispose )
    {
      CapObject activityInstance = Session.CreateActivity<CapObject>();
      activityInstance["Target"] = Target;
      activityInstance["Capper"] = Capper;
      activityInstance["CapperIndex"] = CapperIndex;
      activityInstance["Dispose"] = Dispose;
      return activityInstance;
    }

    /// <summary>
    /// Writes only Target. The penetration values and DoAgitation come from the long form.
    /// </summary>
    public StartSpmeAdsorb StartSpmeAdsorb( IModuleReference Target )
    {
      StartSpmeAdsorb activityInstance = Session.CreateActivity<StartSpmeAdsorb>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. DoAgitation is a bool?, and the two Quantity values are the same pair
    /// StartSpmeDesorb and StartSpmeInject write.
    /// </summary>
    public StartSpmeAdsorb StartSpmeAdsorb( IModuleReference Target, int? Index, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth, bool? DoAgitation )
    {
      StartSpmeAdsorb activityInstance = Session.CreateActivity<StartSpmeAdsorb>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["FiberPenetrationDepth"] = FiberPenetrationDepth;
      activityInstance["DoAgitation"] = DoAgitation;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless and writes no keys. UseLiquidClass below is the helper that writes a
    /// LiquidClass reference.
    /// </summary>
    public ResetLiquidClass ResetLiquidClass(  )
    {
      ResetLiquidClass activityInstance = Session.CreateActivity<ResetLiquidClass>();
      return activityInstance;
    }

    /// <summary>
    /// The parameter is spelled machineObject in lower camel case, unlike the rest of this class,
    /// but the key written is MachineObject. Renaming the parameter leaves the key unchanged, and
    /// callers using named arguments must write machineObject.
    /// </summary>
    public MoveToExchangePosition MoveToExchangePosition( IModuleReference machineObject )
    {
      MoveToExchangePosition activityInstance = Session.CreateActivity<MoveToExchangePosition>();
      // The key literal uses an upper-case first letter while the parameter does not. The activity
      // receives the literal, not the parameter name.
      activityInstance["MachineObject"] = machineObject;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. StripDistance, LeaveDrawerOpen and WipeOff come only from the overload
    /// below.
    /// </summary>
    public LeaveObject LeaveObject(  )
    {
      LeaveObject activityInstance = Session.CreateActivity<LeaveObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes three keys. WipeOff is the same flag name Depenetrate's long form writes, and
    /// LeaveDrawerOpen also appears in TransportVial and VortexVial.
    /// </summary>
    public LeaveObject LeaveObject( Quantity StripDistance, bool? LeaveDrawerOpen, bool? WipeOff )
    {
      LeaveObject activityInstance = Session.CreateActivity<LeaveObject>();
      activityInstance["StripDistance"] = StripDistance;
      activityInstance["LeaveDrawerOpen"] = LeaveDrawerOpen;
      activityInstance["WipeOff"] = WipeOff;
      return activityInstance;
    }

    /// <summary>
    /// Writes AdapterStation only. CheckAdapterMounted is left unset.
    /// </summary>
    public ReleaseNeedleGuideAdapter ReleaseNeedleGuideAdapter( IModuleReference AdapterStation )
    {
      ReleaseNeedleGuideAdapter activityInstance = Session.CreateActivity<ReleaseNeedleGuideAdapter>();
      activityInstance["AdapterStation"] = AdapterStation;
      return activityInstance;
    }

    /// <summary>
    /// Adds CheckAdapterMounted as a bool?, written even when null. PickNeedleGuideAdapter has the
    /// same pair of overloads.
    /// </summary>
    public ReleaseNeedleGuideAdapter ReleaseNeedleGuideAdapter( IModuleReference AdapterStation, bool? CheckAdapterMounted )
    {
      ReleaseNeedleGuideAdapter activityInstance = Session.CreateActivity<ReleaseNeedleGuideAdapter>();
      activityInstance["AdapterStation"] = AdapterStation;
      activityInstance["CheckAdapterMounted"] = CheckAdapterMounted;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public MoveToHome MoveToHome(  )
    {
      MoveToHome activityInstance = Session.CreateActivity<MoveToHome>();
      return activityInstance;
    }

    /// <summary>
    /// Writes Source only. NeedleTransportPenetrationDepth is left unset.
    /// </summary>
    public DisposeVial DisposeVial( IModuleReference Source )
    {
      DisposeVial activityInstance = Session.CreateActivity<DisposeVial>();
      activityInstance["Source"] = Source;
      return activityInstance;
    }

    /// <summary>
    /// NeedleTransportPenetrationDepth is the same Quantity key that TransportVial's long form
    /// writes.
    /// </summary>
    public DisposeVial DisposeVial( IModuleReference Source, Quantity NeedleTransportPenetrationDepth )
    {
      DisposeVial activityInstance = Session.CreateActivity<DisposeVial>();
      activityInstance["Source"] = Source;
      activityInstance["NeedleTransportPenetrationDepth"] = NeedleTransportPenetrationDepth;
      return activityInstance;
    }

    /// <summary>
    /// No arguments and no keys, like StopSpmeAdsorb and StopSpmeInject.
    /// </summary>
    public StopSpmeDesorb StopSpmeDesorb(  )
    {
      StopSpmeDesorb activityInstance = Session.CreateActivity<StopSpmeDesorb>();
      return activityInstance;
    }

    /// <summary>
    /// Writes Target alone. The Index key is not written.
    /// </summary>
    public PenetrateWithNeedleSealing PenetrateWithNeedleSealing( IModuleReference Target )
    {
      PenetrateWithNeedleSealing activityInstance = Session.CreateActivity<PenetrateWithNeedleSealing>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index as an int?. Null is written as null, not as zero.
    /// </summary>
    public PenetrateWithNeedleSealing PenetrateWithNeedleSealing( IModuleReference Target, int? Index )
    {
      PenetrateWithNeedleSealing activityInstance = Session.CreateActivity<PenetrateWithNeedleSealing>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// In this short form PenetrationDepth is the second argument. In the long form the second slot
    /// is PressurizeTime, so appending arguments to a short-form call would move the depth value
    /// into the wrong key.
    /// </summary>
    public ApplyPressure ApplyPressure( IModuleReference Target, Quantity PenetrationDepth )
    {
      ApplyPressure activityInstance = Session.CreateActivity<ApplyPressure>();
      activityInstance["Target"] = Target;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. LeaveObject here is a bool? key inside ApplyPressure, separate from the
    /// LeaveObject method of this helper, which builds its own activity.
    /// </summary>
    public ApplyPressure ApplyPressure( IModuleReference Target, Quantity PressurizeTime, Quantity PenetrationDepth, Quantity PenetrationSpeed, bool? LeaveObject )
    {
      ApplyPressure activityInstance = Session.CreateActivity<ApplyPressure>();
      activityInstance["Target"] = Target;
      activityInstance["PressurizeTime"] = PressurizeTime;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["LeaveObject"] = LeaveObject;
      return activityInstance;
    }

    /// <summary>
    /// Writes AdapterStation only, mirroring ReleaseNeedleGuideAdapter.
    /// </summary>
    public PickNeedleGuideAdapter PickNeedleGuideAdapter( IModuleReference AdapterStation )
    {
      PickNeedleGuideAdapter activityInstance = Session.CreateActivity<PickNeedleGuideAdapter>();
      activityInstance["AdapterStation"] = AdapterStation;
      return activityInstance;
    }

    /// <summary>
    /// CheckAdapterMounted is written even when null, the same as in the release counterpart.
    /// </summary>
    public PickNeedleGuideAdapter PickNeedleGuideAdapter( IModuleReference AdapterStation, bool? CheckAdapterMounted )
    {
      PickNeedleGuideAdapter activityInstance = Session.CreateActivity<PickNeedleGuideAdapter>();
      activityInstance["AdapterStation"] = AdapterStation;
      activityInstance["CheckAdapterMounted"] = CheckAdapterMounted;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Axis is an int? and Velocity a Quantity, and both are stored without
    /// checks.
    /// </summary>
    public SampleRelativeTorqueModeMoveCurrent SampleRelativeTorqueModeMoveCurrent( int? Axis, Quantity Velocity )
    {
      SampleRelativeTorqueModeMoveCurrent activityInstance = Session.CreateActivity<SampleRelativeTorqueModeMoveCurrent>();
      activityInstance["Axis"] = Axis;
      activityInstance["Velocity"] = Velocity;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only. State and Offset are left unset.
    /// </summary>
    public SetContactState SetContactState( IModuleReference Target )
    {
      SetContactState activityInstance = Session.CreateActivity<SetContactState>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Offset is an EuclideanVector stored as given, and State a bool?. All three keys are written.
    /// </summary>
    public SetContactState SetContactState( IModuleReference Target, bool? State, EuclideanVector Offset )
    {
      SetContactState activityInstance = Session.CreateActivity<SetContactState>();
      activityInstance["Target"] = Target;
      activityInstance["State"] = State;
      activityInstance["Offset"] = Offset;
      return activityInstance;
    }

    /// <summary>
    /// Writes the two required keys, Axis and Distance. The torque, timing and current values are
    /// left unset.
    /// </summary>
    public MoveTorqueMode MoveTorqueMode( int? Axis, Quantity Distance )
    {
      MoveTorqueMode activityInstance = Session.CreateActivity<MoveTorqueMode>();
      activityInstance["Axis"] = Axis;
      activityInstance["Distance"] = Distance;
      return activityInstance;
    }

    /// <summary>
    /// Writes eleven keys. A caller changing only TorqueCurrent must still supply the other ten,
    /// and each null is stored as such. PosDirMoveCurrent and NegDirMoveCurrent are separate
    /// Quantity keys, and Relative is a bool? that this method does not apply to Distance itself.
    /// </summary>
    public MoveTorqueMode MoveTorqueMode( int? Axis, Quantity Distance, Quantity TorqueCurrent, Quantity Speed, Quantity Timeout, int? Method, Quantity SteadyImpactThreshold, Quantity SteadyImpactDuration, bool? Relative, Quantity PosDirMoveCurrent, Quantity NegDirMoveCurrent )
    {
      MoveTorqueMode activityInstance = Session.CreateActivity<MoveTorqueMode>();
      activityInstance["Axis"] = Axis;
      activityInstance["Distance"] = Distance;
      activityInstance["TorqueCurrent"] = TorqueCurrent;
      activityInstance["Speed"] = Speed;
      activityInstance["Timeout"] = Timeout;
      activityInstance["Method"] = Method;
      activityInstance["SteadyImpactThreshold"] = SteadyImpactThreshold;
      activityInstance["SteadyImpactDuration"] = SteadyImpactDuration;
      activityInstance["Relative"] = Relative;
      activityInstance["PosDirMoveCurrent"] = PosDirMoveCurrent;
      activityInstance["NegDirMoveCurrent"] = NegDirMoveCurrent;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys, the counterpart of StopIdleDrift.
    /// </summary>
    public StartIdleDrift StartIdleDrift(  )
    {
      StartIdleDrift activityInstance = Session.CreateActivity<StartIdleDrift>();
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. The Timer number comes only from the overload below.
    /// </summary>
    public StartPurgeSyringe StartPurgeSyringe(  )
    {
      StartPurgeSyringe activityInstance = Session.CreateActivity<StartPurgeSyringe>();
      return activityInstance;
    }

    /// <summary>
    /// Timer is an int?, the same key name StartTimer, GetTimerElapsedTime and WaitForTimer use.
    /// </summary>
    public StartPurgeSyringe StartPurgeSyringe( int? Timer )
    {
      StartPurgeSyringe activityInstance = Session.CreateActivity<StartPurgeSyringe>();
      activityInstance["Timer"] = Timer;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public PushObject PushObject( IModuleReference Target )
    {
      PushObject activityInstance = Session.CreateActivity<PushObject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index, Force and SearchDistance. Force and SearchDistance are Quantity values passed
    /// through without any check.
    /// </summary>
    public PushObject PushObject( IModuleReference Target, int? Index, Quantity Force, Quantity SearchDistance )
    {
      PushObject activityInstance = Session.CreateActivity<PushObject>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Force"] = Force;
      activityInstance["SearchDistance"] = SearchDistance;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only. The penetration values are left unset.
    /// </summary>
    public StartSpmeDesorb StartSpmeDesorb( IModuleReference Target )
    {
      StartSpmeDesorb activityInstance = Session.CreateActivity<StartSpmeDesorb>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes PenetrationSpeed and FiberPenetrationDepth, the same two keys as StartSpmeAdsorb and
    /// StartSpmeInject.
    /// </summary>
    public StartSpmeDesorb StartSpmeDesorb( IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth )
    {
      StartSpmeDesorb activityInstance = Session.CreateActivity<StartSpmeDesorb>();
      activityInstance["Target"] = Target;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["FiberPenetrationDepth"] = FiberPenetrationDepth;
      return activityInstance;
    }

    /// <summary>
    /// The parameterless form writes nothing, so no ReferencePoint or movement keys come from this
    /// call.
    /// </summary>
    public MoveRelative MoveRelative(  )
    {
      MoveRelative activityInstance = Session.CreateActivity<MoveRelative>();
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys. MovementX, MovementY and MovementZ are three separate Quantity values.
    /// MoveAbsolute takes DestinationX, DestinationY and DestinationZ plus Part instead of a
    /// ReferencePoint.
    /// </summary>
    public MoveRelative MoveRelative( IModuleReference ReferencePoint, Quantity MovementX, Quantity MovementY, Quantity MovementZ, Quantity AccelerationFactor, int? DrfOption, bool? ForceDirectMovement )
    {
      MoveRelative activityInstance = Session.CreateActivity<MoveRelative>();
      activityInstance["ReferencePoint"] = ReferencePoint;
      activityInstance["MovementX"] = MovementX;
      activityInstance["MovementY"] = MovementY;
      activityInstance["MovementZ"] = MovementZ;
      activityInstance["AccelerationFactor"] = AccelerationFactor;
      activityInstance["DrfOption"] = DrfOption;
      activityInstance["ForceDirectMovement"] = ForceDirectMovement;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder. No distance is written; RetractNeedleGuide and MoveNeedleGuide are
    /// the builders that take one.
    /// </summary>
    public LowerNeedleGuide LowerNeedleGuide(  )
    {
      LowerNeedleGuide activityInstance = Session.CreateActivity<LowerNeedleGuide>();
      return activityInstance;
    }

    /// <summary>
    /// Writes the Agitator key only.
    /// </summary>
    public SetAgitator SetAgitator( IModuleReference Agitator )
    {
      SetAgitator activityInstance = Session.CreateActivity<SetAgitator>();
      activityInstance["Agitator"] = Agitator;
      return activityInstance;
    }

    /// <summary>
    /// Takes Speed before Agitator, unlike the one-argument form where Agitator is the only
    /// parameter, so positional calls must follow this order. Six keys are written, including Timer
    /// as an int?.
    /// </summary>
    public SetAgitator SetAgitator( Quantity Speed, IModuleReference Agitator, bool? State, Quantity OnTime, Quantity OffTime, int? Timer )
    {
      SetAgitator activityInstance = Session.CreateActivity<SetAgitator>();
      activityInstance["Speed"] = Speed;
      activityInstance["Agitator"] = Agitator;
      activityInstance["State"] = State;
      activityInstance["OnTime"] = OnTime;
      activityInstance["OffTime"] = OffTime;
      activityInstance["Timer"] = Timer;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only, mirroring OpenFlipTube.
    /// </summary>
    public CloseFlipTube CloseFlipTube( IModuleReference Target )
    {
      CloseFlipTube activityInstance = Session.CreateActivity<CloseFlipTube>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target and Index exactly as OpenFlipTube's two-argument form does.
    /// </summary>
    public CloseFlipTube CloseFlipTube( IModuleReference Target, int? Index )
    {
      CloseFlipTube activityInstance = Session.CreateActivity<CloseFlipTube>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public ValidateTemperatureControl ValidateTemperatureControl( IModuleReference Target )
    {
      ValidateTemperatureControl activityInstance = Session.CreateActivity<ValidateTemperatureControl>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes Volume only. FlowRate is left unset.
    /// </summary>
    public DispenseSyringe DispenseSyringe( Quantity Volume )
    {
      DispenseSyringe activityInstance = Session.CreateActivity<DispenseSyringe>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate. Both Quantity values are stored without conversion.
    /// </summary>
    public DispenseSyringe DispenseSyringe( Quantity Volume, Quantity FlowRate )
    {
      DispenseSyringe activityInstance = Session.CreateActivity<DispenseSyringe>();
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// Both Target and Temperature are required. Tolerance and the two flags are not written.
    /// </summary>
    public SetTemperature SetTemperature( IModuleReference Target, Quantity Temperature )
    {
      SetTemperature activityInstance = Session.CreateActivity<SetTemperature>();
      activityInstance["Target"] = Target;
      activityInstance["Temperature"] = Temperature;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. Wait here is a bool? key inside SetTemperature, separate from the Wait
    /// method of this helper.
    /// </summary>
    public SetTemperature SetTemperature( IModuleReference Target, Quantity Temperature, Quantity Tolerance, bool? MonitorTemperature, bool? Wait )
    {
      SetTemperature activityInstance = Session.CreateActivity<SetTemperature>();
      activityInstance["Target"] = Target;
      activityInstance["Temperature"] = Temperature;
      activityInstance["Tolerance"] = Tolerance;
      activityInstance["MonitorTemperature"] = MonitorTemperature;
      activityInstance["Wait"] = Wait;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes a single Target reference.
    /// </summary>
    public GLSIsLinerCapped GLSIsLinerCapped( IModuleReference Target )
    {
      GLSIsLinerCapped activityInstance = Session.CreateActivity<GLSIsLinerCapped>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes the Target key alone.
    /// </summary>
    public SwitchOffHeater SwitchOffHeater( IModuleReference Target )
    {
      SwitchOffHeater activityInstance = Session.CreateActivity<SwitchOffHeater>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Function is an int? stored without a range check.
    /// </summary>
    public SetSuctionCup SetSuctionCup( int? Function )
    {
      SetSuctionCup activityInstance = Session.CreateActivity<SetSuctionCup>();
      activityInstance["Function"] = Function;
      return activityInstance;
    }

    /// <summary>
    /// The only overload, and both Target and Index are required. SetActualVolume writes the same
    /// two keys plus Volume.
    /// </summary>
    public GetActualVolume GetActualVolume( IModuleReference Target, int? Index )
    {
      GetActualVolume activityInstance = Session.CreateActivity<GetActualVolume>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Writes Duration only. No Frequency is stored.
    /// </summary>
    public Beep Beep( Quantity Duration )
    {
      Beep activityInstance = Session.CreateActivity<Beep>();
      activityInstance["Duration"] = Duration;
      return activityInstance;
    }

    /// <summary>
    /// Adds Frequency. Both are Quantity values passed through as given.
    /// </summary>
    public Beep Beep( Quantity Duration, Quantity Frequency )
    {
      Beep activityInstance = Session.CreateActivity<Beep>();
      activityInstance["Duration"] = Duration;
      activityInstance["Frequency"] = Frequency;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. WipeOff and DepthReduction come from the overload below.
    /// </summary>
    public Depenetrate Depenetrate(  )
    {
      Depenetrate activityInstance = Session.CreateActivity<Depenetrate>();
      return activityInstance;
    }

    /// <summary>
    /// WipeOff is a bool? and DepthReduction a Quantity. Both are written even when null.
    /// </summary>
    public Depenetrate Depenetrate( bool? WipeOff, Quantity DepthReduction )
    {
      Depenetrate activityInstance = Session.CreateActivity<Depenetrate>();
      activityInstance["WipeOff"] = WipeOff;
      activityInstance["DepthReduction"] = DepthReduction;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GSTSetGrabObject GSTSetGrabObject(  )
    {
      GSTSetGrabObject activityInstance = Session.CreateActivity<GSTSetGrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes six keys. These are the GSTGrabObject parameters plus a leading Reset flag.
    /// </summary>
    public GSTSetGrabObject GSTSetGrabObject( bool? Reset, Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity MagnetDelay )
    {
      GSTSetGrabObject activityInstance = Session.CreateActivity<GSTSetGrabObject>();
      activityInstance["Reset"] = Reset;
      activityInstance["GrabDistance"] = GrabDistance;
      activityInstance["GrabSpeed"] = GrabSpeed;
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["MagnetDelay"] = MagnetDelay;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. The Part value is left unset.
    /// </summary>
    public GetArmPosition GetArmPosition(  )
    {
      GetArmPosition activityInstance = Session.CreateActivity<GetArmPosition>();
      return activityInstance;
    }

    /// <summary>
    /// Part is an int?, the same key name MoveAbsolute's long form writes.
    /// </summary>
    public GetArmPosition GetArmPosition( int? Part )
    {
      GetArmPosition activityInstance = Session.CreateActivity<GetArmPosition>();
      activityInstance["Part"] = Part;
      return activityInstance;
    }

    /// <summary>
    /// Writes Attachable only.
    /// </summary>
    public SetToolState SetToolState( IModuleReference Attachable )
    {
      SetToolState activityInstance = Session.CreateActivity<SetToolState>();
      activityInstance["Attachable"] = Attachable;
      return activityInstance;
    }

    /// <summary>
    /// Adds AttachmentState as a bool?, written even when null.
    /// </summary>
    public SetToolState SetToolState( IModuleReference Attachable, bool? AttachmentState )
    {
      SetToolState activityInstance = Session.CreateActivity<SetToolState>();
      activityInstance["Attachable"] = Attachable;
      activityInstance["AttachmentState"] = AttachmentState;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless. No destination keys are written.
    /// </summary>
    public MoveAbsolute MoveAbsolute(  )
    {
      MoveAbsolute activityInstance = Session.CreateActivity<MoveAbsolute>();
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys. DestinationX, DestinationY and DestinationZ are separate Quantity values,
    /// Part is an int?, and AccelerationFactor, DrfOption and ForceDirectMovement match
    /// MoveRelative's names and types.
    /// </summary>
    public MoveAbsolute MoveAbsolute( Quantity DestinationX, Quantity DestinationY, Quantity DestinationZ, int? Part, Quantity AccelerationFactor, int? DrfOption, bool? ForceDirectMovement )
    {
      MoveAbsolute activityInstance = Session.CreateActivity<MoveAbsolute>();
      activityInstance["DestinationX"] = DestinationX;
      activityInstance["DestinationY"] = DestinationY;
      activityInstance["DestinationZ"] = DestinationZ;
      activityInstance["Part"] = Part;
      activityInstance["AccelerationFactor"] = AccelerationFactor;
      activityInstance["DrfOption"] = DrfOption;
      activityInstance["ForceDirectMovement"] = ForceDirectMovement;
      return activityInstance;
    }

    /// <summary>
    /// Writes Vial only.
    /// </summary>
    public TransportVialHome TransportVialHome( IModuleReference Vial )
    {
      TransportVialHome activityInstance = Session.CreateActivity<TransportVialHome>();
      activityInstance["Vial"] = Vial;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. LeaveObject, LeaveDrawerOpen, MotionFactor and MotionOption carry the same
    /// names and types as in TransportVial.
    /// </summary>
    public TransportVialHome TransportVialHome( IModuleReference Vial, bool? LeaveObject, bool? LeaveDrawerOpen, Quantity MotionFactor, int? MotionOption )
    {
      TransportVialHome activityInstance = Session.CreateActivity<TransportVialHome>();
      activityInstance["Vial"] = Vial;
      activityInstance["LeaveObject"] = LeaveObject;
      activityInstance["LeaveDrawerOpen"] = LeaveDrawerOpen;
      activityInstance["MotionFactor"] = MotionFactor;
      activityInstance["MotionOption"] = MotionOption;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only, the same single-key shape as ResumeRotator.
    /// </summary>
    public PauseRotator PauseRotator( IModuleReference Target )
    {
      PauseRotator activityInstance = Session.CreateActivity<PauseRotator>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. Distance is left unset.
    /// </summary>
    public RetractNeedleGuide RetractNeedleGuide(  )
    {
      RetractNeedleGuide activityInstance = Session.CreateActivity<RetractNeedleGuide>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as RetractNeedleGuide(null) binds here and writes a null Distance entry.
    /// </summary>
    public RetractNeedleGuide RetractNeedleGuide( Quantity Distance )
    {
      RetractNeedleGuide activityInstance = Session.CreateActivity<RetractNeedleGuide>();
      activityInstance["Distance"] = Distance;
      return activityInstance;
    }

    /// <summary>
    /// Writes Stirrer only.
    /// </summary>
    public SetStirrer SetStirrer( IModuleReference Stirrer )
    {
      SetStirrer activityInstance = Session.CreateActivity<SetStirrer>();
      activityInstance["Stirrer"] = Stirrer;
      return activityInstance;
    }

    /// <summary>
    /// Stirrer is the first parameter here, unlike SetAgitator's long form, which takes Speed
    /// first. Five keys are written.
    /// </summary>
    public SetStirrer SetStirrer( IModuleReference Stirrer, Quantity Speed, bool? State, Quantity OnTime, Quantity OffTime )
    {
      SetStirrer activityInstance = Session.CreateActivity<SetStirrer>();
      activityInstance["Stirrer"] = Stirrer;
      activityInstance["Speed"] = Speed;
      activityInstance["State"] = State;
      activityInstance["OnTime"] = OnTime;
      activityInstance["OffTime"] = OffTime;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public StartSpmeInject StartSpmeInject( IModuleReference Target )
    {
      StartSpmeInject activityInstance = Session.CreateActivity<StartSpmeInject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds the penetration pair plus InjectedSignal, a module reference, and InjectedSignalMode,
    /// an int?, the same signal pair the injection helpers use.
    /// </summary>
    public StartSpmeInject StartSpmeInject( IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth, IModuleReference InjectedSignal, int? InjectedSignalMode )
    {
      StartSpmeInject activityInstance = Session.CreateActivity<StartSpmeInject>();
      activityInstance["Target"] = Target;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["FiberPenetrationDepth"] = FiberPenetrationDepth;
      activityInstance["InjectedSignal"] = InjectedSignal;
      activityInstance["InjectedSignalMode"] = InjectedSignalMode;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public DetectObjectContainer DetectObjectContainer( IModuleReference Target )
    {
      DetectObjectContainer activityInstance = Session.CreateActivity<DetectObjectContainer>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. EvaluateContainerCollision is a bool? written even when null.
    /// </summary>
    public DetectObjectContainer DetectObjectContainer( IModuleReference Target, int? Index, Quantity SearchDistance, Quantity DetectionCurrent, bool? EvaluateContainerCollision )
    {
      DetectObjectContainer activityInstance = Session.CreateActivity<DetectObjectContainer>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["SearchDistance"] = SearchDistance;
      activityInstance["DetectionCurrent"] = DetectionCurrent;
      activityInstance["EvaluateContainerCollision"] = EvaluateContainerCollision;
      return activityInstance;
    }

    /// <summary>
    /// Writes Injector only, like InjectSampleGC's short form.
    /// </summary>
    public FastInjectSampleGC FastInjectSampleGC( IModuleReference Injector )
    {
      FastInjectSampleGC activityInstance = Session.CreateActivity<FastInjectSampleGC>();
      activityInstance["Injector"] = Injector;
      return activityInstance;
    }

    /// <summary>
    /// Writes thirteen keys. WaitTimer comes before Timer in this parameter list, the reverse of
    /// InjectSampleGC. For example, FastInjectSampleGC(inj, sig, wt, tol, 1, 2, ...) stores
    /// WaitTimer = 1 and Timer = 2.
    /// </summary>
    public FastInjectSampleGC FastInjectSampleGC( IModuleReference Injector, IModuleReference InjectedSignal, Quantity WaitTime, Quantity TimerTolerance, int? WaitTimer, int? Timer, Quantity PenetrationDepth, Quantity Volume, Quantity AccelerationDistance, Quantity PenetrateOverlapDistance, Quantity DepenetrateOverlapDistance, Quantity PlungerRetractDelay, Quantity DepenetrationDelay )
    {
      FastInjectSampleGC activityInstance = Session.CreateActivity<FastInjectSampleGC>();
      activityInstance["Injector"] = Injector;
      activityInstance["InjectedSignal"] = InjectedSignal;
      activityInstance["WaitTime"] = WaitTime;
      activityInstance["TimerTolerance"] = TimerTolerance;
      activityInstance["WaitTimer"] = WaitTimer;
      activityInstance["Timer"] = Timer;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      activityInstance["Volume"] = Volume;
      activityInstance["AccelerationDistance"] = AccelerationDistance;
      activityInstance["PenetrateOverlapDistance"] = PenetrateOverlapDistance;
      activityInstance["DepenetrateOverlapDistance"] = DepenetrateOverlapDistance;
      activityInstance["PlungerRetractDelay"] = PlungerRetractDelay;
      activityInstance["DepenetrationDelay"] = DepenetrationDelay;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GLSSetGrabObject GLSSetGrabObject(  )
    {
      GLSSetGrabObject activityInstance = Session.CreateActivity<GLSSetGrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys: Reset, then the grab and retract distances, without the GrabSpeed that the
    /// GST variant takes.
    /// </summary>
    public GLSSetGrabObject GLSSetGrabObject( bool? Reset, Quantity GrabDistance, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter )
    {
      GLSSetGrabObject activityInstance = Session.CreateActivity<GLSSetGrabObject>();
      activityInstance["Reset"] = Reset;
      activityInstance["GrabDistance"] = GrabDistance;
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Signal key.
    /// </summary>
    public WaitForSyncSignal WaitForSyncSignal( IModuleReference Signal )
    {
      WaitForSyncSignal activityInstance = Session.CreateActivity<WaitForSyncSignal>();
      activityInstance["Signal"] = Signal;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public ResetAfterSample ResetAfterSample(  )
    {
      ResetAfterSample activityInstance = Session.CreateActivity<ResetAfterSample>();
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys. Volume is left unset.
    /// </summary>
    public StopPurgeSyringe StopPurgeSyringe(  )
    {
      StopPurgeSyringe activityInstance = Session.CreateActivity<StopPurgeSyringe>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as StopPurgeSyringe(null) binds here and stores a null Volume.
    /// </summary>
    public StopPurgeSyringe StopPurgeSyringe( Quantity Volume )
    {
      StopPurgeSyringe activityInstance = Session.CreateActivity<StopPurgeSyringe>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public ReadBarcode ReadBarcode( IModuleReference Target )
    {
      ReadBarcode activityInstance = Session.CreateActivity<ReadBarcode>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys. ExpectedBarcode is a string stored as passed and is not compared with
    /// anything here. Home is an int?, as in TransportVial.
    /// </summary>
    public ReadBarcode ReadBarcode( IModuleReference Target, int? Index, int? Home, string ExpectedBarcode, Quantity MotionFactor, int? MotionOption, Quantity VerticalClearance )
    {
      ReadBarcode activityInstance = Session.CreateActivity<ReadBarcode>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Home"] = Home;
      activityInstance["ExpectedBarcode"] = ExpectedBarcode;
      activityInstance["MotionFactor"] = MotionFactor;
      activityInstance["MotionOption"] = MotionOption;
      activityInstance["VerticalClearance"] = VerticalClearance;
      return activityInstance;
    }

    /// <summary>
    /// Writes Injector only.
    /// </summary>
    public MultiStageInjectSampleGc MultiStageInjectSampleGc( IModuleReference Injector )
    {
      MultiStageInjectSampleGc activityInstance = Session.CreateActivity<MultiStageInjectSampleGc>();
      activityInstance["Injector"] = Injector;
      return activityInstance;
    }

    /// <summary>
    /// Writes seventeen keys. Phase1 has volume, flow rate, depth and speed, Phase2 only a flow
    /// rate, and Phase3 volume, flow rate and depth, exactly as the parameters list them. The
    /// trailing Timer, WaitTimer and InjectedSignalMode follow InjectSampleGC's order.
    /// </summary>
    public MultiStageInjectSampleGc MultiStageInjectSampleGc( IModuleReference Injector, IModuleReference InjectedSignal, Quantity Phase1Volume, Quantity Phase1FlowRate, Quantity Phase1PenetrationDepth, Quantity Phase1PenetrationSpeed, Quantity Phase2FlowRate, Quantity Phase3Volume, Quantity Phase3FlowRate, Quantity Phase3PenetrationDepth, Quantity PreDelay, Quantity PostDelay, Quantity WaitTime, Quantity TimerTolerance, int? Timer, int? WaitTimer, int? InjectedSignalMode )
    {
      MultiStageInjectSampleGc activityInstance = Session.CreateActivity<MultiStageInjectSampleGc>();
      activityInstance["Injector"] = Injector;
      activityInstance["InjectedSignal"] = InjectedSignal;
      activityInstance["Phase1Volume"] = Phase1Volume;
      activityInstance["Phase1FlowRate"] = Phase1FlowRate;
      activityInstance["Phase1PenetrationDepth"] = Phase1PenetrationDepth;
      activityInstance["Phase1PenetrationSpeed"] = Phase1PenetrationSpeed;
      activityInstance["Phase2FlowRate"] = Phase2FlowRate;
      activityInstance["Phase3Volume"] = Phase3Volume;
      activityInstance["Phase3FlowRate"] = Phase3FlowRate;
      activityInstance["Phase3PenetrationDepth"] = Phase3PenetrationDepth;
      activityInstance["PreDelay"] = PreDelay;
      activityInstance["PostDelay"] = PostDelay;
      activityInstance["WaitTime"] = WaitTime;
      activityInstance["TimerTolerance"] = TimerTolerance;
      activityInstance["Timer"] = Timer;
      activityInstance["WaitTimer"] = WaitTimer;
      activityInstance["InjectedSignalMode"] = InjectedSignalMode;
      return activityInstance;
    }

    /// <summary>
    /// Target, Type and Position are all required. Type is an int? and Position is a module
    /// reference.
    /// </summary>
    public SetVolatilePosition SetVolatilePosition( IModuleReference Target, int? Type, IModuleReference Position )
    {
      SetVolatilePosition activityInstance = Session.CreateActivity<SetVolatilePosition>();
      activityInstance["Target"] = Target;
      activityInstance["Type"] = Type;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Adds PositionIndex and OnTopOfPosition. Both are written even when null.
    /// </summary>
    public SetVolatilePosition SetVolatilePosition( IModuleReference Target, int? Type, IModuleReference Position, int? PositionIndex, bool? OnTopOfPosition )
    {
      SetVolatilePosition activityInstance = Session.CreateActivity<SetVolatilePosition>();
      activityInstance["Target"] = Target;
      activityInstance["Type"] = Type;
      activityInstance["Position"] = Position;
      activityInstance["PositionIndex"] = PositionIndex;
      activityInstance["OnTopOfPosition"] = OnTopOfPosition;
      return activityInstance;
    }

    /// <summary>
    /// The only overload, writing the Timer number that GetTimerElapsedTime and WaitForTimer also
    /// key on.
    /// </summary>
    public StartTimer StartTimer( int? Timer )
    {
      StartTimer activityInstance = Session.CreateActivity<StartTimer>();
      activityInstance["Timer"] = Timer;
      return activityInstance;
    }

    /// <summary>
    /// Writes Movement only.
    /// </summary>
    public MoveNeedleGuide MoveNeedleGuide( Quantity Movement )
    {
      MoveNeedleGuide activityInstance = Session.CreateActivity<MoveNeedleGuide>();
      activityInstance["Movement"] = Movement;
      return activityInstance;
    }

    /// <summary>
    /// Has the same shape as MovePlunger's long form, except that the second key is
    /// AccelerationFactor rather than Speed.
    /// </summary>
    public MoveNeedleGuide MoveNeedleGuide( Quantity Movement, Quantity AccelerationFactor, bool? IsRelativeMovement )
    {
      MoveNeedleGuide activityInstance = Session.CreateActivity<MoveNeedleGuide>();
      activityInstance["Movement"] = Movement;
      activityInstance["AccelerationFactor"] = AccelerationFactor;
      activityInstance["IsRelativeMovement"] = IsRelativeMovement;
      return activityInstance;
    }

    /// <summary>
    /// Writes the LiquidClass reference only.
    /// </summary>
    public UseLiquidClass UseLiquidClass( IModuleReference LiquidClass )
    {
      UseLiquidClass activityInstance = Session.CreateActivity<UseLiquidClass>();
      activityInstance["LiquidClass"] = LiquidClass;
      return activityInstance;
    }

    /// <summary>
    /// Adds MultiDispense as a bool?, written even when null.
    /// </summary>
    public UseLiquidClass UseLiquidClass( IModuleReference LiquidClass, bool? MultiDispense )
    {
      UseLiquidClass activityInstance = Session.CreateActivity<UseLiquidClass>();
      activityInstance["LiquidClass"] = LiquidClass;
      activityInstance["MultiDispense"] = MultiDispense;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public SetAttachmentState SetAttachmentState( IModuleReference Target )
    {
      SetAttachmentState activityInstance = Session.CreateActivity<SetAttachmentState>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys. Compared with SetContactState it adds Mode, an int?, and Offset is again
    /// an EuclideanVector.
    /// </summary>
    public SetAttachmentState SetAttachmentState( IModuleReference Target, bool? State, int? Mode, EuclideanVector Offset )
    {
      SetAttachmentState activityInstance = Session.CreateActivity<SetAttachmentState>();
      activityInstance["Target"] = Target;
      activityInstance["State"] = State;
      activityInstance["Mode"] = Mode;
      activityInstance["Offset"] = Offset;
      return activityInstance;
    }

    /// <summary>
    /// Writes ReferencePoint only.
    /// </summary>
    public MoveToPosition MoveToPosition( IModuleReference ReferencePoint )
    {
      MoveToPosition activityInstance = Session.CreateActivity<MoveToPosition>();
      activityInstance["ReferencePoint"] = ReferencePoint;
      return activityInstance;
    }

    /// <summary>
    /// Writes eight keys. Compared with MoveRelative it adds SearchDistance and UseTouchDown and
    /// has no DrfOption.
    /// </summary>
    public MoveToPosition MoveToPosition( IModuleReference ReferencePoint, Quantity MovementX, Quantity MovementY, Quantity MovementZ, Quantity SearchDistance, Quantity AccelerationFactor, bool? UseTouchDown, bool? ForceDirectMovement )
    {
      MoveToPosition activityInstance = Session.CreateActivity<MoveToPosition>();
      activityInstance["ReferencePoint"] = ReferencePoint;
      activityInstance["MovementX"] = MovementX;
      activityInstance["MovementY"] = MovementY;
      activityInstance["MovementZ"] = MovementZ;
      activityInstance["SearchDistance"] = SearchDistance;
      activityInstance["AccelerationFactor"] = AccelerationFactor;
      activityInstance["UseTouchDown"] = UseTouchDown;
      activityInstance["ForceDirectMovement"] = ForceDirectMovement;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Position is an int? here, not a Quantity as in MoveValveDrive.
    /// </summary>
    public SwitchGasValve SwitchGasValve( IModuleReference Target, int? Position )
    {
      SwitchGasValve activityInstance = Session.CreateActivity<SwitchGasValve>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// The only method whose single argument is an EuclideanVector. It is stored under Destination,
    /// the same key name MoveAttachedObjectOnto uses for a module reference, so the value type
    /// under a key depends on the activity type.
    /// </summary>
    public ObstacleAvoidanceTest ObstacleAvoidanceTest( EuclideanVector Destination )
    {
      ObstacleAvoidanceTest activityInstance = Session.CreateActivity<ObstacleAvoidanceTest>();
      activityInstance["Destination"] = Destination;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Signal and Time are both required, and Time is a Quantity.
    /// </summary>
    public SetScheduledSignal SetScheduledSignal( IModuleReference Signal, Quantity Time )
    {
      SetScheduledSignal activityInstance = Session.CreateActivity<SetScheduledSignal>();
      activityInstance["Signal"] = Signal;
      activityInstance["Time"] = Time;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public ApproachObject ApproachObject( IModuleReference Target )
    {
      ApproachObject activityInstance = Session.CreateActivity<ApproachObject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes nine keys. OffsetX, OffsetY and OffsetZ are three separate Quantity values rather
    /// than an EuclideanVector as in SetContactState.
    /// </summary>
    public ApproachObject ApproachObject( IModuleReference Target, int? Index, bool? OpenCoverPlate, Quantity MotionFactor, int? MotionOption, Quantity OffsetX, Quantity OffsetY, Quantity OffsetZ, bool? TransportAttachedObjectIntoContainer )
    {
      ApproachObject activityInstance = Session.CreateActivity<ApproachObject>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["OpenCoverPlate"] = OpenCoverPlate;
      activityInstance["MotionFactor"] = MotionFactor;
      activityInstance["MotionOption"] = MotionOption;
      activityInstance["OffsetX"] = OffsetX;
      activityInstance["OffsetY"] = OffsetY;
      activityInstance["OffsetZ"] = OffsetZ;
      activityInstance["TransportAttachedObjectIntoContainer"] = TransportAttachedObjectIntoContainer;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public SetRotator SetRotator( IModuleReference Target )
    {
      SetRotator activityInstance = Session.CreateActivity<SetRotator>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes six keys, including WaitForConstSpeed, the same flag SetCentrifuge's long form
    /// writes.
    /// </summary>
    public SetRotator SetRotator( IModuleReference Target, Quantity Speed, bool? State, Quantity OnTime, Quantity OffTime, bool? WaitForConstSpeed )
    {
      SetRotator activityInstance = Session.CreateActivity<SetRotator>();
      activityInstance["Target"] = Target;
      activityInstance["Speed"] = Speed;
      activityInstance["State"] = State;
      activityInstance["OnTime"] = OnTime;
      activityInstance["OffTime"] = OffTime;
      activityInstance["WaitForConstSpeed"] = WaitForConstSpeed;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public MoveToObject MoveToObject( IModuleReference Target )
    {
      MoveToObject activityInstance = Session.CreateActivity<MoveToObject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. CutFoil, OpenCoverPlate and UseTouchDown are bool? values written even
    /// when null.
    /// </summary>
    public MoveToObject MoveToObject( IModuleReference Target, int? Index, bool? CutFoil, bool? OpenCoverPlate, bool? UseTouchDown )
    {
      MoveToObject activityInstance = Session.CreateActivity<MoveToObject>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["CutFoil"] = CutFoil;
      activityInstance["OpenCoverPlate"] = OpenCoverPlate;
      activityInstance["UseTouchDown"] = UseTouchDown;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public DetectObject DetectObject( IModuleReference Target )
    {
      DetectObject activityInstance = Session.CreateActivity<DetectObject>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. CoverPlateIsOpen is a bool?, and SearchDistance and DetectionCurrent are
    /// Quantity values stored as given.
    /// </summary>
    public DetectObject DetectObject( IModuleReference Target, int? Index, bool? CoverPlateIsOpen, Quantity SearchDistance, Quantity DetectionCurrent )
    {
      DetectObject activityInstance = Session.CreateActivity<DetectObject>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["CoverPlateIsOpen"] = CoverPlateIsOpen;
      activityInstance["SearchDistance"] = SearchDistance;
      activityInstance["DetectionCurrent"] = DetectionCurrent;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public PurgeVial PurgeVial( IModuleReference Target )
    {
      PurgeVial activityInstance = Session.CreateActivity<PurgeVial>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds PurgeTime and PenetrationDepth. Both are Quantity values with no check here.
    /// </summary>
    public PurgeVial PurgeVial( IModuleReference Target, Quantity PurgeTime, Quantity PenetrationDepth )
    {
      PurgeVial activityInstance = Session.CreateActivity<PurgeVial>();
      activityInstance["Target"] = Target;
      activityInstance["PurgeTime"] = PurgeTime;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      return activityInstance;
    }

    /// <summary>
    /// Timer and Time are both required. Timer is the int? shared with StartTimer.
    /// </summary>
    public WaitForTimer WaitForTimer( int? Timer, Quantity Time )
    {
      WaitForTimer activityInstance = Session.CreateActivity<WaitForTimer>();
      activityInstance["Timer"] = Timer;
      activityInstance["Time"] = Time;
      return activityInstance;
    }

    /// <summary>
    /// Adds Tolerance. It is written even when null, unlike in the two-argument form.
    /// </summary>
    public WaitForTimer WaitForTimer( int? Timer, Quantity Time, Quantity Tolerance )
    {
      WaitForTimer activityInstance = Session.CreateActivity<WaitForTimer>();
      activityInstance["Timer"] = Timer;
      activityInstance["Time"] = Time;
      activityInstance["Tolerance"] = Tolerance;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public PenetrateWithConstForce PenetrateWithConstForce( IModuleReference Target )
    {
      PenetrateWithConstForce activityInstance = Session.CreateActivity<PenetrateWithConstForce>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index, written even when null.
    /// </summary>
    public PenetrateWithConstForce PenetrateWithConstForce( IModuleReference Target, int? Index )
    {
      PenetrateWithConstForce activityInstance = Session.CreateActivity<PenetrateWithConstForce>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GLSSetReleaseObject GLSSetReleaseObject(  )
    {
      GLSSetReleaseObject activityInstance = Session.CreateActivity<GLSSetReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// Reset and RetractDistanceAfter are both written. This is the GLS counterpart of
    /// GSTSetReleaseObject without MagnetDelay.
    /// </summary>
    public GLSSetReleaseObject GLSSetReleaseObject( bool? Reset, Quantity RetractDistanceAfter )
    {
      GLSSetReleaseObject activityInstance = Session.CreateActivity<GLSSetReleaseObject>();
      activityInstance["Reset"] = Reset;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. All three keys are required, matching GetActualVolume's Target and Index
    /// plus a Volume.
    /// </summary>
    public SetActualVolume SetActualVolume( IModuleReference Target, int? Index, Quantity Volume )
    {
      SetActualVolume activityInstance = Session.CreateActivity<SetActualVolume>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Source and Destination are both required. All other transport keys are left unset.
    /// </summary>
    public TransportVial TransportVial( IModuleReference Source, IModuleReference Destination )
    {
      TransportVial activityInstance = Session.CreateActivity<TransportVial>();
      activityInstance["Source"] = Source;
      activityInstance["Destination"] = Destination;
      return activityInstance;
    }

    /// <summary>
    /// Writes nine keys. DestinationIndex and Home are int? values, and
    /// NeedleTransportPenetrationDepth matches DisposeVial's long form.
    /// </summary>
    public TransportVial TransportVial( IModuleReference Source, IModuleReference Destination, int? DestinationIndex, int? Home, bool? LeaveObject, bool? LeaveDrawerOpen, Quantity NeedleTransportPenetrationDepth, Quantity MotionFactor, int? MotionOption )
    {
      TransportVial activityInstance = Session.CreateActivity<TransportVial>();
      activityInstance["Source"] = Source;
      activityInstance["Destination"] = Destination;
      activityInstance["DestinationIndex"] = DestinationIndex;
      activityInstance["Home"] = Home;
      activityInstance["LeaveObject"] = LeaveObject;
      activityInstance["LeaveDrawerOpen"] = LeaveDrawerOpen;
      activityInstance["NeedleTransportPenetrationDepth"] = NeedleTransportPenetrationDepth;
      activityInstance["MotionFactor"] = MotionFactor;
      activityInstance["MotionOption"] = MotionOption;
      return activityInstance;
    }

    /// <summary>
    /// No Tool key is written. The overload below is the one that names a tool.
    /// </summary>
    public ChangeTool ChangeTool(  )
    {
      ChangeTool activityInstance = Session.CreateActivity<ChangeTool>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as ChangeTool(null) binds here and stores a null Tool entry.
    /// </summary>
    public ChangeTool ChangeTool( IModuleReference Tool )
    {
      ChangeTool activityInstance = Session.CreateActivity<ChangeTool>();
      activityInstance["Tool"] = Tool;
      return activityInstance;
    }

    /// <summary>
    /// Target and Position are required. Position is a Quantity here, unlike the int? positions of
    /// the valve helpers.
    /// </summary>
    public MoveValveDrive MoveValveDrive( IModuleReference Target, Quantity Position )
    {
      MoveValveDrive activityInstance = Session.CreateActivity<MoveValveDrive>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Adds Velocity as a Quantity, stored as given.
    /// </summary>
    public MoveValveDrive MoveValveDrive( IModuleReference Target, Quantity Position, Quantity Velocity )
    {
      MoveValveDrive activityInstance = Session.CreateActivity<MoveValveDrive>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      activityInstance["Velocity"] = Velocity;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public ScrewCap ScrewCap( IModuleReference Target )
    {
      ScrewCap activityInstance = Session.CreateActivity<ScrewCap>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds HeightCheck, a bool?, and HeightCheckMaxDeviation, a Quantity. Both are written even
    /// when null.
    /// </summary>
    public ScrewCap ScrewCap( IModuleReference Target, bool? HeightCheck, Quantity HeightCheckMaxDeviation )
    {
      ScrewCap activityInstance = Session.CreateActivity<ScrewCap>();
      activityInstance["Target"] = Target;
      activityInstance["HeightCheck"] = HeightCheck;
      activityInstance["HeightCheckMaxDeviation"] = HeightCheckMaxDeviation;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public IsStepperMoving IsStepperMoving( IModuleReference Target )
    {
      IsStepperMoving activityInstance = Session.CreateActivity<IsStepperMoving>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes only the Target key.
    /// </summary>
    public CalibrateDeCapper CalibrateDeCapper( IModuleReference Target )
    {
      CalibrateDeCapper activityInstance = Session.CreateActivity<CalibrateDeCapper>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GenericGripperGrip GenericGripperGrip(  )
    {
      GenericGripperGrip activityInstance = Session.CreateActivity<GenericGripperGrip>();
      return activityInstance;
    }

    /// <summary>
    /// GripForce is a Quantity and GripDirection an int?. Both are stored as given.
    /// </summary>
    public GenericGripperGrip GenericGripperGrip( Quantity GripForce, int? GripDirection )
    {
      GenericGripperGrip activityInstance = Session.CreateActivity<GenericGripperGrip>();
      activityInstance["GripForce"] = GripForce;
      activityInstance["GripDirection"] = GripDirection;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless, and this helper offers no overload with arguments for it.
    /// </summary>
    public GripperGrip GripperGrip(  )
    {
      GripperGrip activityInstance = Session.CreateActivity<GripperGrip>();
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public EmptyTip EmptyTip(  )
    {
      EmptyTip activityInstance = Session.CreateActivity<EmptyTip>();
      return activityInstance;
    }

    /// <summary>
    /// Writes FlowRate, DispenseDelay and MoveToWaste. The bool? flag is stored even when null.
    /// </summary>
    public EmptyTip EmptyTip( Quantity FlowRate, Quantity DispenseDelay, bool? MoveToWaste )
    {
      EmptyTip activityInstance = Session.CreateActivity<EmptyTip>();
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["DispenseDelay"] = DispenseDelay;
      activityInstance["MoveToWaste"] = MoveToWaste;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public GetStepperPosition GetStepperPosition( IModuleReference Target )
    {
      GetStepperPosition activityInstance = Session.CreateActivity<GetStepperPosition>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes Source only.
    /// </summary>
    public GLSCapLiner GLSCapLiner( IModuleReference Source )
    {
      GLSCapLiner activityInstance = Session.CreateActivity<GLSCapLiner>();
      activityInstance["Source"] = Source;
      return activityInstance;
    }

    /// <summary>
    /// Adds Cdcs, a second module reference written even when null.
    /// </summary>
    public GLSCapLiner GLSCapLiner( IModuleReference Source, IModuleReference Cdcs )
    {
      GLSCapLiner activityInstance = Session.CreateActivity<GLSCapLiner>();
      activityInstance["Source"] = Source;
      activityInstance["Cdcs"] = Cdcs;
      return activityInstance;
    }

    /// <summary>
    /// Writes the Target key only.
    /// </summary>
    public GetCentrifugeRotorTemperature GetCentrifugeRotorTemperature( IModuleReference Target )
    {
      GetCentrifugeRotorTemperature activityInstance = Session.CreateActivity<GetCentrifugeRotorTemperature>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GenericGripperReleaseObject GenericGripperReleaseObject(  )
    {
      GenericGripperReleaseObject activityInstance = Session.CreateActivity<GenericGripperReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys: the two retract distances, RelReleaseDistance, and ReleaseDirection as an
    /// int?.
    /// </summary>
    public GenericGripperReleaseObject GenericGripperReleaseObject( Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity RelReleaseDistance, int? ReleaseDirection )
    {
      GenericGripperReleaseObject activityInstance = Session.CreateActivity<GenericGripperReleaseObject>();
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["RelReleaseDistance"] = RelReleaseDistance;
      activityInstance["ReleaseDirection"] = ReleaseDirection;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public ReleasePressure ReleasePressure( IModuleReference Target )
    {
      ReleasePressure activityInstance = Session.CreateActivity<ReleasePressure>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds ReleaseTime, a Quantity written even when null.
    /// </summary>
    public ReleasePressure ReleasePressure( IModuleReference Target, Quantity ReleaseTime )
    {
      ReleasePressure activityInstance = Session.CreateActivity<ReleasePressure>();
      activityInstance["Target"] = Target;
      activityInstance["ReleaseTime"] = ReleaseTime;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public DropTip DropTip(  )
    {
      DropTip activityInstance = Session.CreateActivity<DropTip>();
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Position is an int? stored without a range check.
    /// </summary>
    public GSTOperatemVAPLocking GSTOperatemVAPLocking( IModuleReference Target, int? Position )
    {
      GSTOperatemVAPLocking activityInstance = Session.CreateActivity<GSTOperatemVAPLocking>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Target and Volume are both required. Index and the three detection flags are left unset.
    /// </summary>
    public AspirateTipWithLiquidClass AspirateTipWithLiquidClass( IModuleReference Target, Quantity Volume )
    {
      AspirateTipWithLiquidClass activityInstance = Session.CreateActivity<AspirateTipWithLiquidClass>();
      activityInstance["Target"] = Target;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes six keys. UseLLD, DoDetection and CheckVolume are bool? values, each written even
    /// when null.
    /// </summary>
    public AspirateTipWithLiquidClass AspirateTipWithLiquidClass( IModuleReference Target, int? Index, Quantity Volume, bool? UseLLD, bool? DoDetection, bool? CheckVolume )
    {
      AspirateTipWithLiquidClass activityInstance = Session.CreateActivity<AspirateTipWithLiquidClass>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Volume"] = Volume;
      activityInstance["UseLLD"] = UseLLD;
      activityInstance["DoDetection"] = DoDetection;
      activityInstance["CheckVolume"] = CheckVolume;
      return activityInstance;
    }

    /// <summary>
    /// The stepper helpers take plain double? values rather than Quantity, so no unit travels with
    /// the number. For example, MoveStepperRelative(m, 2.5) stores the bare 2.5 under Position.
    /// </summary>
    public MoveStepperRelative MoveStepperRelative( IModuleReference Target, double? Position )
    {
      MoveStepperRelative activityInstance = Session.CreateActivity<MoveStepperRelative>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Adds Velocity and Acceleration as double? values and WaitForTerm as a bool?. All five keys
    /// are written.
    /// </summary>
    public MoveStepperRelative MoveStepperRelative( IModuleReference Target, double? Position, double? Velocity, double? Acceleration, bool? WaitForTerm )
    {
      MoveStepperRelative activityInstance = Session.CreateActivity<MoveStepperRelative>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      activityInstance["Velocity"] = Velocity;
      activityInstance["Acceleration"] = Acceleration;
      activityInstance["WaitForTerm"] = WaitForTerm;
      return activityInstance;
    }

    /// <summary>
    /// Dilutor and Volume are both required.
    /// </summary>
    public DispenseDilutor DispenseDilutor( IModuleReference Dilutor, Quantity Volume )
    {
      DispenseDilutor activityInstance = Session.CreateActivity<DispenseDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate, written even when null.
    /// </summary>
    public DispenseDilutor DispenseDilutor( IModuleReference Dilutor, Quantity Volume, Quantity FlowRate )
    {
      DispenseDilutor activityInstance = Session.CreateActivity<DispenseDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Position is a double? stored as given, as in the other stepper helpers.
    /// </summary>
    public SetStepperPosition SetStepperPosition( IModuleReference Target, double? Position )
    {
      SetStepperPosition activityInstance = Session.CreateActivity<SetStepperPosition>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Writes Volume only.
    /// </summary>
    public AirgapTip AirgapTip( Quantity Volume )
    {
      AirgapTip activityInstance = Session.CreateActivity<AirgapTip>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate, a Quantity stored without conversion.
    /// </summary>
    public AirgapTip AirgapTip( Quantity Volume, Quantity FlowRate )
    {
      AirgapTip activityInstance = Session.CreateActivity<AirgapTip>();
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public UnscrewCap UnscrewCap( IModuleReference Target )
    {
      UnscrewCap activityInstance = Session.CreateActivity<UnscrewCap>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Retighten and SlipCheck as bool? values, written even when null.
    /// </summary>
    public UnscrewCap UnscrewCap( IModuleReference Target, bool? Retighten, bool? SlipCheck )
    {
      UnscrewCap activityInstance = Session.CreateActivity<UnscrewCap>();
      activityInstance["Target"] = Target;
      activityInstance["Retighten"] = Retighten;
      activityInstance["SlipCheck"] = SlipCheck;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public ParkToolAdapter ParkToolAdapter(  )
    {
      ParkToolAdapter activityInstance = Session.CreateActivity<ParkToolAdapter>();
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GSTGrabObject GSTGrabObject(  )
    {
      GSTGrabObject activityInstance = Session.CreateActivity<GSTGrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys: the GSTSetGrabObject set without its leading Reset flag.
    /// </summary>
    public GSTGrabObject GSTGrabObject( Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity MagnetDelay )
    {
      GSTGrabObject activityInstance = Session.CreateActivity<GSTGrabObject>();
      activityInstance["GrabDistance"] = GrabDistance;
      activityInstance["GrabSpeed"] = GrabSpeed;
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["MagnetDelay"] = MagnetDelay;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public GenericGripperRelease GenericGripperRelease(  )
    {
      GenericGripperRelease activityInstance = Session.CreateActivity<GenericGripperRelease>();
      return activityInstance;
    }

    /// <summary>
    /// Writes RelReleaseDistance and ReleaseDirection, the same pair GenericGripperReleaseObject's
    /// long form ends with.
    /// </summary>
    public GenericGripperRelease GenericGripperRelease( Quantity RelReleaseDistance, int? ReleaseDirection )
    {
      GenericGripperRelease activityInstance = Session.CreateActivity<GenericGripperRelease>();
      activityInstance["RelReleaseDistance"] = RelReleaseDistance;
      activityInstance["ReleaseDirection"] = ReleaseDirection;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GLSGrabObject GLSGrabObject(  )
    {
      GLSGrabObject activityInstance = Session.CreateActivity<GLSGrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes three keys: GrabDistance and the two retract distances.
    /// </summary>
    public GLSGrabObject GLSGrabObject( Quantity GrabDistance, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter )
    {
      GLSGrabObject activityInstance = Session.CreateActivity<GLSGrabObject>();
      activityInstance["GrabDistance"] = GrabDistance;
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      return activityInstance;
    }

    /// <summary>
    /// Target and Volume are both required.
    /// </summary>
    public DispenseTipWithLiquidClass DispenseTipWithLiquidClass( IModuleReference Target, Quantity Volume )
    {
      DispenseTipWithLiquidClass activityInstance = Session.CreateActivity<DispenseTipWithLiquidClass>();
      activityInstance["Target"] = Target;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys. Unlike the aspirate counterpart there is no DoDetection or CheckVolume key
    /// here.
    /// </summary>
    public DispenseTipWithLiquidClass DispenseTipWithLiquidClass( IModuleReference Target, int? Index, Quantity Volume, bool? UseLLD )
    {
      DispenseTipWithLiquidClass activityInstance = Session.CreateActivity<DispenseTipWithLiquidClass>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Volume"] = Volume;
      activityInstance["UseLLD"] = UseLLD;
      return activityInstance;
    }

    /// <summary>
    /// Writes ThermalMixer only.
    /// </summary>
    public SetThermalMixer SetThermalMixer( IModuleReference ThermalMixer )
    {
      SetThermalMixer activityInstance = Session.CreateActivity<SetThermalMixer>();
      activityInstance["ThermalMixer"] = ThermalMixer;
      return activityInstance;
    }

    /// <summary>
    /// State is the last parameter here, while in SetStirrer it comes before OnTime. Positional
    /// callers moving between the two must reorder.
    /// </summary>
    public SetThermalMixer SetThermalMixer( IModuleReference ThermalMixer, Quantity Speed, Quantity OnTime, Quantity OffTime, bool? State )
    {
      SetThermalMixer activityInstance = Session.CreateActivity<SetThermalMixer>();
      activityInstance["ThermalMixer"] = ThermalMixer;
      activityInstance["Speed"] = Speed;
      activityInstance["OnTime"] = OnTime;
      activityInstance["OffTime"] = OffTime;
      activityInstance["State"] = State;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public ReturnTip ReturnTip(  )
    {
      ReturnTip activityInstance = Session.CreateActivity<ReturnTip>();
      return activityInstance;
    }

    /// <summary>
    /// Writes four keys. StripForce and DropInAir use the same names and types as DisposeTip's long
    /// form.
    /// </summary>
    public ReturnTip ReturnTip( Quantity DropForce, Quantity StripForce, bool? EmptyTipInWaste, bool? DropInAir )
    {
      ReturnTip activityInstance = Session.CreateActivity<ReturnTip>();
      activityInstance["DropForce"] = DropForce;
      activityInstance["StripForce"] = StripForce;
      activityInstance["EmptyTipInWaste"] = EmptyTipInWaste;
      activityInstance["DropInAir"] = DropInAir;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public ParkDeCapper ParkDeCapper( IModuleReference Target )
    {
      ParkDeCapper activityInstance = Session.CreateActivity<ParkDeCapper>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Dilutor and Volume are both required.
    /// </summary>
    public DeliverLiquidDilutor DeliverLiquidDilutor( IModuleReference Dilutor, Quantity Volume )
    {
      DeliverLiquidDilutor activityInstance = Session.CreateActivity<DeliverLiquidDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys. SolventPort and DeliveryPort are int? values stored without checking them
    /// against the dilutor.
    /// </summary>
    public DeliverLiquidDilutor DeliverLiquidDilutor( IModuleReference Dilutor, Quantity Volume, Quantity AspirateFlowRate, Quantity AspiratePullupDelay, Quantity DispenseFlowRate, int? SolventPort, int? DeliveryPort )
    {
      DeliverLiquidDilutor activityInstance = Session.CreateActivity<DeliverLiquidDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      activityInstance["AspirateFlowRate"] = AspirateFlowRate;
      activityInstance["AspiratePullupDelay"] = AspiratePullupDelay;
      activityInstance["DispenseFlowRate"] = DispenseFlowRate;
      activityInstance["SolventPort"] = SolventPort;
      activityInstance["DeliveryPort"] = DeliveryPort;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public HomeStepper HomeStepper( IModuleReference Target )
    {
      HomeStepper activityInstance = Session.CreateActivity<HomeStepper>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Direction is an int? and Velocity a double?. Both are written even when null.
    /// </summary>
    public HomeStepper HomeStepper( IModuleReference Target, int? Direction, double? Velocity )
    {
      HomeStepper activityInstance = Session.CreateActivity<HomeStepper>();
      activityInstance["Target"] = Target;
      activityInstance["Direction"] = Direction;
      activityInstance["Velocity"] = Velocity;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. RelDistance is a Quantity, while the absolute counterpart takes
    /// AbsDistance.
    /// </summary>
    public GenericGripperMoveAdapterRelative GenericGripperMoveAdapterRelative( Quantity RelDistance )
    {
      GenericGripperMoveAdapterRelative activityInstance = Session.CreateActivity<GenericGripperMoveAdapterRelative>();
      activityInstance["RelDistance"] = RelDistance;
      return activityInstance;
    }

    /// <summary>
    /// Takes three arguments in the order sample, volume, injector. In the long form InjectorTarget
    /// moves to fifteenth place, so the two overloads cannot be converted into each other by
    /// appending arguments.
    /// </summary>
    public GetSampleAndCleanInjector GetSampleAndCleanInjector( IModuleReference SampleTarget, Quantity AspirateVolume, IModuleReference InjectorTarget )
    {
      GetSampleAndCleanInjector activityInstance = Session.CreateActivity<GetSampleAndCleanInjector>();
      activityInstance["SampleTarget"] = SampleTarget;
      activityInstance["AspirateVolume"] = AspirateVolume;
      activityInstance["InjectorTarget"] = InjectorTarget;
      return activityInstance;
    }

    /// <summary>
    /// Writes twenty-one keys, the largest set in this helper: sample location and penetration,
    /// aspiration volumes and rates including front and rear air gaps, the injector, and two wash
    /// pumps each with an index and a time. Every key is written even when null. For example,
    /// passing null for WashPump2, WashPumpIndex2 and WashTime2 stores three null entries rather
    /// than leaving those keys out.
    /// </summary>
    public GetSampleAndCleanInjector GetSampleAndCleanInjector( IModuleReference SampleTarget, int? SampleIndex, bool? UseTouchDown, bool? LeaveSample, Quantity PenetrationDepth, Quantity PenetrationSpeed, bool? UseBottomSense, Quantity HeightFromBottom, Quantity AspirateVolume, Quantity AspirateRearAirGapVolume, Quantity AspirateFrontAirGapVolume, Quantity AspirateFlowRate, Quantity AspirateOverfillRate, Quantity AspiratePullupDelay, IModuleReference InjectorTarget, IModuleReference WashPump1, int? WashPumpIndex1, Quantity WashTime1, IModuleReference WashPump2, int? WashPumpIndex2, Quantity WashTime2 )
    {
      GetSampleAndCleanInjector activityInstance = Session.CreateActivity<GetSampleAndCleanInjector>();
      activityInstance["SampleTarget"] = SampleTarget;
      activityInstance["SampleIndex"] = SampleIndex;
      activityInstance["UseTouchDown"] = UseTouchDown;
      activityInstance["LeaveSample"] = LeaveSample;
      activityInstance["PenetrationDepth"] = PenetrationDepth;
      activityInstance["PenetrationSpeed"] = PenetrationSpeed;
      activityInstance["UseBottomSense"] = UseBottomSense;
      activityInstance["HeightFromBottom"] = HeightFromBottom;
      activityInstance["AspirateVolume"] = AspirateVolume;
      activityInstance["AspirateRearAirGapVolume"] = AspirateRearAirGapVolume;
      activityInstance["AspirateFrontAirGapVolume"] = AspirateFrontAirGapVolume;
      activityInstance["AspirateFlowRate"] = AspirateFlowRate;
      activityInstance["AspirateOverfillRate"] = AspirateOverfillRate;
      activityInstance["AspiratePullupDelay"] = AspiratePullupDelay;
      activityInstance["InjectorTarget"] = InjectorTarget;
      activityInstance["WashPump1"] = WashPump1;
      activityInstance["WashPumpIndex1"] = WashPumpIndex1;
      activityInstance["WashTime1"] = WashTime1;
      activityInstance["WashPump2"] = WashPump2;
      activityInstance["WashPumpIndex2"] = WashPumpIndex2;
      activityInstance["WashTime2"] = WashTime2;
      return activityInstance;
    }

    /// <summary>
    /// Writes VortexMixer only.
    /// </summary>
    public SetVortexMixer SetVortexMixer( IModuleReference VortexMixer )
    {
      SetVortexMixer activityInstance = Session.CreateActivity<SetVortexMixer>();
      activityInstance["VortexMixer"] = VortexMixer;
      return activityInstance;
    }

    /// <summary>
    /// Speed is the first parameter and VortexMixer the second, the same ordering as SetAgitator's
    /// long form.
    /// </summary>
    public SetVortexMixer SetVortexMixer( Quantity Speed, IModuleReference VortexMixer, bool? State )
    {
      SetVortexMixer activityInstance = Session.CreateActivity<SetVortexMixer>();
      activityInstance["Speed"] = Speed;
      activityInstance["VortexMixer"] = VortexMixer;
      activityInstance["State"] = State;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public GSTParkmVAPHead GSTParkmVAPHead( IModuleReference Target )
    {
      GSTParkmVAPHead activityInstance = Session.CreateActivity<GSTParkmVAPHead>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index, written even when null.
    /// </summary>
    public GSTParkmVAPHead GSTParkmVAPHead( IModuleReference Target, int? Index )
    {
      GSTParkmVAPHead activityInstance = Session.CreateActivity<GSTParkmVAPHead>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public SetCentrifuge SetCentrifuge( IModuleReference Target )
    {
      SetCentrifuge activityInstance = Session.CreateActivity<SetCentrifuge>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Speed, a Quantity, and gForce, an int?, are both written, so a call meant to set one still
    /// stores null under the other.
    /// </summary>
    public SetCentrifuge SetCentrifuge( IModuleReference Target, Quantity Speed, int? gForce, bool? State, bool? WaitForConstSpeed )
    {
      SetCentrifuge activityInstance = Session.CreateActivity<SetCentrifuge>();
      activityInstance["Target"] = Target;
      activityInstance["Speed"] = Speed;
      // The parameter is spelled gForce but the key is GForce. Renaming the parameter leaves the
      // key unchanged.
      activityInstance["GForce"] = gForce;
      activityInstance["State"] = State;
      activityInstance["WaitForConstSpeed"] = WaitForConstSpeed;
      return activityInstance;
    }

    /// <summary>
    /// Writes Dilutor only.
    /// </summary>
    public PrimeDilutor PrimeDilutor( IModuleReference Dilutor )
    {
      PrimeDilutor activityInstance = Session.CreateActivity<PrimeDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys. WastePosition is a module reference and SolventPort an int?, the same type
    /// DeliverLiquidDilutor uses.
    /// </summary>
    public PrimeDilutor PrimeDilutor( IModuleReference Dilutor, IModuleReference WastePosition, int? SolventPort, Quantity Volume, Quantity FlowRate )
    {
      PrimeDilutor activityInstance = Session.CreateActivity<PrimeDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["WastePosition"] = WastePosition;
      activityInstance["SolventPort"] = SolventPort;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public SetValveDriveSchedule SetValveDriveSchedule(  )
    {
      SetValveDriveSchedule activityInstance = Session.CreateActivity<SetValveDriveSchedule>();
      return activityInstance;
    }

    /// <summary>
    /// Stores Target1, Position1 and Velocity1 and Target2, Position2 and Velocity2 as two
    /// independent triples, plus two signals and WaitTime. Nothing here checks that Target1 and
    /// Target2 differ or that both are given.
    /// </summary>
    public SetValveDriveSchedule SetValveDriveSchedule( IModuleReference Target1, Quantity Position1, Quantity Velocity1, IModuleReference Target2, Quantity Position2, Quantity Velocity2, IModuleReference Signal1, IModuleReference Signal2, Quantity WaitTime )
    {
      SetValveDriveSchedule activityInstance = Session.CreateActivity<SetValveDriveSchedule>();
      activityInstance["Target1"] = Target1;
      activityInstance["Position1"] = Position1;
      activityInstance["Velocity1"] = Velocity1;
      activityInstance["Target2"] = Target2;
      activityInstance["Position2"] = Position2;
      activityInstance["Velocity2"] = Velocity2;
      activityInstance["Signal1"] = Signal1;
      activityInstance["Signal2"] = Signal2;
      activityInstance["WaitTime"] = WaitTime;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Signal key.
    /// </summary>
    public GetAnalogSignalValue GetAnalogSignalValue( IModuleReference Signal )
    {
      GetAnalogSignalValue activityInstance = Session.CreateActivity<GetAnalogSignalValue>();
      activityInstance["Signal"] = Signal;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public SetPump SetPump( IModuleReference Target )
    {
      SetPump activityInstance = Session.CreateActivity<SetPump>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys. PumpIndex is an int?, FlowFactor a Quantity, and State and Wait are bool?
    /// values.
    /// </summary>
    public SetPump SetPump( IModuleReference Target, int? PumpIndex, Quantity Volume, Quantity FlowRate, Quantity FlowFactor, bool? State, bool? Wait )
    {
      SetPump activityInstance = Session.CreateActivity<SetPump>();
      activityInstance["Target"] = Target;
      activityInstance["PumpIndex"] = PumpIndex;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["FlowFactor"] = FlowFactor;
      activityInstance["State"] = State;
      activityInstance["Wait"] = Wait;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Position is an int? stored as given.
    /// </summary>
    public OperateCentrifugeCover OperateCentrifugeCover( IModuleReference Target, int? Position )
    {
      OperateCentrifugeCover activityInstance = Session.CreateActivity<OperateCentrifugeCover>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Writes Dilutor only.
    /// </summary>
    public EmptyDilutor EmptyDilutor( IModuleReference Dilutor )
    {
      EmptyDilutor activityInstance = Session.CreateActivity<EmptyDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate, written even when null.
    /// </summary>
    public EmptyDilutor EmptyDilutor( IModuleReference Dilutor, Quantity FlowRate )
    {
      EmptyDilutor activityInstance = Session.CreateActivity<EmptyDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["FlowRate"] = FlowRate;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public GripperReset GripperReset(  )
    {
      GripperReset activityInstance = Session.CreateActivity<GripperReset>();
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public GSTPositionmVAPHead GSTPositionmVAPHead( IModuleReference Target )
    {
      GSTPositionmVAPHead activityInstance = Session.CreateActivity<GSTPositionmVAPHead>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index and AddDetectionCurrent, both written even when null.
    /// </summary>
    public GSTPositionmVAPHead GSTPositionmVAPHead( IModuleReference Target, int? Index, Quantity AddDetectionCurrent )
    {
      GSTPositionmVAPHead activityInstance = Session.CreateActivity<GSTPositionmVAPHead>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["AddDetectionCurrent"] = AddDetectionCurrent;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. AbsDistance is a Quantity, the absolute partner of RelDistance.
    /// </summary>
    public GenericGripperMoveAdapterAbsolute GenericGripperMoveAdapterAbsolute( Quantity AbsDistance )
    {
      GenericGripperMoveAdapterAbsolute activityInstance = Session.CreateActivity<GenericGripperMoveAdapterAbsolute>();
      activityInstance["AbsDistance"] = AbsDistance;
      return activityInstance;
    }

    /// <summary>
    /// Target and Index are both required. The voltage keys are left unset.
    /// </summary>
    public SetPwmOutput SetPwmOutput( IModuleReference Target, int? Index )
    {
      SetPwmOutput activityInstance = Session.CreateActivity<SetPwmOutput>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Adds Voltage, BurstVoltage and BurstDuration, all Quantity values stored as given.
    /// </summary>
    public SetPwmOutput SetPwmOutput( IModuleReference Target, int? Index, Quantity Voltage, Quantity BurstVoltage, Quantity BurstDuration )
    {
      SetPwmOutput activityInstance = Session.CreateActivity<SetPwmOutput>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["Voltage"] = Voltage;
      activityInstance["BurstVoltage"] = BurstVoltage;
      activityInstance["BurstDuration"] = BurstDuration;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless, with no overload taking arguments.
    /// </summary>
    public GrabObject GrabObject(  )
    {
      GrabObject activityInstance = Session.CreateActivity<GrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Target and Index are both required.
    /// </summary>
    public SwitchCentrifugePosition SwitchCentrifugePosition( IModuleReference Target, int? Index )
    {
      SwitchCentrifugePosition activityInstance = Session.CreateActivity<SwitchCentrifugePosition>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Operation is an int?, as in OperateCartridgeFeeder.
    /// </summary>
    public OperateDeCapperBracket OperateDeCapperBracket( IModuleReference Target, int? Operation )
    {
      OperateDeCapperBracket activityInstance = Session.CreateActivity<OperateDeCapperBracket>();
      activityInstance["Target"] = Target;
      activityInstance["Operation"] = Operation;
      return activityInstance;
    }

    /// <summary>
    /// The key here is Target, not Injector as in the GC injection helpers.
    /// </summary>
    public InjectSampleLC InjectSampleLC( IModuleReference Target )
    {
      InjectSampleLC activityInstance = Session.CreateActivity<InjectSampleLC>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes eleven keys with two separate injected signals. Timer and WaitTimer come before
    /// WaitTime and TimerTolerance here, while InjectSampleGC puts WaitTime and TimerTolerance
    /// first.
    /// </summary>
    public InjectSampleLC InjectSampleLC( IModuleReference Target, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2, Quantity Volume, Quantity FlowRate, Quantity PreDelay, Quantity PostDelay, int? Timer, int? WaitTimer, Quantity WaitTime, Quantity TimerTolerance )
    {
      InjectSampleLC activityInstance = Session.CreateActivity<InjectSampleLC>();
      activityInstance["Target"] = Target;
      activityInstance["InjectedSignal1"] = InjectedSignal1;
      activityInstance["InjectedSignal2"] = InjectedSignal2;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["PreDelay"] = PreDelay;
      activityInstance["PostDelay"] = PostDelay;
      activityInstance["Timer"] = Timer;
      activityInstance["WaitTimer"] = WaitTimer;
      activityInstance["WaitTime"] = WaitTime;
      activityInstance["TimerTolerance"] = TimerTolerance;
      return activityInstance;
    }

    /// <summary>
    /// Source and VortexMixer are both required.
    /// </summary>
    public VortexVial VortexVial( IModuleReference Source, IModuleReference VortexMixer )
    {
      VortexVial activityInstance = Session.CreateActivity<VortexVial>();
      activityInstance["Source"] = Source;
      activityInstance["VortexMixer"] = VortexMixer;
      return activityInstance;
    }

    /// <summary>
    /// VortexMixerSpeed sits between Source and VortexMixer, so appending arguments to the short
    /// form would not line up.
    /// </summary>
    public VortexVial VortexVial( IModuleReference Source, Quantity VortexMixerSpeed, IModuleReference VortexMixer, Quantity Time, bool? LeaveDrawerOpen )
    {
      VortexVial activityInstance = Session.CreateActivity<VortexVial>();
      activityInstance["Source"] = Source;
      activityInstance["VortexMixerSpeed"] = VortexMixerSpeed;
      activityInstance["VortexMixer"] = VortexMixer;
      activityInstance["Time"] = Time;
      activityInstance["LeaveDrawerOpen"] = LeaveDrawerOpen;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Position is an int? stored without a range check.
    /// </summary>
    public GLSOperateLinexInjectorHead GLSOperateLinexInjectorHead( IModuleReference Target, int? Position )
    {
      GLSOperateLinexInjectorHead activityInstance = Session.CreateActivity<GLSOperateLinexInjectorHead>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Writes Volume only.
    /// </summary>
    public AspirateTip AspirateTip( Quantity Volume )
    {
      AspirateTip activityInstance = Session.CreateActivity<AspirateTip>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate, PullupDelay and TrackLiquidLevel. The flag is written even when null.
    /// </summary>
    public AspirateTip AspirateTip( Quantity Volume, Quantity FlowRate, Quantity PullupDelay, bool? TrackLiquidLevel )
    {
      AspirateTip activityInstance = Session.CreateActivity<AspirateTip>();
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["PullupDelay"] = PullupDelay;
      activityInstance["TrackLiquidLevel"] = TrackLiquidLevel;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public GLSReleaseObject GLSReleaseObject(  )
    {
      GLSReleaseObject activityInstance = Session.CreateActivity<GLSReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// A call written as GLSReleaseObject(null) binds here and stores a null RetractDistanceAfter.
    /// </summary>
    public GLSReleaseObject GLSReleaseObject( Quantity RetractDistanceAfter )
    {
      GLSReleaseObject activityInstance = Session.CreateActivity<GLSReleaseObject>();
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public PickUpTip PickUpTip( IModuleReference Target )
    {
      PickUpTip activityInstance = Session.CreateActivity<PickUpTip>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes six keys. ContinuationTarget is a second module reference, and Validate is a bool?
    /// stored beside the two force values.
    /// </summary>
    public PickUpTip PickUpTip( IModuleReference Target, IModuleReference ContinuationTarget, int? Index, bool? Validate, Quantity PickUpForce, Quantity ValidationForce )
    {
      PickUpTip activityInstance = Session.CreateActivity<PickUpTip>();
      activityInstance["Target"] = Target;
      activityInstance["ContinuationTarget"] = ContinuationTarget;
      activityInstance["Index"] = Index;
      activityInstance["Validate"] = Validate;
      activityInstance["PickUpForce"] = PickUpForce;
      activityInstance["ValidationForce"] = ValidationForce;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless form with no keys.
    /// </summary>
    public GenericGripperGrabObject GenericGripperGrabObject(  )
    {
      GenericGripperGrabObject activityInstance = Session.CreateActivity<GenericGripperGrabObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes seven keys: the grab and retract distances plus AbsAdapterDistance, GripForce and
    /// GripDirection.
    /// </summary>
    public GenericGripperGrabObject GenericGripperGrabObject( Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity AbsAdapterDistance, Quantity GripForce, int? GripDirection )
    {
      GenericGripperGrabObject activityInstance = Session.CreateActivity<GenericGripperGrabObject>();
      activityInstance["GrabDistance"] = GrabDistance;
      activityInstance["GrabSpeed"] = GrabSpeed;
      activityInstance["RetractDistanceBefore"] = RetractDistanceBefore;
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["AbsAdapterDistance"] = AbsAdapterDistance;
      activityInstance["GripForce"] = GripForce;
      activityInstance["GripDirection"] = GripDirection;
      return activityInstance;
    }

    /// <summary>
    /// Writes Source only, mirroring GLSCapLiner.
    /// </summary>
    public GLSDecapLiner GLSDecapLiner( IModuleReference Source )
    {
      GLSDecapLiner activityInstance = Session.CreateActivity<GLSDecapLiner>();
      activityInstance["Source"] = Source;
      return activityInstance;
    }

    /// <summary>
    /// Adds Cdcs, written even when null.
    /// </summary>
    public GLSDecapLiner GLSDecapLiner( IModuleReference Source, IModuleReference Cdcs )
    {
      GLSDecapLiner activityInstance = Session.CreateActivity<GLSDecapLiner>();
      activityInstance["Source"] = Source;
      activityInstance["Cdcs"] = Cdcs;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. ValvePosition is an int? stored as given.
    /// </summary>
    public SwitchDilutorValve SwitchDilutorValve( IModuleReference Dilutor, int? ValvePosition )
    {
      SwitchDilutorValve activityInstance = Session.CreateActivity<SwitchDilutorValve>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["ValvePosition"] = ValvePosition;
      return activityInstance;
    }

    /// <summary>
    /// Dilutor and Volume are both required.
    /// </summary>
    public AspirateDilutor AspirateDilutor( IModuleReference Dilutor, Quantity Volume )
    {
      AspirateDilutor activityInstance = Session.CreateActivity<AspirateDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Writes five keys, the AspirateSyringe set plus a Dilutor reference.
    /// </summary>
    public AspirateDilutor AspirateDilutor( IModuleReference Dilutor, Quantity Volume, Quantity FlowRate, Quantity OverfillRate, Quantity PullupDelay )
    {
      AspirateDilutor activityInstance = Session.CreateActivity<AspirateDilutor>();
      activityInstance["Dilutor"] = Dilutor;
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["OverfillRate"] = OverfillRate;
      activityInstance["PullupDelay"] = PullupDelay;
      return activityInstance;
    }

    /// <summary>
    /// Position is a double? with no unit attached, as in MoveStepperRelative.
    /// </summary>
    public MoveStepperAbsolute MoveStepperAbsolute( IModuleReference Target, double? Position )
    {
      MoveStepperAbsolute activityInstance = Session.CreateActivity<MoveStepperAbsolute>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Has the same four extra keys as MoveStepperRelative's long form, stored the same way.
    /// </summary>
    public MoveStepperAbsolute MoveStepperAbsolute( IModuleReference Target, double? Position, double? Velocity, double? Acceleration, bool? WaitForTerm )
    {
      MoveStepperAbsolute activityInstance = Session.CreateActivity<MoveStepperAbsolute>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      activityInstance["Velocity"] = Velocity;
      activityInstance["Acceleration"] = Acceleration;
      activityInstance["WaitForTerm"] = WaitForTerm;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public DeCapperDispose DeCapperDispose( IModuleReference Target )
    {
      DeCapperDispose activityInstance = Session.CreateActivity<DeCapperDispose>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public GSTReleaseObject GSTReleaseObject(  )
    {
      GSTReleaseObject activityInstance = Session.CreateActivity<GSTReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// Writes RetractDistanceAfter and MagnetDelay, the GSTSetReleaseObject set without Reset.
    /// </summary>
    public GSTReleaseObject GSTReleaseObject( Quantity RetractDistanceAfter, Quantity MagnetDelay )
    {
      GSTReleaseObject activityInstance = Session.CreateActivity<GSTReleaseObject>();
      activityInstance["RetractDistanceAfter"] = RetractDistanceAfter;
      activityInstance["MagnetDelay"] = MagnetDelay;
      return activityInstance;
    }

    /// <summary>
    /// Writes Volume only.
    /// </summary>
    public DispenseTip DispenseTip( Quantity Volume )
    {
      DispenseTip activityInstance = Session.CreateActivity<DispenseTip>();
      activityInstance["Volume"] = Volume;
      return activityInstance;
    }

    /// <summary>
    /// Adds FlowRate, DispenseDelay and TrackLiquidLevel. All are written even when null.
    /// </summary>
    public DispenseTip DispenseTip( Quantity Volume, Quantity FlowRate, Quantity DispenseDelay, bool? TrackLiquidLevel )
    {
      DispenseTip activityInstance = Session.CreateActivity<DispenseTip>();
      activityInstance["Volume"] = Volume;
      activityInstance["FlowRate"] = FlowRate;
      activityInstance["DispenseDelay"] = DispenseDelay;
      activityInstance["TrackLiquidLevel"] = TrackLiquidLevel;
      return activityInstance;
    }

    /// <summary>
    /// The key literal matches the parameter name NumberOfExcpectedLevelChanges character for
    /// character. Any change to it must still match the key the StopBubbleDetector activity reads.
    /// </summary>
    public StopBubbleDetector StopBubbleDetector( IModuleReference Target, int? NumberOfExcpectedLevelChanges )
    {
      StopBubbleDetector activityInstance = Session.CreateActivity<StopBubbleDetector>();
      activityInstance["Target"] = Target;
      activityInstance["NumberOfExcpectedLevelChanges"] = NumberOfExcpectedLevelChanges;
      return activityInstance;
    }

    /// <summary>
    /// Adds BubbleFilter and CompareOption, both int? values stored without checks.
    /// </summary>
    public StopBubbleDetector StopBubbleDetector( IModuleReference Target, int? NumberOfExcpectedLevelChanges, int? BubbleFilter, int? CompareOption )
    {
      StopBubbleDetector activityInstance = Session.CreateActivity<StopBubbleDetector>();
      activityInstance["Target"] = Target;
      activityInstance["NumberOfExcpectedLevelChanges"] = NumberOfExcpectedLevelChanges;
      activityInstance["BubbleFilter"] = BubbleFilter;
      activityInstance["CompareOption"] = CompareOption;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Target key.
    /// </summary>
    public LeaveDeCapper LeaveDeCapper( IModuleReference Target )
    {
      LeaveDeCapper activityInstance = Session.CreateActivity<LeaveDeCapper>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Signal key, like GetAnalogSignalValue.
    /// </summary>
    public GetAnalogSignalADCValue GetAnalogSignalADCValue( IModuleReference Signal )
    {
      GetAnalogSignalADCValue activityInstance = Session.CreateActivity<GetAnalogSignalADCValue>();
      activityInstance["Signal"] = Signal;
      return activityInstance;
    }

    /// <summary>
    /// Target and Velocity are required. Direction is not written by this form.
    /// </summary>
    public MoveStepperVelocity MoveStepperVelocity( IModuleReference Target, double? Velocity )
    {
      MoveStepperVelocity activityInstance = Session.CreateActivity<MoveStepperVelocity>();
      activityInstance["Target"] = Target;
      activityInstance["Velocity"] = Velocity;
      return activityInstance;
    }

    /// <summary>
    /// Direction is an int? placed before Velocity, and Acceleration is a double?. All four keys
    /// are written.
    /// </summary>
    public MoveStepperVelocity MoveStepperVelocity( IModuleReference Target, int? Direction, double? Velocity, double? Acceleration )
    {
      MoveStepperVelocity activityInstance = Session.CreateActivity<MoveStepperVelocity>();
      activityInstance["Target"] = Target;
      activityInstance["Direction"] = Direction;
      activityInstance["Velocity"] = Velocity;
      activityInstance["Acceleration"] = Acceleration;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Sequence is an int? stored as given.
    /// </summary>
    public GLSOperateLinexCDCS GLSOperateLinexCDCS( IModuleReference Target, int? Sequence )
    {
      GLSOperateLinexCDCS activityInstance = Session.CreateActivity<GLSOperateLinexCDCS>();
      activityInstance["Target"] = Target;
      activityInstance["Sequence"] = Sequence;
      return activityInstance;
    }

    /// <summary>
    /// Target and Operation are required. Position is left unset.
    /// </summary>
    public OperateCartridgeFeeder OperateCartridgeFeeder( IModuleReference Target, int? Operation )
    {
      OperateCartridgeFeeder activityInstance = Session.CreateActivity<OperateCartridgeFeeder>();
      activityInstance["Target"] = Target;
      activityInstance["Operation"] = Operation;
      return activityInstance;
    }

    /// <summary>
    /// Adds Position as a Quantity, written even when null.
    /// </summary>
    public OperateCartridgeFeeder OperateCartridgeFeeder( IModuleReference Target, int? Operation, Quantity Position )
    {
      OperateCartridgeFeeder activityInstance = Session.CreateActivity<OperateCartridgeFeeder>();
      activityInstance["Target"] = Target;
      activityInstance["Operation"] = Operation;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Target and Position are required. No signal keys are written.
    /// </summary>
    public MoveTwoPositionNPortValve MoveTwoPositionNPortValve( IModuleReference Target, int? Position )
    {
      MoveTwoPositionNPortValve activityInstance = Session.CreateActivity<MoveTwoPositionNPortValve>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Adds InjectedSignal1 and InjectedSignal2, the same shape as MoveInjectorValve's long form.
    /// </summary>
    public MoveTwoPositionNPortValve MoveTwoPositionNPortValve( IModuleReference Target, int? Position, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2 )
    {
      MoveTwoPositionNPortValve activityInstance = Session.CreateActivity<MoveTwoPositionNPortValve>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      activityInstance["InjectedSignal1"] = InjectedSignal1;
      activityInstance["InjectedSignal2"] = InjectedSignal2;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just Target, while StopBubbleDetector also needs a level-change
    /// count.
    /// </summary>
    public StartBubbleDetector StartBubbleDetector( IModuleReference Target )
    {
      StartBubbleDetector activityInstance = Session.CreateActivity<StartBubbleDetector>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. DestinationPort is an int? with no range check.
    /// </summary>
    public MoveSelectorValve MoveSelectorValve( IModuleReference Target, int? DestinationPort )
    {
      MoveSelectorValve activityInstance = Session.CreateActivity<MoveSelectorValve>();
      activityInstance["Target"] = Target;
      activityInstance["DestinationPort"] = DestinationPort;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public StopStepper StopStepper( IModuleReference Target )
    {
      StopStepper activityInstance = Session.CreateActivity<StopStepper>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds WaitForTerm, the flag the stepper move helpers also take.
    /// </summary>
    public StopStepper StopStepper( IModuleReference Target, bool? WaitForTerm )
    {
      StopStepper activityInstance = Session.CreateActivity<StopStepper>();
      activityInstance["Target"] = Target;
      activityInstance["WaitForTerm"] = WaitForTerm;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the Stack key.
    /// </summary>
    public CloseOpenDrawers CloseOpenDrawers( IModuleReference Stack )
    {
      CloseOpenDrawers activityInstance = Session.CreateActivity<CloseOpenDrawers>();
      activityInstance["Stack"] = Stack;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public RinseWashLiner RinseWashLiner( IModuleReference Target )
    {
      RinseWashLiner activityInstance = Session.CreateActivity<RinseWashLiner>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Cycles as an int?. Zero or null is passed through unchanged.
    /// </summary>
    public RinseWashLiner RinseWashLiner( IModuleReference Target, int? Cycles )
    {
      RinseWashLiner activityInstance = Session.CreateActivity<RinseWashLiner>();
      activityInstance["Target"] = Target;
      activityInstance["Cycles"] = Cycles;
      return activityInstance;
    }

    /// <summary>
    /// The only overload. Target and Index are both required.
    /// </summary>
    public GetPwmOutputActualCurrent GetPwmOutputActualCurrent( IModuleReference Target, int? Index )
    {
      GetPwmOutputActualCurrent activityInstance = Session.CreateActivity<GetPwmOutputActualCurrent>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      return activityInstance;
    }

    /// <summary>
    /// Writes no keys.
    /// </summary>
    public DisposeTip DisposeTip(  )
    {
      DisposeTip activityInstance = Session.CreateActivity<DisposeTip>();
      return activityInstance;
    }

    /// <summary>
    /// Writes WasteTarget, StripForce and DropInAir. The last two share their names and types with
    /// ReturnTip's long form.
    /// </summary>
    public DisposeTip DisposeTip( IModuleReference WasteTarget, Quantity StripForce, bool? DropInAir )
    {
      DisposeTip activityInstance = Session.CreateActivity<DisposeTip>();
      activityInstance["WasteTarget"] = WasteTarget;
      activityInstance["StripForce"] = StripForce;
      activityInstance["DropInAir"] = DropInAir;
      return activityInstance;
    }

    /// <summary>
    /// Target and WashSource are both required.
    /// </summary>
    public CleanInjector CleanInjector( IModuleReference Target, IModuleReference WashSource )
    {
      CleanInjector activityInstance = Session.CreateActivity<CleanInjector>();
      activityInstance["Target"] = Target;
      activityInstance["WashSource"] = WashSource;
      return activityInstance;
    }

    /// <summary>
    /// Writes eleven keys. WashIndex is an int? and LeaveObjectAfterClean a bool?, and all values
    /// are stored as given.
    /// </summary>
    public CleanInjector CleanInjector( IModuleReference Target, IModuleReference WashSource, Quantity WashVolume, Quantity NeedleGap, Quantity DispenseFlowRate, Quantity DispensePullupDelay, Quantity WashPenetrationDepth, Quantity AspirateFlowRate, Quantity AspiratePullupDelay, int? WashIndex, bool? LeaveObjectAfterClean )
    {
      CleanInjector activityInstance = Session.CreateActivity<CleanInjector>();
      activityInstance["Target"] = Target;
      activityInstance["WashSource"] = WashSource;
      activityInstance["WashVolume"] = WashVolume;
      activityInstance["NeedleGap"] = NeedleGap;
      activityInstance["DispenseFlowRate"] = DispenseFlowRate;
      activityInstance["DispensePullupDelay"] = DispensePullupDelay;
      activityInstance["WashPenetrationDepth"] = WashPenetrationDepth;
      activityInstance["AspirateFlowRate"] = AspirateFlowRate;
      activityInstance["AspiratePullupDelay"] = AspiratePullupDelay;
      activityInstance["WashIndex"] = WashIndex;
      activityInstance["LeaveObjectAfterClean"] = LeaveObjectAfterClean;
      return activityInstance;
    }

    /// <summary>
    /// Target and Position are required.
    /// </summary>
    public MoveInjectorValve MoveInjectorValve( IModuleReference Target, int? Position )
    {
      MoveInjectorValve activityInstance = Session.CreateActivity<MoveInjectorValve>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      return activityInstance;
    }

    /// <summary>
    /// Adds InjectedSignal1 and InjectedSignal2, both written even when null.
    /// </summary>
    public MoveInjectorValve MoveInjectorValve( IModuleReference Target, int? Position, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2 )
    {
      MoveInjectorValve activityInstance = Session.CreateActivity<MoveInjectorValve>();
      activityInstance["Target"] = Target;
      activityInstance["Position"] = Position;
      activityInstance["InjectedSignal1"] = InjectedSignal1;
      activityInstance["InjectedSignal2"] = InjectedSignal2;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless, with no overload taking arguments.
    /// </summary>
    public ReleaseObject ReleaseObject(  )
    {
      ReleaseObject activityInstance = Session.CreateActivity<ReleaseObject>();
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public GripperRelease GripperRelease(  )
    {
      GripperRelease activityInstance = Session.CreateActivity<GripperRelease>();
      return activityInstance;
    }

    /// <summary>
    /// The only overload. It writes just the ToolAdapter key.
    /// </summary>
    public PickToolAdapter PickToolAdapter( IModuleReference ToolAdapter )
    {
      PickToolAdapter activityInstance = Session.CreateActivity<PickToolAdapter>();
      activityInstance["ToolAdapter"] = ToolAdapter;
      return activityInstance;
    }

    /// <summary>
    /// WashSource is an int? here, while CleanSyringe and CleanInjector store a module reference
    /// under the same key name.
    /// </summary>
    public SetLcToolPosition SetLcToolPosition( IModuleReference Target, int? WashSource, int? LcPosition )
    {
      SetLcToolPosition activityInstance = Session.CreateActivity<SetLcToolPosition>();
      activityInstance["Target"] = Target;
      activityInstance["WashSource"] = WashSource;
      activityInstance["LcPosition"] = LcPosition;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only.
    /// </summary>
    public PenetrateWithLiquidLevelDetection PenetrateWithLiquidLevelDetection( IModuleReference Target )
    {
      PenetrateWithLiquidLevelDetection activityInstance = Session.CreateActivity<PenetrateWithLiquidLevelDetection>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Adds Index, BlowOutRate and RetractionAfterDetection. The two Quantity values get no check
    /// here.
    /// </summary>
    public PenetrateWithLiquidLevelDetection PenetrateWithLiquidLevelDetection( IModuleReference Target, int? Index, Quantity BlowOutRate, Quantity RetractionAfterDetection )
    {
      PenetrateWithLiquidLevelDetection activityInstance = Session.CreateActivity<PenetrateWithLiquidLevelDetection>();
      activityInstance["Target"] = Target;
      activityInstance["Index"] = Index;
      activityInstance["BlowOutRate"] = BlowOutRate;
      activityInstance["RetractionAfterDetection"] = RetractionAfterDetection;
      return activityInstance;
    }

    /// <summary>
    /// Writes WashSource only, here as a module reference.
    /// </summary>
    public CleanSyringe CleanSyringe( IModuleReference WashSource )
    {
      CleanSyringe activityInstance = Session.CreateActivity<CleanSyringe>();
      activityInstance["WashSource"] = WashSource;
      return activityInstance;
    }

    /// <summary>
    /// Writes twelve keys. Both the wash side and the waste side have an index and a penetration
    /// depth, and Cycles is an int? passed through unchanged.
    /// </summary>
    public CleanSyringe CleanSyringe( IModuleReference WashSource, int? WashIndex, Quantity WashPenetrationDepth, Quantity AspirateFlowRate, Quantity PullupDelay, IModuleReference WasteTarget, int? WasteIndex, Quantity WastePenetrationDepth, Quantity DispenseFlowRate, Quantity WashVolume, Quantity WashAirGapVolume, int? Cycles )
    {
      CleanSyringe activityInstance = Session.CreateActivity<CleanSyringe>();
      activityInstance["WashSource"] = WashSource;
      activityInstance["WashIndex"] = WashIndex;
      activityInstance["WashPenetrationDepth"] = WashPenetrationDepth;
      activityInstance["AspirateFlowRate"] = AspirateFlowRate;
      activityInstance["PullupDelay"] = PullupDelay;
      activityInstance["WasteTarget"] = WasteTarget;
      activityInstance["WasteIndex"] = WasteIndex;
      activityInstance["WastePenetrationDepth"] = WastePenetrationDepth;
      activityInstance["DispenseFlowRate"] = DispenseFlowRate;
      activityInstance["WashVolume"] = WashVolume;
      activityInstance["WashAirGapVolume"] = WashAirGapVolume;
      activityInstance["Cycles"] = Cycles;
      return activityInstance;
    }

    /// <summary>
    /// Writes Target only. None of the six valve keys are written.
    /// </summary>
    public GSTSwitchmVAPIIValve GSTSwitchmVAPIIValve( IModuleReference Target )
    {
      GSTSwitchmVAPIIValve activityInstance = Session.CreateActivity<GSTSwitchmVAPIIValve>();
      activityInstance["Target"] = Target;
      return activityInstance;
    }

    /// <summary>
    /// Each of the six valve flags is written separately. Passing null for one valve stores null
    /// rather than leaving that valve's key out.
    /// </summary>
    public GSTSwitchmVAPIIValve GSTSwitchmVAPIIValve( IModuleReference Target, bool? Valve1State, bool? Valve2State, bool? Valve3State, bool? Valve4State, bool? Valve5State, bool? Valve6State )
    {
      GSTSwitchmVAPIIValve activityInstance = Session.CreateActivity<GSTSwitchmVAPIIValve>();
      activityInstance["Target"] = Target;
      activityInstance["Valve1State"] = Valve1State;
      activityInstance["Valve2State"] = Valve2State;
      activityInstance["Valve3State"] = Valve3State;
      activityInstance["Valve4State"] = Valve4State;
      activityInstance["Valve5State"] = Valve5State;
      activityInstance["Valve6State"] = Valve6State;
      return activityInstance;
    }

    /// <summary>
    /// Parameterless builder with no keys.
    /// </summary>
    public GenericGripperGetAdapterDistance GenericGripperGetAdapterDistance(  )
    {
      GenericGripperGetAdapterDistance activityInstance = Session.CreateActivity<GenericGripperGetAdapterDistance>();
      return activityInstance;
    }
  }
}
