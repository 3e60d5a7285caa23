/*
 * Gives callers typed methods for running named activities, so they do not have to build each
 * activity by hand. Each public method asks the inherited Session for a new activity under a
 * literal name, writes its arguments into it under string keys, passes it to Session.Execute and
 * returns that result as a plain object. The class holds no fields of its own. The session handed
 * to the constructor is the only thing the methods share, so any effect one call has on a later
 * one lives in that session. Many activity names have two overloads: a short one that writes a few
 * keys and a long one that writes more.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
namespace Telbezo.Palplus.Integration.Driver.Activities
{
    /// <summary>
    /// Helper class for activity execution.
    /// </summary>
    public class ActivityExecutionHelper : ActivityHelperBase
    {
        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">Driver instance by which the activity shall be executed.</param>
        public ActivityExecutionHelper(IDirectExecutionSession session)
            : base(session)
        {
        }
        #endregion
        /// <summary>
        /// The shortest form of "InjectSampleGC" writes only the Injector key. The twelve other
        /// keys that the longer overload assigns are left as CreateActivity produced them.
        /// </summary>
        public object InjectSampleGC(IModuleReference Injector)
        {
            // A new activity object is requested on every call. Two calls in a row therefore never
            // share argument values through this class, and the literal name is the only thing
            // that selects what the session runs.
            var a = Session.CreateActivity( "InjectSampleGC" );
            a["Injector"] = Injector;
            // Execute's result is returned as an untyped object without inspection, so callers
            // cast it themselves. Nothing here catches exceptions, so a failure in CreateActivity
            // or Execute reaches the caller unchanged.
            return Session.Execute(a);
        }
        /// <summary>
        /// All thirteen keys are written in parameter order, null values included. For example,
        /// passing null for Timer still assigns the Timer key, whereas the one-argument overload
        /// never touches that key at all. The two forms are therefore not the same even when the
        /// extra arguments are null.
        /// </summary>
        public object InjectSampleGC(IModuleReference Injector, IModuleReference InjectedSignal, Quantity PenetrationDepth, Quantity PenetrationSpeed, Quantity Volume, Quantity FlowRate, Quantity PreDelay, Quantity PostDelay, Quantity WaitTime, Quantity TimerTolerance, int? Timer, int? WaitTimer, int? InjectedSignalMode)
        {
            var a = Session.CreateActivity( "InjectSampleGC" );
            a["Injector"] = Injector;
            a["InjectedSignal"] = InjectedSignal;
            a["PenetrationDepth"] = PenetrationDepth;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["PreDelay"] = PreDelay;
            a["PostDelay"] = PostDelay;
            a["WaitTime"] = WaitTime;
            a["TimerTolerance"] = TimerTolerance;
            // Timer, WaitTimer and InjectedSignalMode are nullable ints stored with no range
            // check. A value such as -1 or null goes to the session exactly as passed.
            a["Timer"] = Timer;
            a["WaitTimer"] = WaitTimer;
            a["InjectedSignalMode"] = InjectedSignalMode;
            return Session.Execute(a);
        }
        /// <summary>
        /// The rotator reference is stored under the key "Target". The sibling methods
        /// ResumeStirrer and ResumeAgitator store their reference under "Stirrer" and "Agitator",
        /// so these keys are not interchangeable between the three resume activities.
        /// </summary>
        public object ResumeRotator(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ResumeRotator" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Uses the same create, write and execute sequence as ResumeRotator but stores the single
        /// reference under "Stirrer". A null reference is written as given, because no argument is
        /// checked before assignment.
        /// </summary>
        public object ResumeStirrer(IModuleReference Stirrer)
        {
            var a = Session.CreateActivity( "ResumeStirrer" );
            a["Stirrer"] = Stirrer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Takes no arguments, so this helper writes no keys into the activity. Nothing here checks
        /// whether a StartSpmeAdsorb call came first; any such rule would have to live in the
        /// session.
        /// </summary>
        public object StopSpmeAdsorb()
        {
            var a = Session.CreateActivity( "StopSpmeAdsorb" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless calibration. The Usage key is written only by the overload that follows.
        /// </summary>
        public object CalibrateRobotArmCurrent()
        {
            var a = Session.CreateActivity( "CalibrateRobotArmCurrent" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Usage is a nullable int stored without validation. Calling this with null still assigns
        /// the key, which differs from calling the parameterless overload, where Usage is never
        /// assigned.
        /// </summary>
        public object CalibrateRobotArmCurrent(int? Usage)
        {
            var a = Session.CreateActivity( "CalibrateRobotArmCurrent" );
            a["Usage"] = Usage;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target. Callers who need to address a particular position use the
        /// two-argument overload, which adds Index.
        /// </summary>
        public object OpenFlipTube(IModuleReference Target)
        {
            var a = Session.CreateActivity( "OpenFlipTube" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Index is stored with no bounds check. For example, OpenFlipTube(tube, 3) writes
        /// Target=tube and Index=3, while OpenFlipTube(tube, null) writes Target and an explicit
        /// null Index.
        /// </summary>
        public object OpenFlipTube(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "OpenFlipTube" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Short form that writes Target only. HeightFromBottom, Speed and SearchDistance are
        /// assigned solely by the five-argument overload.
        /// </summary>
        public object PenetrateWithBottomSense(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PenetrateWithBottomSense" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target, Index, HeightFromBottom, Speed and SearchDistance in that order. No
        /// relation between the two distances is checked here, so any combination the caller passes
        /// goes to the session as is.
        /// </summary>
        public object PenetrateWithBottomSense(IModuleReference Target, int? Index, Quantity HeightFromBottom, Quantity Speed, Quantity SearchDistance)
        {
            var a = Session.CreateActivity( "PenetrateWithBottomSense" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["HeightFromBottom"] = HeightFromBottom;
            a["Speed"] = Speed;
            a["SearchDistance"] = SearchDistance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs ParkTool with no keys written by this helper.
        /// </summary>
        public object ParkTool()
        {
            var a = Session.CreateActivity( "ParkTool" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Safe, Shutdown and ReleaseNdlGuideAdapter are nullable bools. Null, true and false are
        /// each stored as passed, and this method never turns a null into false or the reverse.
        /// </summary>
        public object ParkTool(IModuleReference Slot, bool? Safe, bool? Shutdown, bool? ReleaseNdlGuideAdapter)
        {
            var a = Session.CreateActivity( "ParkTool" );
            a["Slot"] = Slot;
            a["Safe"] = Safe;
            a["Shutdown"] = Shutdown;
            a["ReleaseNdlGuideAdapter"] = ReleaseNdlGuideAdapter;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless stop for the inject activity. As with the other SPME stop methods, no
        /// prior start is checked in this class.
        /// </summary>
        public object StopSpmeInject()
        {
            var a = Session.CreateActivity( "StopSpmeInject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Axis is the only input and may be null. The position comes back as the raw Execute
        /// result, so the caller must know its runtime type and cast it.
        /// </summary>
        public object GetAxisPosition(int? Axis)
        {
            var a = Session.CreateActivity( "GetAxisPosition" );
            a["Axis"] = Axis;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Movement only. Speed and IsRelativeMovement stay unassigned, unlike in the
        /// three-argument overload.
        /// </summary>
        public object MovePlunger(Quantity Movement)
        {
            var a = Session.CreateActivity( "MovePlunger" );
            a["Movement"] = Movement;
            return Session.Execute(a);
        }
        /// <summary>
        /// IsRelativeMovement is stored as a nullable bool and Movement is never interpreted here.
        /// Whether the move is absolute or relative is decided only by what the session does with
        /// these keys.
        /// </summary>
        public object MovePlunger(Quantity Movement, Quantity Speed, bool? IsRelativeMovement)
        {
            var a = Session.CreateActivity( "MovePlunger" );
            a["Movement"] = Movement;
            a["Speed"] = Speed;
            a["IsRelativeMovement"] = IsRelativeMovement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Time is stored as a Quantity with no unit or sign check. A zero or negative Time reaches
        /// the session unchanged, and this method adds no delay of its own.
        /// </summary>
        public object Wait(Quantity Time)
        {
            var a = Session.CreateActivity( "Wait" );
            a["Time"] = Time;
            return Session.Execute(a);
        }
        /// <summary>
        /// ConditioningTime comes before Target in both overloads of this activity. That is unlike
        /// most methods in this class, where the target reference is the first parameter, so
        /// positional calls must keep that order.
        /// </summary>
        public object PulsedSpmeConditioning(Quantity ConditioningTime, IModuleReference Target)
        {
            var a = Session.CreateActivity( "PulsedSpmeConditioning" );
            a["ConditioningTime"] = ConditioningTime;
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Target sits fourth, between the pulse timings and the penetration values. Keys are
        /// assigned in signature order: ConditioningTime, PulseDuration, PauseDuration, Target,
        /// PenetrationSpeed, FiberPenetrationDepth.
        /// </summary>
        public object PulsedSpmeConditioning(Quantity ConditioningTime, Quantity PulseDuration, Quantity PauseDuration, IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth)
        {
            var a = Session.CreateActivity( "PulsedSpmeConditioning" );
            a["ConditioningTime"] = ConditioningTime;
            a["PulseDuration"] = PulseDuration;
            a["PauseDuration"] = PauseDuration;
            a["Target"] = Target;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["FiberPenetrationDepth"] = FiberPenetrationDepth;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the untyped Execute result for a single Target. Any position data has to be
        /// extracted by the caller.
        /// </summary>
        public object GetObjectPosition(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GetObjectPosition" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// ChildTarget is a second module reference written after Index. Passing null for it still
        /// assigns the key, which the one-argument overload does not.
        /// </summary>
        public object GetObjectPosition(IModuleReference Target, int? Index, IModuleReference ChildTarget)
        {
            var a = Session.CreateActivity( "GetObjectPosition" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["ChildTarget"] = ChildTarget;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target. StandbyTemperature and CommitImmediately come from the
        /// three-argument overload.
        /// </summary>
        public object SetStandbyTemperature(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetStandbyTemperature" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// CommitImmediately is a nullable bool stored as given, and StandbyTemperature is stored
        /// without any range check in this method.
        /// </summary>
        public object SetStandbyTemperature(IModuleReference Target, Quantity StandbyTemperature, bool? CommitImmediately)
        {
            var a = Session.CreateActivity( "SetStandbyTemperature" );
            a["Target"] = Target;
            a["StandbyTemperature"] = StandbyTemperature;
            a["CommitImmediately"] = CommitImmediately;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target. Depth, Speed and Index are left unassigned.
        /// </summary>
        public object PenetrateObject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PenetrateObject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Depth and Speed are Quantity values written without comparison or range checks, and
        /// Index is a nullable int. All four keys are assigned on every call.
        /// </summary>
        public object PenetrateObject(IModuleReference Target, int? Index, Quantity Depth, Quantity Speed)
        {
            var a = Session.CreateActivity( "PenetrateObject" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Depth"] = Depth;
            a["Speed"] = Speed;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stores the reference under "Agitator". The related SetAgitator and PauseAgitator methods
        /// use the same key, so one reference can be passed to all three.
        /// </summary>
        public object ResumeAgitator(IModuleReference Agitator)
        {
            var a = Session.CreateActivity( "ResumeAgitator" );
            a["Agitator"] = Agitator;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys. All stroke settings come from the six-argument overload.
        /// </summary>
        public object FillingStrokes()
        {
            var a = Session.CreateActivity( "FillingStrokes" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Count is a nullable int written directly. For example, Count = 0 is stored as 0 and not
        /// rejected here, and the two flow rates are independent keys with no relation enforced
        /// between them.
        /// </summary>
        public object FillingStrokes(Quantity Volume, Quantity AspirateFlowRate, Quantity DispenseFlowRate, Quantity PullupDelay, Quantity DispenseDelay, int? Count)
        {
            var a = Session.CreateActivity( "FillingStrokes" );
            a["Volume"] = Volume;
            a["AspirateFlowRate"] = AspirateFlowRate;
            a["DispenseFlowRate"] = DispenseFlowRate;
            a["PullupDelay"] = PullupDelay;
            a["DispenseDelay"] = DispenseDelay;
            a["Count"] = Count;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stores the Chromatograph reference. This method contains no loop or delay, so any
        /// waiting takes place within the Execute call.
        /// </summary>
        public object WaitForChromatograph(IModuleReference Chromatograph)
        {
            var a = Session.CreateActivity( "WaitForChromatograph" );
            a["Chromatograph"] = Chromatograph;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless counterpart of StartIdleDrift further down. The helper keeps no flag
        /// recording whether drift was started.
        /// </summary>
        public object StopIdleDrift()
        {
            var a = Session.CreateActivity( "StopIdleDrift" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Name only, leaving both value keys unassigned.
        /// </summary>
        public object SetParameter(IModuleReference Target, string Name)
        {
            var a = Session.CreateActivity( "SetParameter" );
            a["Target"] = Target;
            a["Name"] = Name;
            return Session.Execute(a);
        }
        /// <summary>
        /// ValueInt and ValueString are independent keys, and both are written on every call. For
        /// example, passing 5 and "x" stores both values; nothing here makes them mutually
        /// exclusive or chooses one.
        /// </summary>
        public object SetParameter(IModuleReference Target, string Name, int? ValueInt, string ValueString)
        {
            var a = Session.CreateActivity( "SetParameter" );
            a["Target"] = Target;
            a["Name"] = Name;
            a["ValueInt"] = ValueInt;
            a["ValueString"] = ValueString;
            return Session.Execute(a);
        }
        /// <summary>
        /// PickTool has a single overload, which writes the Slot reference.
        /// </summary>
        public object PickTool(IModuleReference Slot)
        {
            var a = Session.CreateActivity( "PickTool" );
            a["Slot"] = Slot;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stores only the stirrer reference under "Stirrer", the same key that SetStirrer and
        /// ResumeStirrer use.
        /// </summary>
        public object PauseStirrer(IModuleReference Stirrer)
        {
            var a = Session.CreateActivity( "PauseStirrer" );
            a["Stirrer"] = Stirrer;
            return Session.Execute(a);
        }
        /// <summary>
        /// MelodyName is a plain string. Null or an empty string is stored exactly as passed.
        /// </summary>
        public object PlayMelody(string MelodyName)
        {
            var a = Session.CreateActivity( "PlayMelody" );
            a["MelodyName"] = MelodyName;
            return Session.Execute(a);
        }
        /// <summary>
        /// BeatFactor is a nullable double rather than a Quantity, and PlaybackMode is a nullable
        /// int. Both are assigned even when null.
        /// </summary>
        public object PlayMelody(string MelodyName, double? BeatFactor, int? PlaybackMode)
        {
            var a = Session.CreateActivity( "PlayMelody" );
            a["MelodyName"] = MelodyName;
            a["BeatFactor"] = BeatFactor;
            a["PlaybackMode"] = PlaybackMode;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless form that writes none of the Reset, RetractDistanceAfter or MagnetDelay
        /// keys.
        /// </summary>
        public object GSTSetReleaseObject()
        {
            var a = Session.CreateActivity( "GSTSetReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Reset, RetractDistanceAfter and MagnetDelay are written in that order. Reset is a
        /// nullable bool, so null and false remain distinct values.
        /// </summary>
        public object GSTSetReleaseObject(bool? Reset, Quantity RetractDistanceAfter, Quantity MagnetDelay)
        {
            var a = Session.CreateActivity( "GSTSetReleaseObject" );
            a["Reset"] = Reset;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["MagnetDelay"] = MagnetDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// ToolTip is a nullable int selecting a tip. It is stored with no range check.
        /// </summary>
        public object ActivateToolTip(int? ToolTip)
        {
            var a = Session.CreateActivity( "ActivateToolTip" );
            a["ToolTip"] = ToolTip;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys, so no FlowRate is supplied by this helper.
        /// </summary>
        public object EmptySyringe()
        {
            var a = Session.CreateActivity( "EmptySyringe" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds FlowRate as the only key. A null Quantity is still assigned.
        /// </summary>
        public object EmptySyringe(Quantity FlowRate)
        {
            var a = Session.CreateActivity( "EmptySyringe" );
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stores the agitator under the same "Agitator" key as SetAgitator and ResumeAgitator.
        /// </summary>
        public object PauseAgitator(IModuleReference Agitator)
        {
            var a = Session.CreateActivity( "PauseAgitator" );
            a["Agitator"] = Agitator;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result for the given Signal. Interpreting the state is left to
        /// the caller.
        /// </summary>
        public object GetSignalState(IModuleReference Signal)
        {
            var a = Session.CreateActivity( "GetSignalState" );
            a["Signal"] = Signal;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes two references, Target first and then Decapper. The short form never assigns
        /// DecapperIndex.
        /// </summary>
        public object DecapObject(IModuleReference Target, IModuleReference Decapper)
        {
            var a = Session.CreateActivity( "DecapObject" );
            a["Target"] = Target;
            a["Decapper"] = Decapper;
            return Session.Execute(a);
        }
        /// <summary>
        /// DecapperIndex is a nullable int stored as given, alongside the same two references as
        /// the short form.
        /// </summary>
        public object DecapObject(IModuleReference Target, IModuleReference Decapper, int? DecapperIndex)
        {
            var a = Session.CreateActivity( "DecapObject" );
            a["Target"] = Target;
            a["Decapper"] = Decapper;
            a["DecapperIndex"] = DecapperIndex;
            return Session.Execute(a);
        }
        /// <summary>
        /// Only Volume is written. Flow, overfill and pull-up settings are left to whatever the
        /// activity already holds.
        /// </summary>
        public object AspirateSyringe(Quantity Volume)
        {
            var a = Session.CreateActivity( "AspirateSyringe" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// FlowRate, OverfillRate and PullupDelay follow Volume. No relation between Volume and
        /// OverfillRate is checked here.
        /// </summary>
        public object AspirateSyringe(Quantity Volume, Quantity FlowRate, Quantity OverfillRate, Quantity PullupDelay)
        {
            var a = Session.CreateActivity( "AspirateSyringe" );
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["OverfillRate"] = OverfillRate;
            a["PullupDelay"] = PullupDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Timer is the same kind of nullable int passed to StartTimer and WaitForTimer. The helper
        /// stores no timer itself, so matching a start and a read relies on the caller passing the
        /// same number, for example StartTimer(2) and then GetTimerElapsedTime(2).
        /// </summary>
        public object GetTimerElapsedTime(int? Timer)
        {
            var a = Session.CreateActivity( "GetTimerElapsedTime" );
            a["Timer"] = Timer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Signal reference. Mode is assigned only by the two-argument overload.
        /// </summary>
        public object SetSignal(IModuleReference Signal)
        {
            var a = Session.CreateActivity( "SetSignal" );
            a["Signal"] = Signal;
            return Session.Execute(a);
        }
        /// <summary>
        /// Mode is a nullable int written after Signal. Null still assigns the key.
        /// </summary>
        public object SetSignal(IModuleReference Signal, int? Mode)
        {
            var a = Session.CreateActivity( "SetSignal" );
            a["Signal"] = Signal;
            a["Mode"] = Mode;
            return Session.Execute(a);
        }
        /// <summary>
        /// PreFillSyringe has one overload, and its single Volume value is stored without checks.
        /// </summary>
        public object PreFillSyringe(Quantity Volume)
        {
            var a = Session.CreateActivity( "PreFillSyringe" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Destination only. Index, motion and touchdown settings remain unassigned.
        /// </summary>
        public object MoveAttachedObjectOnto(IModuleReference Destination)
        {
            var a = Session.CreateActivity( "MoveAttachedObjectOnto" );
            a["Destination"] = Destination;
            return Session.Execute(a);
        }
        /// <summary>
        /// Six keys are written in signature order. MotionFactor is a Quantity while MotionOption
        /// is a nullable int, so the two are separate settings rather than one value in two forms.
        /// </summary>
        public object MoveAttachedObjectOnto(IModuleReference Destination, int? DestinationIndex, Quantity MotionFactor, int? MotionOption, Quantity RetractDistanceAfterTouchdown, Quantity DetectionCurrent)
        {
            var a = Session.CreateActivity( "MoveAttachedObjectOnto" );
            a["Destination"] = Destination;
            a["DestinationIndex"] = DestinationIndex;
            a["MotionFactor"] = MotionFactor;
            a["MotionOption"] = MotionOption;
            a["RetractDistanceAfterTouchdown"] = RetractDistanceAfterTouchdown;
            a["DetectionCurrent"] = DetectionCurrent;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Capper. CapperIndex and Dispose are assigned only by the longer
        /// overload.
        /// </summary>
        public object CapObject(IModuleReference Target, IModuleReference Capper)
        {
            var a = Session.CreateActivity( "CapObject" );
            a["Target"] = Target;
            a["Capper"] = Capper;
            return Session.Execute(a);
        }
        /// <summary>
        /// Dispose here is a nullable bool stored under a key. It is not a call to any dispose
        /// method, and null is written as given.
        /// </summary>
        public object CapObject(IModuleReference Target, IModuleReference Capper, int? CapperIndex, bool? Dispose)
        {
            var a = Session.CreateActivity( "CapObject" );
            a["Target"] = Target;
            a["Capper"] = Capper;
            a["CapperIndex"] = CapperIndex;
            a["Dispose"] = Dispose;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target for the adsorb activity.
        /// </summary>
        public object StartSpmeAdsorb(IModuleReference Target)
        {
            var a = Session.CreateActivity( "StartSpmeAdsorb" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Index, PenetrationSpeed, FiberPenetrationDepth and DoAgitation are written after Target.
        /// DoAgitation is a nullable bool, so passing null still sets the key.
        /// </summary>
        public object StartSpmeAdsorb(IModuleReference Target, int? Index, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth, bool? DoAgitation)
        {
            var a = Session.CreateActivity( "StartSpmeAdsorb" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["FiberPenetrationDepth"] = FiberPenetrationDepth;
            a["DoAgitation"] = DoAgitation;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless reset. This class keeps no record of which liquid class UseLiquidClass
        /// selected.
        /// </summary>
        public object ResetLiquidClass()
        {
            var a = Session.CreateActivity( "ResetLiquidClass" );
            return Session.Execute(a);
        }
        /// <summary>
        /// The parameter is spelled machineObject, but the key is written as "MachineObject".
        /// Renaming the parameter leaves the key unchanged, and only the string literal decides
        /// which key is set.
        /// </summary>
        public object MoveToExchangePosition(IModuleReference machineObject)
        {
            var a = Session.CreateActivity( "MoveToExchangePosition" );
            a["MachineObject"] = machineObject;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys. StripDistance, LeaveDrawerOpen and WipeOff come only from the
        /// three-argument overload.
        /// </summary>
        public object LeaveObject()
        {
            var a = Session.CreateActivity( "LeaveObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// LeaveDrawerOpen and WipeOff are nullable bools stored as given, and StripDistance is a
        /// Quantity written without checks.
        /// </summary>
        public object LeaveObject(Quantity StripDistance, bool? LeaveDrawerOpen, bool? WipeOff)
        {
            var a = Session.CreateActivity( "LeaveObject" );
            a["StripDistance"] = StripDistance;
            a["LeaveDrawerOpen"] = LeaveDrawerOpen;
            a["WipeOff"] = WipeOff;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only AdapterStation.
        /// </summary>
        public object ReleaseNeedleGuideAdapter(IModuleReference AdapterStation)
        {
            var a = Session.CreateActivity( "ReleaseNeedleGuideAdapter" );
            a["AdapterStation"] = AdapterStation;
            return Session.Execute(a);
        }
        /// <summary>
        /// CheckAdapterMounted is stored as a nullable bool. This method performs no check itself;
        /// it only passes the flag on.
        /// </summary>
        public object ReleaseNeedleGuideAdapter(IModuleReference AdapterStation, bool? CheckAdapterMounted)
        {
            var a = Session.CreateActivity( "ReleaseNeedleGuideAdapter" );
            a["AdapterStation"] = AdapterStation;
            a["CheckAdapterMounted"] = CheckAdapterMounted;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs MoveToHome with no keys written by this helper.
        /// </summary>
        public object MoveToHome()
        {
            var a = Session.CreateActivity( "MoveToHome" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Source reference.
        /// </summary>
        public object DisposeVial(IModuleReference Source)
        {
            var a = Session.CreateActivity( "DisposeVial" );
            a["Source"] = Source;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds NeedleTransportPenetrationDepth, the same key name TransportVial writes in its long
        /// overload.
        /// </summary>
        public object DisposeVial(IModuleReference Source, Quantity NeedleTransportPenetrationDepth)
        {
            var a = Session.CreateActivity( "DisposeVial" );
            a["Source"] = Source;
            a["NeedleTransportPenetrationDepth"] = NeedleTransportPenetrationDepth;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless stop for desorption. No matching start is verified here.
        /// </summary>
        public object StopSpmeDesorb()
        {
            var a = Session.CreateActivity( "StopSpmeDesorb" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PenetrateWithNeedleSealing(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PenetrateWithNeedleSealing" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Index as a nullable int written after Target.
        /// </summary>
        public object PenetrateWithNeedleSealing(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "PenetrateWithNeedleSealing" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Even the short form needs PenetrationDepth as well as Target, because both keys are
        /// written here.
        /// </summary>
        public object ApplyPressure(IModuleReference Target, Quantity PenetrationDepth)
        {
            var a = Session.CreateActivity( "ApplyPressure" );
            a["Target"] = Target;
            a["PenetrationDepth"] = PenetrationDepth;
            return Session.Execute(a);
        }
        /// <summary>
        /// The LeaveObject parameter is only a flag stored under a key. It does not invoke this
        /// class's LeaveObject method. PressurizeTime is placed before PenetrationDepth, so the
        /// short and long forms take their Quantity arguments in different positions.
        /// </summary>
        public object ApplyPressure(IModuleReference Target, Quantity PressurizeTime, Quantity PenetrationDepth, Quantity PenetrationSpeed, bool? LeaveObject)
        {
            var a = Session.CreateActivity( "ApplyPressure" );
            a["Target"] = Target;
            a["PressurizeTime"] = PressurizeTime;
            a["PenetrationDepth"] = PenetrationDepth;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["LeaveObject"] = LeaveObject;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only AdapterStation, mirroring ReleaseNeedleGuideAdapter.
        /// </summary>
        public object PickNeedleGuideAdapter(IModuleReference AdapterStation)
        {
            var a = Session.CreateActivity( "PickNeedleGuideAdapter" );
            a["AdapterStation"] = AdapterStation;
            return Session.Execute(a);
        }
        /// <summary>
        /// CheckAdapterMounted is written as given. This pair uses the same key names as the
        /// release pair above.
        /// </summary>
        public object PickNeedleGuideAdapter(IModuleReference AdapterStation, bool? CheckAdapterMounted)
        {
            var a = Session.CreateActivity( "PickNeedleGuideAdapter" );
            a["AdapterStation"] = AdapterStation;
            a["CheckAdapterMounted"] = CheckAdapterMounted;
            return Session.Execute(a);
        }
        /// <summary>
        /// Axis is a nullable int and Velocity a Quantity. Both are written, and the Execute result
        /// is returned untyped.
        /// </summary>
        public object SampleRelativeTorqueModeMoveCurrent(int? Axis, Quantity Velocity)
        {
            var a = Session.CreateActivity( "SampleRelativeTorqueModeMoveCurrent" );
            a["Axis"] = Axis;
            a["Velocity"] = Velocity;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target only. State and Offset remain unassigned.
        /// </summary>
        public object SetContactState(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetContactState" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Offset is a EuclideanVector, not a Quantity. State is a nullable bool, so null is stored
        /// rather than treated as false.
        /// </summary>
        public object SetContactState(IModuleReference Target, bool? State, EuclideanVector Offset)
        {
            var a = Session.CreateActivity( "SetContactState" );
            a["Target"] = Target;
            a["State"] = State;
            a["Offset"] = Offset;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Axis and Distance only. The nine further torque settings of the long overload
        /// stay unassigned.
        /// </summary>
        public object MoveTorqueMode(int? Axis, Quantity Distance)
        {
            var a = Session.CreateActivity( "MoveTorqueMode" );
            a["Axis"] = Axis;
            a["Distance"] = Distance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Eleven keys are written in signature order. PosDirMoveCurrent and NegDirMoveCurrent are
        /// separate Quantity keys with no relation checked between them, and Relative is a nullable
        /// bool that this method never reads.
        /// </summary>
        public object MoveTorqueMode(int? Axis, Quantity Distance, Quantity TorqueCurrent, Quantity Speed, Quantity Timeout, int? Method, Quantity SteadyImpactThreshold, Quantity SteadyImpactDuration, bool? Relative, Quantity PosDirMoveCurrent, Quantity NegDirMoveCurrent)
        {
            var a = Session.CreateActivity( "MoveTorqueMode" );
            a["Axis"] = Axis;
            a["Distance"] = Distance;
            a["TorqueCurrent"] = TorqueCurrent;
            a["Speed"] = Speed;
            a["Timeout"] = Timeout;
            a["Method"] = Method;
            a["SteadyImpactThreshold"] = SteadyImpactThreshold;
            a["SteadyImpactDuration"] = SteadyImpactDuration;
            a["Relative"] = Relative;
            a["PosDirMoveCurrent"] = PosDirMoveCurrent;
            a["NegDirMoveCurrent"] = NegDirMoveCurrent;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless start. The helper does not record that drift is running, so StopIdleDrift
        /// can be called without it.
        /// </summary>
        public object StartIdleDrift()
        {
            var a = Session.CreateActivity( "StartIdleDrift" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys. The Timer key is assigned only by the overload below.
        /// </summary>
        public object StartPurgeSyringe()
        {
            var a = Session.CreateActivity( "StartPurgeSyringe" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Timer is a nullable int handed through so the caller can relate this purge to a timer
        /// number used elsewhere.
        /// </summary>
        public object StartPurgeSyringe(int? Timer)
        {
            var a = Session.CreateActivity( "StartPurgeSyringe" );
            a["Timer"] = Timer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PushObject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PushObject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Force and SearchDistance are Quantity values written after Index. No check relates them.
        /// </summary>
        public object PushObject(IModuleReference Target, int? Index, Quantity Force, Quantity SearchDistance)
        {
            var a = Session.CreateActivity( "PushObject" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Force"] = Force;
            a["SearchDistance"] = SearchDistance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object StartSpmeDesorb(IModuleReference Target)
        {
            var a = Session.CreateActivity( "StartSpmeDesorb" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds PenetrationSpeed and FiberPenetrationDepth, the same two key names that
        /// StartSpmeAdsorb and StartSpmeInject use.
        /// </summary>
        public object StartSpmeDesorb(IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth)
        {
            var a = Session.CreateActivity( "StartSpmeDesorb" );
            a["Target"] = Target;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["FiberPenetrationDepth"] = FiberPenetrationDepth;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys, so no reference point or movement components are supplied.
        /// </summary>
        public object MoveRelative()
        {
            var a = Session.CreateActivity( "MoveRelative" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes seven keys. MovementX, MovementY and MovementZ are independent Quantity keys, and
        /// DrfOption is a nullable int stored without interpretation.
        /// </summary>
        public object MoveRelative(IModuleReference ReferencePoint, Quantity MovementX, Quantity MovementY, Quantity MovementZ, Quantity AccelerationFactor, int? DrfOption, bool? ForceDirectMovement)
        {
            var a = Session.CreateActivity( "MoveRelative" );
            a["ReferencePoint"] = ReferencePoint;
            a["MovementX"] = MovementX;
            a["MovementY"] = MovementY;
            a["MovementZ"] = MovementZ;
            a["AccelerationFactor"] = AccelerationFactor;
            a["DrfOption"] = DrfOption;
            a["ForceDirectMovement"] = ForceDirectMovement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs LowerNeedleGuide with no keys written by this helper.
        /// </summary>
        public object LowerNeedleGuide()
        {
            var a = Session.CreateActivity( "LowerNeedleGuide" );
            return Session.Execute(a);
        }
        /// <summary>
        /// The single-argument form writes only the Agitator reference.
        /// </summary>
        public object SetAgitator(IModuleReference Agitator)
        {
            var a = Session.CreateActivity( "SetAgitator" );
            a["Agitator"] = Agitator;
            return Session.Execute(a);
        }
        /// <summary>
        /// Speed comes before Agitator in this signature, unlike the short overload where Agitator
        /// is the only parameter. Positional calls must follow this order, though the keys
        /// themselves are named.
        /// </summary>
        public object SetAgitator(Quantity Speed, IModuleReference Agitator, bool? State, Quantity OnTime, Quantity OffTime, int? Timer)
        {
            var a = Session.CreateActivity( "SetAgitator" );
            a["Speed"] = Speed;
            a["Agitator"] = Agitator;
            a["State"] = State;
            a["OnTime"] = OnTime;
            a["OffTime"] = OffTime;
            a["Timer"] = Timer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target, mirroring OpenFlipTube.
        /// </summary>
        public object CloseFlipTube(IModuleReference Target)
        {
            var a = Session.CreateActivity( "CloseFlipTube" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Index after Target, as OpenFlipTube's two-argument form does.
        /// </summary>
        public object CloseFlipTube(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "CloseFlipTube" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// ValidateTemperatureControl has one overload, which writes the Target reference.
        /// </summary>
        public object ValidateTemperatureControl(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ValidateTemperatureControl" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Volume.
        /// </summary>
        public object DispenseSyringe(Quantity Volume)
        {
            var a = Session.CreateActivity( "DispenseSyringe" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds FlowRate after Volume.
        /// </summary>
        public object DispenseSyringe(Quantity Volume, Quantity FlowRate)
        {
            var a = Session.CreateActivity( "DispenseSyringe" );
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form still needs both Target and Temperature.
        /// </summary>
        public object SetTemperature(IModuleReference Target, Quantity Temperature)
        {
            var a = Session.CreateActivity( "SetTemperature" );
            a["Target"] = Target;
            a["Temperature"] = Temperature;
            return Session.Execute(a);
        }
        /// <summary>
        /// The Wait parameter is a nullable bool key and not a call to the Wait method of this
        /// class. Tolerance and MonitorTemperature are stored as given.
        /// </summary>
        public object SetTemperature(IModuleReference Target, Quantity Temperature, Quantity Tolerance, bool? MonitorTemperature, bool? Wait)
        {
            var a = Session.CreateActivity( "SetTemperature" );
            a["Target"] = Target;
            a["Temperature"] = Temperature;
            a["Tolerance"] = Tolerance;
            a["MonitorTemperature"] = MonitorTemperature;
            a["Wait"] = Wait;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result for Target. How a capped or uncapped state is represented
        /// is left to the caller's cast.
        /// </summary>
        public object GLSIsLinerCapped(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GLSIsLinerCapped" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target. There is no temperature argument because the activity is identified
        /// by name alone.
        /// </summary>
        public object SwitchOffHeater(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SwitchOffHeater" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Function is a nullable int stored with no range check.
        /// </summary>
        public object SetSuctionCup(int? Function)
        {
            var a = Session.CreateActivity( "SetSuctionCup" );
            a["Function"] = Function;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Index. The volume comes back through the untyped return value, and
        /// SetActualVolume uses the same two keys plus Volume.
        /// </summary>
        public object GetActualVolume(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "GetActualVolume" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Duration only.
        /// </summary>
        public object Beep(Quantity Duration)
        {
            var a = Session.CreateActivity( "Beep" );
            a["Duration"] = Duration;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Frequency. Both values are Quantity objects written without range checks.
        /// </summary>
        public object Beep(Quantity Duration, Quantity Frequency)
        {
            var a = Session.CreateActivity( "Beep" );
            a["Duration"] = Duration;
            a["Frequency"] = Frequency;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object Depenetrate()
        {
            var a = Session.CreateActivity( "Depenetrate" );
            return Session.Execute(a);
        }
        /// <summary>
        /// WipeOff is a nullable bool and DepthReduction a Quantity. Both are assigned on every
        /// call.
        /// </summary>
        public object Depenetrate(bool? WipeOff, Quantity DepthReduction)
        {
            var a = Session.CreateActivity( "Depenetrate" );
            a["WipeOff"] = WipeOff;
            a["DepthReduction"] = DepthReduction;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless form that writes none of the six grab settings.
        /// </summary>
        public object GSTSetGrabObject()
        {
            var a = Session.CreateActivity( "GSTSetGrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Reset is written first, then the grab distances, speed and magnet delay. The GLS variant
        /// of this method takes no GrabSpeed or MagnetDelay.
        /// </summary>
        public object GSTSetGrabObject(bool? Reset, Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity MagnetDelay)
        {
            var a = Session.CreateActivity( "GSTSetGrabObject" );
            a["Reset"] = Reset;
            a["GrabDistance"] = GrabDistance;
            a["GrabSpeed"] = GrabSpeed;
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["MagnetDelay"] = MagnetDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys and returns the untyped Execute result.
        /// </summary>
        public object GetArmPosition()
        {
            var a = Session.CreateActivity( "GetArmPosition" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Part is a nullable int. The same key name is written by MoveAbsolute.
        /// </summary>
        public object GetArmPosition(int? Part)
        {
            var a = Session.CreateActivity( "GetArmPosition" );
            a["Part"] = Part;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Attachable.
        /// </summary>
        public object SetToolState(IModuleReference Attachable)
        {
            var a = Session.CreateActivity( "SetToolState" );
            a["Attachable"] = Attachable;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds AttachmentState as a nullable bool. Null is stored rather than treated as false.
        /// </summary>
        public object SetToolState(IModuleReference Attachable, bool? AttachmentState)
        {
            var a = Session.CreateActivity( "SetToolState" );
            a["Attachable"] = Attachable;
            a["AttachmentState"] = AttachmentState;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys, so no destination components are supplied by this helper.
        /// </summary>
        public object MoveAbsolute()
        {
            var a = Session.CreateActivity( "MoveAbsolute" );
            return Session.Execute(a);
        }
        /// <summary>
        /// DestinationX, DestinationY and DestinationZ are written before Part. AccelerationFactor,
        /// DrfOption and ForceDirectMovement use the same key names as MoveRelative.
        /// </summary>
        public object MoveAbsolute(Quantity DestinationX, Quantity DestinationY, Quantity DestinationZ, int? Part, Quantity AccelerationFactor, int? DrfOption, bool? ForceDirectMovement)
        {
            var a = Session.CreateActivity( "MoveAbsolute" );
            a["DestinationX"] = DestinationX;
            a["DestinationY"] = DestinationY;
            a["DestinationZ"] = DestinationZ;
            a["Part"] = Part;
            a["AccelerationFactor"] = AccelerationFactor;
            a["DrfOption"] = DrfOption;
            a["ForceDirectMovement"] = ForceDirectMovement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Vial reference.
        /// </summary>
        public object TransportVialHome(IModuleReference Vial)
        {
            var a = Session.CreateActivity( "TransportVialHome" );
            a["Vial"] = Vial;
            return Session.Execute(a);
        }
        /// <summary>
        /// LeaveObject and LeaveDrawerOpen are nullable bools stored as given. MotionFactor and
        /// MotionOption mirror the keys of TransportVial.
        /// </summary>
        public object TransportVialHome(IModuleReference Vial, bool? LeaveObject, bool? LeaveDrawerOpen, Quantity MotionFactor, int? MotionOption)
        {
            var a = Session.CreateActivity( "TransportVialHome" );
            a["Vial"] = Vial;
            a["LeaveObject"] = LeaveObject;
            a["LeaveDrawerOpen"] = LeaveDrawerOpen;
            a["MotionFactor"] = MotionFactor;
            a["MotionOption"] = MotionOption;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stores the rotator under "Target", the same key ResumeRotator and SetRotator use.
        /// </summary>
        public object PauseRotator(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PauseRotator" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object RetractNeedleGuide()
        {
            var a = Session.CreateActivity( "RetractNeedleGuide" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Distance as the only key.
        /// </summary>
        public object RetractNeedleGuide(Quantity Distance)
        {
            var a = Session.CreateActivity( "RetractNeedleGuide" );
            a["Distance"] = Distance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Stirrer reference.
        /// </summary>
        public object SetStirrer(IModuleReference Stirrer)
        {
            var a = Session.CreateActivity( "SetStirrer" );
            a["Stirrer"] = Stirrer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Unlike SetAgitator's long form, Stirrer is the first parameter here. State is a nullable
        /// bool, and OnTime and OffTime are independent Quantity keys.
        /// </summary>
        public object SetStirrer(IModuleReference Stirrer, Quantity Speed, bool? State, Quantity OnTime, Quantity OffTime)
        {
            var a = Session.CreateActivity( "SetStirrer" );
            a["Stirrer"] = Stirrer;
            a["Speed"] = Speed;
            a["State"] = State;
            a["OnTime"] = OnTime;
            a["OffTime"] = OffTime;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object StartSpmeInject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "StartSpmeInject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// InjectedSignal and InjectedSignalMode are written after the two penetration values, with
        /// the same key names as InjectSampleGC.
        /// </summary>
        public object StartSpmeInject(IModuleReference Target, Quantity PenetrationSpeed, Quantity FiberPenetrationDepth, IModuleReference InjectedSignal, int? InjectedSignalMode)
        {
            var a = Session.CreateActivity( "StartSpmeInject" );
            a["Target"] = Target;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["FiberPenetrationDepth"] = FiberPenetrationDepth;
            a["InjectedSignal"] = InjectedSignal;
            a["InjectedSignalMode"] = InjectedSignalMode;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object DetectObjectContainer(IModuleReference Target)
        {
            var a = Session.CreateActivity( "DetectObjectContainer" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// EvaluateContainerCollision is a nullable bool. DetectionCurrent and SearchDistance are
        /// Quantity keys with the same names DetectObject uses.
        /// </summary>
        public object DetectObjectContainer(IModuleReference Target, int? Index, Quantity SearchDistance, Quantity DetectionCurrent, bool? EvaluateContainerCollision)
        {
            var a = Session.CreateActivity( "DetectObjectContainer" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["SearchDistance"] = SearchDistance;
            a["DetectionCurrent"] = DetectionCurrent;
            a["EvaluateContainerCollision"] = EvaluateContainerCollision;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Injector reference.
        /// </summary>
        public object FastInjectSampleGC(IModuleReference Injector)
        {
            var a = Session.CreateActivity( "FastInjectSampleGC" );
            a["Injector"] = Injector;
            return Session.Execute(a);
        }
        /// <summary>
        /// Thirteen keys are written. WaitTimer is assigned before Timer here, the reverse of
        /// InjectSampleGC, though the keys are named so the assignment order is the only
        /// difference.
        /// </summary>
        public object FastInjectSampleGC(IModuleReference Injector, IModuleReference InjectedSignal, Quantity WaitTime, Quantity TimerTolerance, int? WaitTimer, int? Timer, Quantity PenetrationDepth, Quantity Volume, Quantity AccelerationDistance, Quantity PenetrateOverlapDistance, Quantity DepenetrateOverlapDistance, Quantity PlungerRetractDelay, Quantity DepenetrationDelay)
        {
            var a = Session.CreateActivity( "FastInjectSampleGC" );
            a["Injector"] = Injector;
            a["InjectedSignal"] = InjectedSignal;
            a["WaitTime"] = WaitTime;
            a["TimerTolerance"] = TimerTolerance;
            a["WaitTimer"] = WaitTimer;
            a["Timer"] = Timer;
            a["PenetrationDepth"] = PenetrationDepth;
            a["Volume"] = Volume;
            a["AccelerationDistance"] = AccelerationDistance;
            a["PenetrateOverlapDistance"] = PenetrateOverlapDistance;
            a["DepenetrateOverlapDistance"] = DepenetrateOverlapDistance;
            a["PlungerRetractDelay"] = PlungerRetractDelay;
            a["DepenetrationDelay"] = DepenetrationDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless form that writes none of the four GLS grab settings.
        /// </summary>
        public object GLSSetGrabObject()
        {
            var a = Session.CreateActivity( "GLSSetGrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Has no GrabSpeed or MagnetDelay, unlike GSTSetGrabObject. Reset is a nullable bool
        /// written first.
        /// </summary>
        public object GLSSetGrabObject(bool? Reset, Quantity GrabDistance, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter)
        {
            var a = Session.CreateActivity( "GLSSetGrabObject" );
            a["Reset"] = Reset;
            a["GrabDistance"] = GrabDistance;
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes the Signal reference. This method itself contains no waiting loop.
        /// </summary>
        public object WaitForSyncSignal(IModuleReference Signal)
        {
            var a = Session.CreateActivity( "WaitForSyncSignal" );
            a["Signal"] = Signal;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs ResetAfterSample with no keys written by this helper.
        /// </summary>
        public object ResetAfterSample()
        {
            var a = Session.CreateActivity( "ResetAfterSample" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object StopPurgeSyringe()
        {
            var a = Session.CreateActivity( "StopPurgeSyringe" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Volume. StartPurgeSyringe takes Timer rather than Volume, so the start and stop
        /// pair carry different keys.
        /// </summary>
        public object StopPurgeSyringe(Quantity Volume)
        {
            var a = Session.CreateActivity( "StopPurgeSyringe" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target. The barcode text returns in the untyped Execute result.
        /// </summary>
        public object ReadBarcode(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ReadBarcode" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// ExpectedBarcode is a plain string, and null or empty is stored as given. Home is a
        /// nullable int and VerticalClearance a Quantity.
        /// </summary>
        public object ReadBarcode(IModuleReference Target, int? Index, int? Home, string ExpectedBarcode, Quantity MotionFactor, int? MotionOption, Quantity VerticalClearance)
        {
            var a = Session.CreateActivity( "ReadBarcode" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Home"] = Home;
            a["ExpectedBarcode"] = ExpectedBarcode;
            a["MotionFactor"] = MotionFactor;
            a["MotionOption"] = MotionOption;
            a["VerticalClearance"] = VerticalClearance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Injector reference.
        /// </summary>
        public object MultiStageInjectSampleGc(IModuleReference Injector)
        {
            var a = Session.CreateActivity( "MultiStageInjectSampleGc" );
            a["Injector"] = Injector;
            return Session.Execute(a);
        }
        /// <summary>
        /// Seventeen keys are written. The Phase1 group has volume, rate, depth and speed, while
        /// Phase2 has only a flow rate and Phase3 has volume, rate and depth. No totals across
        /// phases are computed or checked here.
        /// </summary>
        public object MultiStageInjectSampleGc(IModuleReference Injector, IModuleReference InjectedSignal, Quantity Phase1Volume, Quantity Phase1FlowRate, Quantity Phase1PenetrationDepth, Quantity Phase1PenetrationSpeed, Quantity Phase2FlowRate, Quantity Phase3Volume, Quantity Phase3FlowRate, Quantity Phase3PenetrationDepth, Quantity PreDelay, Quantity PostDelay, Quantity WaitTime, Quantity TimerTolerance, int? Timer, int? WaitTimer, int? InjectedSignalMode)
        {
            var a = Session.CreateActivity( "MultiStageInjectSampleGc" );
            a["Injector"] = Injector;
            a["InjectedSignal"] = InjectedSignal;
            a["Phase1Volume"] = Phase1Volume;
            a["Phase1FlowRate"] = Phase1FlowRate;
            a["Phase1PenetrationDepth"] = Phase1PenetrationDepth;
            a["Phase1PenetrationSpeed"] = Phase1PenetrationSpeed;
            a["Phase2FlowRate"] = Phase2FlowRate;
            a["Phase3Volume"] = Phase3Volume;
            a["Phase3FlowRate"] = Phase3FlowRate;
            a["Phase3PenetrationDepth"] = Phase3PenetrationDepth;
            a["PreDelay"] = PreDelay;
            a["PostDelay"] = PostDelay;
            a["WaitTime"] = WaitTime;
            a["TimerTolerance"] = TimerTolerance;
            a["Timer"] = Timer;
            a["WaitTimer"] = WaitTimer;
            a["InjectedSignalMode"] = InjectedSignalMode;
            return Session.Execute(a);
        }
        /// <summary>
        /// Even the short form writes three keys: Target, Type and Position.
        /// </summary>
        public object SetVolatilePosition(IModuleReference Target, int? Type, IModuleReference Position)
        {
            var a = Session.CreateActivity( "SetVolatilePosition" );
            a["Target"] = Target;
            a["Type"] = Type;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// PositionIndex and OnTopOfPosition are added. OnTopOfPosition is a nullable bool, so null
        /// is stored rather than false.
        /// </summary>
        public object SetVolatilePosition(IModuleReference Target, int? Type, IModuleReference Position, int? PositionIndex, bool? OnTopOfPosition)
        {
            var a = Session.CreateActivity( "SetVolatilePosition" );
            a["Target"] = Target;
            a["Type"] = Type;
            a["Position"] = Position;
            a["PositionIndex"] = PositionIndex;
            a["OnTopOfPosition"] = OnTopOfPosition;
            return Session.Execute(a);
        }
        /// <summary>
        /// Timer is the number later passed to GetTimerElapsedTime or WaitForTimer. This class
        /// stores it nowhere else.
        /// </summary>
        public object StartTimer(int? Timer)
        {
            var a = Session.CreateActivity( "StartTimer" );
            a["Timer"] = Timer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Movement.
        /// </summary>
        public object MoveNeedleGuide(Quantity Movement)
        {
            var a = Session.CreateActivity( "MoveNeedleGuide" );
            a["Movement"] = Movement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Unlike MovePlunger, which takes a Speed, this overload takes AccelerationFactor together
        /// with IsRelativeMovement.
        /// </summary>
        public object MoveNeedleGuide(Quantity Movement, Quantity AccelerationFactor, bool? IsRelativeMovement)
        {
            var a = Session.CreateActivity( "MoveNeedleGuide" );
            a["Movement"] = Movement;
            a["AccelerationFactor"] = AccelerationFactor;
            a["IsRelativeMovement"] = IsRelativeMovement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the LiquidClass reference.
        /// </summary>
        public object UseLiquidClass(IModuleReference LiquidClass)
        {
            var a = Session.CreateActivity( "UseLiquidClass" );
            a["LiquidClass"] = LiquidClass;
            return Session.Execute(a);
        }
        /// <summary>
        /// MultiDispense is a nullable bool written after LiquidClass.
        /// </summary>
        public object UseLiquidClass(IModuleReference LiquidClass, bool? MultiDispense)
        {
            var a = Session.CreateActivity( "UseLiquidClass" );
            a["LiquidClass"] = LiquidClass;
            a["MultiDispense"] = MultiDispense;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object SetAttachmentState(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetAttachmentState" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// State, Mode and Offset are added. This mirrors SetContactState but with an extra
        /// nullable int Mode.
        /// </summary>
        public object SetAttachmentState(IModuleReference Target, bool? State, int? Mode, EuclideanVector Offset)
        {
            var a = Session.CreateActivity( "SetAttachmentState" );
            a["Target"] = Target;
            a["State"] = State;
            a["Mode"] = Mode;
            a["Offset"] = Offset;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only ReferencePoint.
        /// </summary>
        public object MoveToPosition(IModuleReference ReferencePoint)
        {
            var a = Session.CreateActivity( "MoveToPosition" );
            a["ReferencePoint"] = ReferencePoint;
            return Session.Execute(a);
        }
        /// <summary>
        /// Eight keys are written. UseTouchDown and ForceDirectMovement are nullable bools, and
        /// SearchDistance is a separate Quantity from the three movement components.
        /// </summary>
        public object MoveToPosition(IModuleReference ReferencePoint, Quantity MovementX, Quantity MovementY, Quantity MovementZ, Quantity SearchDistance, Quantity AccelerationFactor, bool? UseTouchDown, bool? ForceDirectMovement)
        {
            var a = Session.CreateActivity( "MoveToPosition" );
            a["ReferencePoint"] = ReferencePoint;
            a["MovementX"] = MovementX;
            a["MovementY"] = MovementY;
            a["MovementZ"] = MovementZ;
            a["SearchDistance"] = SearchDistance;
            a["AccelerationFactor"] = AccelerationFactor;
            a["UseTouchDown"] = UseTouchDown;
            a["ForceDirectMovement"] = ForceDirectMovement;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable int here, while MoveValveDrive takes its Position as a Quantity.
        /// </summary>
        public object SwitchGasValve(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "SwitchGasValve" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Destination is a EuclideanVector, not a module reference as in MoveAttachedObjectOnto,
        /// so the key holds a different type in each activity.
        /// </summary>
        public object ObstacleAvoidanceTest(EuclideanVector Destination)
        {
            var a = Session.CreateActivity( "ObstacleAvoidanceTest" );
            a["Destination"] = Destination;
            return Session.Execute(a);
        }
        /// <summary>
        /// Time is a Quantity stored with the Signal. No timing is done in this method.
        /// </summary>
        public object SetScheduledSignal(IModuleReference Signal, Quantity Time)
        {
            var a = Session.CreateActivity( "SetScheduledSignal" );
            a["Signal"] = Signal;
            a["Time"] = Time;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object ApproachObject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ApproachObject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Nine keys are written. OffsetX, OffsetY and OffsetZ are independent Quantity keys, and
        /// TransportAttachedObjectIntoContainer is a nullable bool.
        /// </summary>
        public object ApproachObject(IModuleReference Target, int? Index, bool? OpenCoverPlate, Quantity MotionFactor, int? MotionOption, Quantity OffsetX, Quantity OffsetY, Quantity OffsetZ, bool? TransportAttachedObjectIntoContainer)
        {
            var a = Session.CreateActivity( "ApproachObject" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["OpenCoverPlate"] = OpenCoverPlate;
            a["MotionFactor"] = MotionFactor;
            a["MotionOption"] = MotionOption;
            a["OffsetX"] = OffsetX;
            a["OffsetY"] = OffsetY;
            a["OffsetZ"] = OffsetZ;
            a["TransportAttachedObjectIntoContainer"] = TransportAttachedObjectIntoContainer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object SetRotator(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetRotator" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// WaitForConstSpeed is a nullable bool, a key SetCentrifuge also writes.
        /// </summary>
        public object SetRotator(IModuleReference Target, Quantity Speed, bool? State, Quantity OnTime, Quantity OffTime, bool? WaitForConstSpeed)
        {
            var a = Session.CreateActivity( "SetRotator" );
            a["Target"] = Target;
            a["Speed"] = Speed;
            a["State"] = State;
            a["OnTime"] = OnTime;
            a["OffTime"] = OffTime;
            a["WaitForConstSpeed"] = WaitForConstSpeed;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object MoveToObject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "MoveToObject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// CutFoil, OpenCoverPlate and UseTouchDown are nullable bools. Each is stored as given,
        /// with null kept distinct from false.
        /// </summary>
        public object MoveToObject(IModuleReference Target, int? Index, bool? CutFoil, bool? OpenCoverPlate, bool? UseTouchDown)
        {
            var a = Session.CreateActivity( "MoveToObject" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["CutFoil"] = CutFoil;
            a["OpenCoverPlate"] = OpenCoverPlate;
            a["UseTouchDown"] = UseTouchDown;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object DetectObject(IModuleReference Target)
        {
            var a = Session.CreateActivity( "DetectObject" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// CoverPlateIsOpen is a nullable bool written after Index, followed by SearchDistance and
        /// DetectionCurrent.
        /// </summary>
        public object DetectObject(IModuleReference Target, int? Index, bool? CoverPlateIsOpen, Quantity SearchDistance, Quantity DetectionCurrent)
        {
            var a = Session.CreateActivity( "DetectObject" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["CoverPlateIsOpen"] = CoverPlateIsOpen;
            a["SearchDistance"] = SearchDistance;
            a["DetectionCurrent"] = DetectionCurrent;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PurgeVial(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PurgeVial" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// PurgeTime and PenetrationDepth are stored as Quantity values without checks.
        /// </summary>
        public object PurgeVial(IModuleReference Target, Quantity PurgeTime, Quantity PenetrationDepth)
        {
            var a = Session.CreateActivity( "PurgeVial" );
            a["Target"] = Target;
            a["PurgeTime"] = PurgeTime;
            a["PenetrationDepth"] = PenetrationDepth;
            return Session.Execute(a);
        }
        /// <summary>
        /// Timer identifies which timer to wait on and Time the target duration. Both keys are
        /// written.
        /// </summary>
        public object WaitForTimer(int? Timer, Quantity Time)
        {
            var a = Session.CreateActivity( "WaitForTimer" );
            a["Timer"] = Timer;
            a["Time"] = Time;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Tolerance, the same key name SetTemperature uses. No relation to Time is checked
        /// here.
        /// </summary>
        public object WaitForTimer(int? Timer, Quantity Time, Quantity Tolerance)
        {
            var a = Session.CreateActivity( "WaitForTimer" );
            a["Timer"] = Timer;
            a["Time"] = Time;
            a["Tolerance"] = Tolerance;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PenetrateWithConstForce(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PenetrateWithConstForce" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Index as a nullable int.
        /// </summary>
        public object PenetrateWithConstForce(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "PenetrateWithConstForce" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Parameterless form.
        /// </summary>
        public object GLSSetReleaseObject()
        {
            var a = Session.CreateActivity( "GLSSetReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Reset and RetractDistanceAfter are written. Unlike the GST variant, there is no
        /// MagnetDelay.
        /// </summary>
        public object GLSSetReleaseObject(bool? Reset, Quantity RetractDistanceAfter)
        {
            var a = Session.CreateActivity( "GLSSetReleaseObject" );
            a["Reset"] = Reset;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target, Index and Volume. Reading the value back goes through GetActualVolume,
        /// which uses the first two keys.
        /// </summary>
        public object SetActualVolume(IModuleReference Target, int? Index, Quantity Volume)
        {
            var a = Session.CreateActivity( "SetActualVolume" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form writes both Source and Destination.
        /// </summary>
        public object TransportVial(IModuleReference Source, IModuleReference Destination)
        {
            var a = Session.CreateActivity( "TransportVial" );
            a["Source"] = Source;
            a["Destination"] = Destination;
            return Session.Execute(a);
        }
        /// <summary>
        /// Nine keys are written. Home is a nullable int as in ReadBarcode, and LeaveObject and
        /// LeaveDrawerOpen are nullable bools.
        /// </summary>
        public object TransportVial(IModuleReference Source, IModuleReference Destination, int? DestinationIndex, int? Home, bool? LeaveObject, bool? LeaveDrawerOpen, Quantity NeedleTransportPenetrationDepth, Quantity MotionFactor, int? MotionOption)
        {
            var a = Session.CreateActivity( "TransportVial" );
            a["Source"] = Source;
            a["Destination"] = Destination;
            a["DestinationIndex"] = DestinationIndex;
            a["Home"] = Home;
            a["LeaveObject"] = LeaveObject;
            a["LeaveDrawerOpen"] = LeaveDrawerOpen;
            a["NeedleTransportPenetrationDepth"] = NeedleTransportPenetrationDepth;
            a["MotionFactor"] = MotionFactor;
            a["MotionOption"] = MotionOption;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object ChangeTool()
        {
            var a = Session.CreateActivity( "ChangeTool" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds the Tool reference as the only key.
        /// </summary>
        public object ChangeTool(IModuleReference Tool)
        {
            var a = Session.CreateActivity( "ChangeTool" );
            a["Tool"] = Tool;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a Quantity here, not an int as in SwitchGasValve.
        /// </summary>
        public object MoveValveDrive(IModuleReference Target, Quantity Position)
        {
            var a = Session.CreateActivity( "MoveValveDrive" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Velocity as a Quantity, unlike the stepper methods, which take a nullable double.
        /// </summary>
        public object MoveValveDrive(IModuleReference Target, Quantity Position, Quantity Velocity)
        {
            var a = Session.CreateActivity( "MoveValveDrive" );
            a["Target"] = Target;
            a["Position"] = Position;
            a["Velocity"] = Velocity;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object ScrewCap(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ScrewCap" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// HeightCheck is a nullable bool and HeightCheckMaxDeviation a Quantity. Both are written
        /// even when the flag is false or null.
        /// </summary>
        public object ScrewCap(IModuleReference Target, bool? HeightCheck, Quantity HeightCheckMaxDeviation)
        {
            var a = Session.CreateActivity( "ScrewCap" );
            a["Target"] = Target;
            a["HeightCheck"] = HeightCheck;
            a["HeightCheckMaxDeviation"] = HeightCheckMaxDeviation;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result for Target. The caller interprets the moving state.
        /// </summary>
        public object IsStepperMoving(IModuleReference Target)
        {
            var a = Session.CreateActivity( "IsStepperMoving" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// CalibrateDeCapper has one overload, which writes the Target reference.
        /// </summary>
        public object CalibrateDeCapper(IModuleReference Target)
        {
            var a = Session.CreateActivity( "CalibrateDeCapper" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GenericGripperGrip()
        {
            var a = Session.CreateActivity( "GenericGripperGrip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// GripForce is a Quantity and GripDirection a nullable int. Both are stored as given.
        /// </summary>
        public object GenericGripperGrip(Quantity GripForce, int? GripDirection)
        {
            var a = Session.CreateActivity( "GenericGripperGrip" );
            a["GripForce"] = GripForce;
            a["GripDirection"] = GripDirection;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs GripperGrip with no keys, unlike the GenericGripper variants, which accept grip
        /// settings.
        /// </summary>
        public object GripperGrip()
        {
            var a = Session.CreateActivity( "GripperGrip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object EmptyTip()
        {
            var a = Session.CreateActivity( "EmptyTip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// MoveToWaste is a nullable bool written after FlowRate and DispenseDelay.
        /// </summary>
        public object EmptyTip(Quantity FlowRate, Quantity DispenseDelay, bool? MoveToWaste)
        {
            var a = Session.CreateActivity( "EmptyTip" );
            a["FlowRate"] = FlowRate;
            a["DispenseDelay"] = DispenseDelay;
            a["MoveToWaste"] = MoveToWaste;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the untyped Execute result. SetStepperPosition writes a position for the same
        /// kind of Target.
        /// </summary>
        public object GetStepperPosition(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GetStepperPosition" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Source.
        /// </summary>
        public object GLSCapLiner(IModuleReference Source)
        {
            var a = Session.CreateActivity( "GLSCapLiner" );
            a["Source"] = Source;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds the Cdcs reference, the same key GLSDecapLiner writes.
        /// </summary>
        public object GLSCapLiner(IModuleReference Source, IModuleReference Cdcs)
        {
            var a = Session.CreateActivity( "GLSCapLiner" );
            a["Source"] = Source;
            a["Cdcs"] = Cdcs;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result for Target. The caller casts the temperature.
        /// </summary>
        public object GetCentrifugeRotorTemperature(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GetCentrifugeRotorTemperature" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GenericGripperReleaseObject()
        {
            var a = Session.CreateActivity( "GenericGripperReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// RelReleaseDistance and ReleaseDirection are shared with GenericGripperRelease. This
        /// overload adds the two retract distances before them.
        /// </summary>
        public object GenericGripperReleaseObject(Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity RelReleaseDistance, int? ReleaseDirection)
        {
            var a = Session.CreateActivity( "GenericGripperReleaseObject" );
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["RelReleaseDistance"] = RelReleaseDistance;
            a["ReleaseDirection"] = ReleaseDirection;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object ReleasePressure(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ReleasePressure" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds ReleaseTime as a Quantity.
        /// </summary>
        public object ReleasePressure(IModuleReference Target, Quantity ReleaseTime)
        {
            var a = Session.CreateActivity( "ReleasePressure" );
            a["Target"] = Target;
            a["ReleaseTime"] = ReleaseTime;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs DropTip with no keys written by this helper.
        /// </summary>
        public object DropTip()
        {
            var a = Session.CreateActivity( "DropTip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable int stored with no range check.
        /// </summary>
        public object GSTOperatemVAPLocking(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "GSTOperatemVAPLocking" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs Target and Volume.
        /// </summary>
        public object AspirateTipWithLiquidClass(IModuleReference Target, Quantity Volume)
        {
            var a = Session.CreateActivity( "AspirateTipWithLiquidClass" );
            a["Target"] = Target;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// UseLLD, DoDetection and CheckVolume are independent nullable bools. All three are
        /// written on every call, so passing false for one does not alter the others.
        /// </summary>
        public object AspirateTipWithLiquidClass(IModuleReference Target, int? Index, Quantity Volume, bool? UseLLD, bool? DoDetection, bool? CheckVolume)
        {
            var a = Session.CreateActivity( "AspirateTipWithLiquidClass" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Volume"] = Volume;
            a["UseLLD"] = UseLLD;
            a["DoDetection"] = DoDetection;
            a["CheckVolume"] = CheckVolume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable double, not a Quantity. For example, MoveStepperRelative(t, 10.0)
        /// and MoveStepperAbsolute(t, 10.0) write identical keys and differ only in the activity
        /// name.
        /// </summary>
        public object MoveStepperRelative(IModuleReference Target, double? Position)
        {
            var a = Session.CreateActivity( "MoveStepperRelative" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Velocity and Acceleration are nullable doubles, and WaitForTerm is a nullable bool. This
        /// method itself never waits.
        /// </summary>
        public object MoveStepperRelative(IModuleReference Target, double? Position, double? Velocity, double? Acceleration, bool? WaitForTerm)
        {
            var a = Session.CreateActivity( "MoveStepperRelative" );
            a["Target"] = Target;
            a["Position"] = Position;
            a["Velocity"] = Velocity;
            a["Acceleration"] = Acceleration;
            a["WaitForTerm"] = WaitForTerm;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs Dilutor and Volume.
        /// </summary>
        public object DispenseDilutor(IModuleReference Dilutor, Quantity Volume)
        {
            var a = Session.CreateActivity( "DispenseDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds FlowRate after Volume.
        /// </summary>
        public object DispenseDilutor(IModuleReference Dilutor, Quantity Volume, Quantity FlowRate)
        {
            var a = Session.CreateActivity( "DispenseDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable double written with Target. Nothing here moves the stepper; the
        /// activity name alone selects the behaviour.
        /// </summary>
        public object SetStepperPosition(IModuleReference Target, double? Position)
        {
            var a = Session.CreateActivity( "SetStepperPosition" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Volume.
        /// </summary>
        public object AirgapTip(Quantity Volume)
        {
            var a = Session.CreateActivity( "AirgapTip" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds FlowRate as the only other key.
        /// </summary>
        public object AirgapTip(Quantity Volume, Quantity FlowRate)
        {
            var a = Session.CreateActivity( "AirgapTip" );
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object UnscrewCap(IModuleReference Target)
        {
            var a = Session.CreateActivity( "UnscrewCap" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Retighten and SlipCheck are nullable bools stored as given.
        /// </summary>
        public object UnscrewCap(IModuleReference Target, bool? Retighten, bool? SlipCheck)
        {
            var a = Session.CreateActivity( "UnscrewCap" );
            a["Target"] = Target;
            a["Retighten"] = Retighten;
            a["SlipCheck"] = SlipCheck;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs ParkToolAdapter with no keys. The matching PickToolAdapter takes a ToolAdapter
        /// reference.
        /// </summary>
        public object ParkToolAdapter()
        {
            var a = Session.CreateActivity( "ParkToolAdapter" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GSTGrabObject()
        {
            var a = Session.CreateActivity( "GSTGrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// The same five grab settings as GSTSetGrabObject, but without Reset.
        /// </summary>
        public object GSTGrabObject(Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity MagnetDelay)
        {
            var a = Session.CreateActivity( "GSTGrabObject" );
            a["GrabDistance"] = GrabDistance;
            a["GrabSpeed"] = GrabSpeed;
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["MagnetDelay"] = MagnetDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GenericGripperRelease()
        {
            var a = Session.CreateActivity( "GenericGripperRelease" );
            return Session.Execute(a);
        }
        /// <summary>
        /// RelReleaseDistance is a Quantity and ReleaseDirection a nullable int.
        /// </summary>
        public object GenericGripperRelease(Quantity RelReleaseDistance, int? ReleaseDirection)
        {
            var a = Session.CreateActivity( "GenericGripperRelease" );
            a["RelReleaseDistance"] = RelReleaseDistance;
            a["ReleaseDirection"] = ReleaseDirection;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GLSGrabObject()
        {
            var a = Session.CreateActivity( "GLSGrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// The same three distances as GLSSetGrabObject, without Reset.
        /// </summary>
        public object GLSGrabObject(Quantity GrabDistance, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter)
        {
            var a = Session.CreateActivity( "GLSGrabObject" );
            a["GrabDistance"] = GrabDistance;
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs Target and Volume.
        /// </summary>
        public object DispenseTipWithLiquidClass(IModuleReference Target, Quantity Volume)
        {
            var a = Session.CreateActivity( "DispenseTipWithLiquidClass" );
            a["Target"] = Target;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// UseLLD is a nullable bool. Unlike the aspirate counterpart, there is no DoDetection or
        /// CheckVolume key.
        /// </summary>
        public object DispenseTipWithLiquidClass(IModuleReference Target, int? Index, Quantity Volume, bool? UseLLD)
        {
            var a = Session.CreateActivity( "DispenseTipWithLiquidClass" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Volume"] = Volume;
            a["UseLLD"] = UseLLD;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the ThermalMixer reference.
        /// </summary>
        public object SetThermalMixer(IModuleReference ThermalMixer)
        {
            var a = Session.CreateActivity( "SetThermalMixer" );
            a["ThermalMixer"] = ThermalMixer;
            return Session.Execute(a);
        }
        /// <summary>
        /// State is the last parameter here, after OnTime and OffTime, whereas SetStirrer places
        /// State before them.
        /// </summary>
        public object SetThermalMixer(IModuleReference ThermalMixer, Quantity Speed, Quantity OnTime, Quantity OffTime, bool? State)
        {
            var a = Session.CreateActivity( "SetThermalMixer" );
            a["ThermalMixer"] = ThermalMixer;
            a["Speed"] = Speed;
            a["OnTime"] = OnTime;
            a["OffTime"] = OffTime;
            a["State"] = State;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object ReturnTip()
        {
            var a = Session.CreateActivity( "ReturnTip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// DropForce and StripForce are independent Quantity keys. EmptyTipInWaste and DropInAir
        /// are nullable bools stored as given.
        /// </summary>
        public object ReturnTip(Quantity DropForce, Quantity StripForce, bool? EmptyTipInWaste, bool? DropInAir)
        {
            var a = Session.CreateActivity( "ReturnTip" );
            a["DropForce"] = DropForce;
            a["StripForce"] = StripForce;
            a["EmptyTipInWaste"] = EmptyTipInWaste;
            a["DropInAir"] = DropInAir;
            return Session.Execute(a);
        }
        /// <summary>
        /// ParkDeCapper has one overload, which writes the Target reference.
        /// </summary>
        public object ParkDeCapper(IModuleReference Target)
        {
            var a = Session.CreateActivity( "ParkDeCapper" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs Dilutor and Volume.
        /// </summary>
        public object DeliverLiquidDilutor(IModuleReference Dilutor, Quantity Volume)
        {
            var a = Session.CreateActivity( "DeliverLiquidDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// SolventPort and DeliveryPort are nullable ints written last. No check here keeps them
        /// different.
        /// </summary>
        public object DeliverLiquidDilutor(IModuleReference Dilutor, Quantity Volume, Quantity AspirateFlowRate, Quantity AspiratePullupDelay, Quantity DispenseFlowRate, int? SolventPort, int? DeliveryPort)
        {
            var a = Session.CreateActivity( "DeliverLiquidDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            a["AspirateFlowRate"] = AspirateFlowRate;
            a["AspiratePullupDelay"] = AspiratePullupDelay;
            a["DispenseFlowRate"] = DispenseFlowRate;
            a["SolventPort"] = SolventPort;
            a["DeliveryPort"] = DeliveryPort;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object HomeStepper(IModuleReference Target)
        {
            var a = Session.CreateActivity( "HomeStepper" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Direction is a nullable int and Velocity a nullable double, matching the stepper
        /// convention rather than Quantity.
        /// </summary>
        public object HomeStepper(IModuleReference Target, int? Direction, double? Velocity)
        {
            var a = Session.CreateActivity( "HomeStepper" );
            a["Target"] = Target;
            a["Direction"] = Direction;
            a["Velocity"] = Velocity;
            return Session.Execute(a);
        }
        /// <summary>
        /// RelDistance is a Quantity. GenericGripperMoveAdapterAbsolute writes AbsDistance instead.
        /// </summary>
        public object GenericGripperMoveAdapterRelative(Quantity RelDistance)
        {
            var a = Session.CreateActivity( "GenericGripperMoveAdapterRelative" );
            a["RelDistance"] = RelDistance;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form writes SampleTarget, AspirateVolume and InjectorTarget. AspirateVolume
        /// sits between the two references here but after eight other parameters in the long form.
        /// </summary>
        public object GetSampleAndCleanInjector(IModuleReference SampleTarget, Quantity AspirateVolume, IModuleReference InjectorTarget)
        {
            var a = Session.CreateActivity( "GetSampleAndCleanInjector" );
            a["SampleTarget"] = SampleTarget;
            a["AspirateVolume"] = AspirateVolume;
            a["InjectorTarget"] = InjectorTarget;
            return Session.Execute(a);
        }
        /// <summary>
        /// Twenty-one keys are written in signature order. The two wash groups (WashPump1,
        /// WashPumpIndex1, WashTime1 and WashPump2, WashPumpIndex2, WashTime2) are independent, so
        /// passing null for the second pump still assigns all three of its keys.
        /// </summary>
        public object GetSampleAndCleanInjector(IModuleReference SampleTarget, int? SampleIndex, bool? UseTouchDown, bool? LeaveSample, Quantity PenetrationDepth, Quantity PenetrationSpeed, bool? UseBottomSense, Quantity HeightFromBottom, Quantity AspirateVolume, Quantity AspirateRearAirGapVolume, Quantity AspirateFrontAirGapVolume, Quantity AspirateFlowRate, Quantity AspirateOverfillRate, Quantity AspiratePullupDelay, IModuleReference InjectorTarget, IModuleReference WashPump1, int? WashPumpIndex1, Quantity WashTime1, IModuleReference WashPump2, int? WashPumpIndex2, Quantity WashTime2)
        {
            var a = Session.CreateActivity( "GetSampleAndCleanInjector" );
            a["SampleTarget"] = SampleTarget;
            a["SampleIndex"] = SampleIndex;
            a["UseTouchDown"] = UseTouchDown;
            a["LeaveSample"] = LeaveSample;
            a["PenetrationDepth"] = PenetrationDepth;
            a["PenetrationSpeed"] = PenetrationSpeed;
            a["UseBottomSense"] = UseBottomSense;
            a["HeightFromBottom"] = HeightFromBottom;
            a["AspirateVolume"] = AspirateVolume;
            a["AspirateRearAirGapVolume"] = AspirateRearAirGapVolume;
            a["AspirateFrontAirGapVolume"] = AspirateFrontAirGapVolume;
            a["AspirateFlowRate"] = AspirateFlowRate;
            a["AspirateOverfillRate"] = AspirateOverfillRate;
            a["AspiratePullupDelay"] = AspiratePullupDelay;
            a["InjectorTarget"] = InjectorTarget;
            a["WashPump1"] = WashPump1;
            a["WashPumpIndex1"] = WashPumpIndex1;
            a["WashTime1"] = WashTime1;
            a["WashPump2"] = WashPump2;
            a["WashPumpIndex2"] = WashPumpIndex2;
            a["WashTime2"] = WashTime2;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the VortexMixer reference.
        /// </summary>
        public object SetVortexMixer(IModuleReference VortexMixer)
        {
            var a = Session.CreateActivity( "SetVortexMixer" );
            a["VortexMixer"] = VortexMixer;
            return Session.Execute(a);
        }
        /// <summary>
        /// Speed precedes the VortexMixer reference in this signature, as in SetAgitator's long
        /// form.
        /// </summary>
        public object SetVortexMixer(Quantity Speed, IModuleReference VortexMixer, bool? State)
        {
            var a = Session.CreateActivity( "SetVortexMixer" );
            a["Speed"] = Speed;
            a["VortexMixer"] = VortexMixer;
            a["State"] = State;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object GSTParkmVAPHead(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GSTParkmVAPHead" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Index as a nullable int.
        /// </summary>
        public object GSTParkmVAPHead(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "GSTParkmVAPHead" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object SetCentrifuge(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetCentrifuge" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Speed is a Quantity while gForce is a nullable int. Both keys are written, so for
        /// example SetCentrifuge(rotor, null, 500, true, null) assigns Speed as null and GForce as
        /// 500.
        /// </summary>
        public object SetCentrifuge(IModuleReference Target, Quantity Speed, int? gForce, bool? State, bool? WaitForConstSpeed)
        {
            var a = Session.CreateActivity( "SetCentrifuge" );
            a["Target"] = Target;
            a["Speed"] = Speed;
            // The parameter is spelled gForce, but the key is "GForce". The literal, not the
            // parameter name, decides the key.
            a["GForce"] = gForce;
            a["State"] = State;
            a["WaitForConstSpeed"] = WaitForConstSpeed;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Dilutor reference.
        /// </summary>
        public object PrimeDilutor(IModuleReference Dilutor)
        {
            var a = Session.CreateActivity( "PrimeDilutor" );
            a["Dilutor"] = Dilutor;
            return Session.Execute(a);
        }
        /// <summary>
        /// WastePosition is a module reference and SolventPort a nullable int. Volume and FlowRate
        /// follow them.
        /// </summary>
        public object PrimeDilutor(IModuleReference Dilutor, IModuleReference WastePosition, int? SolventPort, Quantity Volume, Quantity FlowRate)
        {
            var a = Session.CreateActivity( "PrimeDilutor" );
            a["Dilutor"] = Dilutor;
            a["WastePosition"] = WastePosition;
            a["SolventPort"] = SolventPort;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes none of the nine schedule keys.
        /// </summary>
        public object SetValveDriveSchedule()
        {
            var a = Session.CreateActivity( "SetValveDriveSchedule" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Nine keys are written in two groups for two drives, then Signal1, Signal2 and WaitTime.
        /// No consistency is checked between the groups, so either target may be null.
        /// </summary>
        public object SetValveDriveSchedule(IModuleReference Target1, Quantity Position1, Quantity Velocity1, IModuleReference Target2, Quantity Position2, Quantity Velocity2, IModuleReference Signal1, IModuleReference Signal2, Quantity WaitTime)
        {
            var a = Session.CreateActivity( "SetValveDriveSchedule" );
            a["Target1"] = Target1;
            a["Position1"] = Position1;
            a["Velocity1"] = Velocity1;
            a["Target2"] = Target2;
            a["Position2"] = Position2;
            a["Velocity2"] = Velocity2;
            a["Signal1"] = Signal1;
            a["Signal2"] = Signal2;
            a["WaitTime"] = WaitTime;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result. GetAnalogSignalADCValue takes the same Signal key and
        /// uses a different activity name.
        /// </summary>
        public object GetAnalogSignalValue(IModuleReference Signal)
        {
            var a = Session.CreateActivity( "GetAnalogSignalValue" );
            a["Signal"] = Signal;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object SetPump(IModuleReference Target)
        {
            var a = Session.CreateActivity( "SetPump" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// PumpIndex is a nullable int. FlowRate and FlowFactor are separate Quantity keys, and
        /// Wait is a nullable bool, not a call to the Wait method.
        /// </summary>
        public object SetPump(IModuleReference Target, int? PumpIndex, Quantity Volume, Quantity FlowRate, Quantity FlowFactor, bool? State, bool? Wait)
        {
            var a = Session.CreateActivity( "SetPump" );
            a["Target"] = Target;
            a["PumpIndex"] = PumpIndex;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["FlowFactor"] = FlowFactor;
            a["State"] = State;
            a["Wait"] = Wait;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable int stored with no range check.
        /// </summary>
        public object OperateCentrifugeCover(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "OperateCentrifugeCover" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the Dilutor reference.
        /// </summary>
        public object EmptyDilutor(IModuleReference Dilutor)
        {
            var a = Session.CreateActivity( "EmptyDilutor" );
            a["Dilutor"] = Dilutor;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds FlowRate.
        /// </summary>
        public object EmptyDilutor(IModuleReference Dilutor, Quantity FlowRate)
        {
            var a = Session.CreateActivity( "EmptyDilutor" );
            a["Dilutor"] = Dilutor;
            a["FlowRate"] = FlowRate;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs GripperReset with no keys written by this helper.
        /// </summary>
        public object GripperReset()
        {
            var a = Session.CreateActivity( "GripperReset" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object GSTPositionmVAPHead(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GSTPositionmVAPHead" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// AddDetectionCurrent is a Quantity written after Index.
        /// </summary>
        public object GSTPositionmVAPHead(IModuleReference Target, int? Index, Quantity AddDetectionCurrent)
        {
            var a = Session.CreateActivity( "GSTPositionmVAPHead" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["AddDetectionCurrent"] = AddDetectionCurrent;
            return Session.Execute(a);
        }
        /// <summary>
        /// AbsDistance is the only key, the absolute counterpart of RelDistance.
        /// </summary>
        public object GenericGripperMoveAdapterAbsolute(Quantity AbsDistance)
        {
            var a = Session.CreateActivity( "GenericGripperMoveAdapterAbsolute" );
            a["AbsDistance"] = AbsDistance;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form already needs Target and Index.
        /// </summary>
        public object SetPwmOutput(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "SetPwmOutput" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Voltage, BurstVoltage and BurstDuration are independent Quantity keys. No relation
        /// between the two voltages is checked here.
        /// </summary>
        public object SetPwmOutput(IModuleReference Target, int? Index, Quantity Voltage, Quantity BurstVoltage, Quantity BurstDuration)
        {
            var a = Session.CreateActivity( "SetPwmOutput" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["Voltage"] = Voltage;
            a["BurstVoltage"] = BurstVoltage;
            a["BurstDuration"] = BurstDuration;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs GrabObject with no keys, unlike the GST, GLS and GenericGripper grab methods.
        /// </summary>
        public object GrabObject()
        {
            var a = Session.CreateActivity( "GrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Index is a nullable int written with Target.
        /// </summary>
        public object SwitchCentrifugePosition(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "SwitchCentrifugePosition" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Operation is a nullable int stored as given.
        /// </summary>
        public object OperateDeCapperBracket(IModuleReference Target, int? Operation)
        {
            var a = Session.CreateActivity( "OperateDeCapperBracket" );
            a["Target"] = Target;
            a["Operation"] = Operation;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object InjectSampleLC(IModuleReference Target)
        {
            var a = Session.CreateActivity( "InjectSampleLC" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Eleven keys are written. The LC form has two injected-signal references where
        /// InjectSampleGC has one reference plus a mode.
        /// </summary>
        public object InjectSampleLC(IModuleReference Target, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2, Quantity Volume, Quantity FlowRate, Quantity PreDelay, Quantity PostDelay, int? Timer, int? WaitTimer, Quantity WaitTime, Quantity TimerTolerance)
        {
            var a = Session.CreateActivity( "InjectSampleLC" );
            a["Target"] = Target;
            a["InjectedSignal1"] = InjectedSignal1;
            a["InjectedSignal2"] = InjectedSignal2;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["PreDelay"] = PreDelay;
            a["PostDelay"] = PostDelay;
            a["Timer"] = Timer;
            a["WaitTimer"] = WaitTimer;
            a["WaitTime"] = WaitTime;
            a["TimerTolerance"] = TimerTolerance;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form writes Source and VortexMixer.
        /// </summary>
        public object VortexVial(IModuleReference Source, IModuleReference VortexMixer)
        {
            var a = Session.CreateActivity( "VortexVial" );
            a["Source"] = Source;
            a["VortexMixer"] = VortexMixer;
            return Session.Execute(a);
        }
        /// <summary>
        /// VortexMixerSpeed sits between Source and the VortexMixer reference. Time and
        /// LeaveDrawerOpen are written last.
        /// </summary>
        public object VortexVial(IModuleReference Source, Quantity VortexMixerSpeed, IModuleReference VortexMixer, Quantity Time, bool? LeaveDrawerOpen)
        {
            var a = Session.CreateActivity( "VortexVial" );
            a["Source"] = Source;
            a["VortexMixerSpeed"] = VortexMixerSpeed;
            a["VortexMixer"] = VortexMixer;
            a["Time"] = Time;
            a["LeaveDrawerOpen"] = LeaveDrawerOpen;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable int stored without checks.
        /// </summary>
        public object GLSOperateLinexInjectorHead(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "GLSOperateLinexInjectorHead" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Volume.
        /// </summary>
        public object AspirateTip(Quantity Volume)
        {
            var a = Session.CreateActivity( "AspirateTip" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// TrackLiquidLevel is a nullable bool, written after FlowRate and PullupDelay.
        /// </summary>
        public object AspirateTip(Quantity Volume, Quantity FlowRate, Quantity PullupDelay, bool? TrackLiquidLevel)
        {
            var a = Session.CreateActivity( "AspirateTip" );
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["PullupDelay"] = PullupDelay;
            a["TrackLiquidLevel"] = TrackLiquidLevel;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GLSReleaseObject()
        {
            var a = Session.CreateActivity( "GLSReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds RetractDistanceAfter only. There is no MagnetDelay, unlike GSTReleaseObject.
        /// </summary>
        public object GLSReleaseObject(Quantity RetractDistanceAfter)
        {
            var a = Session.CreateActivity( "GLSReleaseObject" );
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PickUpTip(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PickUpTip" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// ContinuationTarget is a second module reference. Validate is a nullable bool, and
        /// PickUpForce and ValidationForce are separate Quantity keys.
        /// </summary>
        public object PickUpTip(IModuleReference Target, IModuleReference ContinuationTarget, int? Index, bool? Validate, Quantity PickUpForce, Quantity ValidationForce)
        {
            var a = Session.CreateActivity( "PickUpTip" );
            a["Target"] = Target;
            a["ContinuationTarget"] = ContinuationTarget;
            a["Index"] = Index;
            a["Validate"] = Validate;
            a["PickUpForce"] = PickUpForce;
            a["ValidationForce"] = ValidationForce;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GenericGripperGrabObject()
        {
            var a = Session.CreateActivity( "GenericGripperGrabObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Seven keys are written. GripForce and GripDirection repeat the key names of
        /// GenericGripperGrip, and AbsAdapterDistance is an additional Quantity.
        /// </summary>
        public object GenericGripperGrabObject(Quantity GrabDistance, Quantity GrabSpeed, Quantity RetractDistanceBefore, Quantity RetractDistanceAfter, Quantity AbsAdapterDistance, Quantity GripForce, int? GripDirection)
        {
            var a = Session.CreateActivity( "GenericGripperGrabObject" );
            a["GrabDistance"] = GrabDistance;
            a["GrabSpeed"] = GrabSpeed;
            a["RetractDistanceBefore"] = RetractDistanceBefore;
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["AbsAdapterDistance"] = AbsAdapterDistance;
            a["GripForce"] = GripForce;
            a["GripDirection"] = GripDirection;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Source.
        /// </summary>
        public object GLSDecapLiner(IModuleReference Source)
        {
            var a = Session.CreateActivity( "GLSDecapLiner" );
            a["Source"] = Source;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Cdcs, mirroring GLSCapLiner.
        /// </summary>
        public object GLSDecapLiner(IModuleReference Source, IModuleReference Cdcs)
        {
            var a = Session.CreateActivity( "GLSDecapLiner" );
            a["Source"] = Source;
            a["Cdcs"] = Cdcs;
            return Session.Execute(a);
        }
        /// <summary>
        /// ValvePosition is a nullable int stored with the Dilutor reference.
        /// </summary>
        public object SwitchDilutorValve(IModuleReference Dilutor, int? ValvePosition)
        {
            var a = Session.CreateActivity( "SwitchDilutorValve" );
            a["Dilutor"] = Dilutor;
            a["ValvePosition"] = ValvePosition;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs Dilutor and Volume.
        /// </summary>
        public object AspirateDilutor(IModuleReference Dilutor, Quantity Volume)
        {
            var a = Session.CreateActivity( "AspirateDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// FlowRate, OverfillRate and PullupDelay follow, matching the key names of
        /// AspirateSyringe.
        /// </summary>
        public object AspirateDilutor(IModuleReference Dilutor, Quantity Volume, Quantity FlowRate, Quantity OverfillRate, Quantity PullupDelay)
        {
            var a = Session.CreateActivity( "AspirateDilutor" );
            a["Dilutor"] = Dilutor;
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["OverfillRate"] = OverfillRate;
            a["PullupDelay"] = PullupDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Position is a nullable double. The keys are the same as MoveStepperRelative's, and only
        /// the activity name differs.
        /// </summary>
        public object MoveStepperAbsolute(IModuleReference Target, double? Position)
        {
            var a = Session.CreateActivity( "MoveStepperAbsolute" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Velocity, Acceleration and WaitForTerm are written as in MoveStepperRelative's long
        /// form.
        /// </summary>
        public object MoveStepperAbsolute(IModuleReference Target, double? Position, double? Velocity, double? Acceleration, bool? WaitForTerm)
        {
            var a = Session.CreateActivity( "MoveStepperAbsolute" );
            a["Target"] = Target;
            a["Position"] = Position;
            a["Velocity"] = Velocity;
            a["Acceleration"] = Acceleration;
            a["WaitForTerm"] = WaitForTerm;
            return Session.Execute(a);
        }
        /// <summary>
        /// DeCapperDispose has one overload, which writes the Target reference.
        /// </summary>
        public object DeCapperDispose(IModuleReference Target)
        {
            var a = Session.CreateActivity( "DeCapperDispose" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object GSTReleaseObject()
        {
            var a = Session.CreateActivity( "GSTReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// RetractDistanceAfter and MagnetDelay are both Quantity keys.
        /// </summary>
        public object GSTReleaseObject(Quantity RetractDistanceAfter, Quantity MagnetDelay)
        {
            var a = Session.CreateActivity( "GSTReleaseObject" );
            a["RetractDistanceAfter"] = RetractDistanceAfter;
            a["MagnetDelay"] = MagnetDelay;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Volume.
        /// </summary>
        public object DispenseTip(Quantity Volume)
        {
            var a = Session.CreateActivity( "DispenseTip" );
            a["Volume"] = Volume;
            return Session.Execute(a);
        }
        /// <summary>
        /// DispenseDelay and TrackLiquidLevel are written after FlowRate, mirroring AspirateTip,
        /// which has PullupDelay in that position.
        /// </summary>
        public object DispenseTip(Quantity Volume, Quantity FlowRate, Quantity DispenseDelay, bool? TrackLiquidLevel)
        {
            var a = Session.CreateActivity( "DispenseTip" );
            a["Volume"] = Volume;
            a["FlowRate"] = FlowRate;
            a["DispenseDelay"] = DispenseDelay;
            a["TrackLiquidLevel"] = TrackLiquidLevel;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form needs both Target and the expected count.
        /// </summary>
        public object StopBubbleDetector(IModuleReference Target, int? NumberOfExcpectedLevelChanges)
        {
            var a = Session.CreateActivity( "StopBubbleDetector" );
            a["Target"] = Target;
            // The key string is "NumberOfExcpectedLevelChanges", spelled exactly as the literal;
            // the value is written under that literal, so editing its spelling changes the key
            // that is written.
            a["NumberOfExcpectedLevelChanges"] = NumberOfExcpectedLevelChanges;
            return Session.Execute(a);
        }
        /// <summary>
        /// BubbleFilter and CompareOption are nullable ints stored without range checks.
        /// </summary>
        public object StopBubbleDetector(IModuleReference Target, int? NumberOfExcpectedLevelChanges, int? BubbleFilter, int? CompareOption)
        {
            var a = Session.CreateActivity( "StopBubbleDetector" );
            a["Target"] = Target;
            a["NumberOfExcpectedLevelChanges"] = NumberOfExcpectedLevelChanges;
            a["BubbleFilter"] = BubbleFilter;
            a["CompareOption"] = CompareOption;
            return Session.Execute(a);
        }
        /// <summary>
        /// LeaveDeCapper has one overload, which writes the Target reference.
        /// </summary>
        public object LeaveDeCapper(IModuleReference Target)
        {
            var a = Session.CreateActivity( "LeaveDeCapper" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Returns the raw Execute result for Signal, separate from GetAnalogSignalValue only by
        /// activity name.
        /// </summary>
        public object GetAnalogSignalADCValue(IModuleReference Signal)
        {
            var a = Session.CreateActivity( "GetAnalogSignalADCValue" );
            a["Signal"] = Signal;
            return Session.Execute(a);
        }
        /// <summary>
        /// Velocity is a nullable double. The short form supplies no Direction key.
        /// </summary>
        public object MoveStepperVelocity(IModuleReference Target, double? Velocity)
        {
            var a = Session.CreateActivity( "MoveStepperVelocity" );
            a["Target"] = Target;
            a["Velocity"] = Velocity;
            return Session.Execute(a);
        }
        /// <summary>
        /// Direction is a nullable int written before Velocity and Acceleration.
        /// </summary>
        public object MoveStepperVelocity(IModuleReference Target, int? Direction, double? Velocity, double? Acceleration)
        {
            var a = Session.CreateActivity( "MoveStepperVelocity" );
            a["Target"] = Target;
            a["Direction"] = Direction;
            a["Velocity"] = Velocity;
            a["Acceleration"] = Acceleration;
            return Session.Execute(a);
        }
        /// <summary>
        /// Sequence is a nullable int stored as given.
        /// </summary>
        public object GLSOperateLinexCDCS(IModuleReference Target, int? Sequence)
        {
            var a = Session.CreateActivity( "GLSOperateLinexCDCS" );
            a["Target"] = Target;
            a["Sequence"] = Sequence;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Operation.
        /// </summary>
        public object OperateCartridgeFeeder(IModuleReference Target, int? Operation)
        {
            var a = Session.CreateActivity( "OperateCartridgeFeeder" );
            a["Target"] = Target;
            a["Operation"] = Operation;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds Position as a Quantity.
        /// </summary>
        public object OperateCartridgeFeeder(IModuleReference Target, int? Operation, Quantity Position)
        {
            var a = Session.CreateActivity( "OperateCartridgeFeeder" );
            a["Target"] = Target;
            a["Operation"] = Operation;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Position.
        /// </summary>
        public object MoveTwoPositionNPortValve(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "MoveTwoPositionNPortValve" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// InjectedSignal1 and InjectedSignal2 are added. This is the same key layout as
        /// MoveInjectorValve's long form.
        /// </summary>
        public object MoveTwoPositionNPortValve(IModuleReference Target, int? Position, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2)
        {
            var a = Session.CreateActivity( "MoveTwoPositionNPortValve" );
            a["Target"] = Target;
            a["Position"] = Position;
            a["InjectedSignal1"] = InjectedSignal1;
            a["InjectedSignal2"] = InjectedSignal2;
            return Session.Execute(a);
        }
        /// <summary>
        /// StartBubbleDetector has one overload, which writes the Target reference.
        /// StopBubbleDetector needs the expected count as well.
        /// </summary>
        public object StartBubbleDetector(IModuleReference Target)
        {
            var a = Session.CreateActivity( "StartBubbleDetector" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// DestinationPort is a nullable int with no range check.
        /// </summary>
        public object MoveSelectorValve(IModuleReference Target, int? DestinationPort)
        {
            var a = Session.CreateActivity( "MoveSelectorValve" );
            a["Target"] = Target;
            a["DestinationPort"] = DestinationPort;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object StopStepper(IModuleReference Target)
        {
            var a = Session.CreateActivity( "StopStepper" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// WaitForTerm is a nullable bool. This method itself never waits.
        /// </summary>
        public object StopStepper(IModuleReference Target, bool? WaitForTerm)
        {
            var a = Session.CreateActivity( "StopStepper" );
            a["Target"] = Target;
            a["WaitForTerm"] = WaitForTerm;
            return Session.Execute(a);
        }
        /// <summary>
        /// Stack is the only key written.
        /// </summary>
        public object CloseOpenDrawers(IModuleReference Stack)
        {
            var a = Session.CreateActivity( "CloseOpenDrawers" );
            a["Stack"] = Stack;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object RinseWashLiner(IModuleReference Target)
        {
            var a = Session.CreateActivity( "RinseWashLiner" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Cycles is a nullable int. For example, 0 is stored as 0 and not rejected here.
        /// </summary>
        public object RinseWashLiner(IModuleReference Target, int? Cycles)
        {
            var a = Session.CreateActivity( "RinseWashLiner" );
            a["Target"] = Target;
            a["Cycles"] = Cycles;
            return Session.Execute(a);
        }
        /// <summary>
        /// Index is written with Target, and the current comes back as the untyped Execute result.
        /// </summary>
        public object GetPwmOutputActualCurrent(IModuleReference Target, int? Index)
        {
            var a = Session.CreateActivity( "GetPwmOutputActualCurrent" );
            a["Target"] = Target;
            a["Index"] = Index;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys.
        /// </summary>
        public object DisposeTip()
        {
            var a = Session.CreateActivity( "DisposeTip" );
            return Session.Execute(a);
        }
        /// <summary>
        /// WasteTarget, StripForce and DropInAir are written. StripForce and DropInAir also appear
        /// in ReturnTip.
        /// </summary>
        public object DisposeTip(IModuleReference WasteTarget, Quantity StripForce, bool? DropInAir)
        {
            var a = Session.CreateActivity( "DisposeTip" );
            a["WasteTarget"] = WasteTarget;
            a["StripForce"] = StripForce;
            a["DropInAir"] = DropInAir;
            return Session.Execute(a);
        }
        /// <summary>
        /// The short form writes Target and WashSource.
        /// </summary>
        public object CleanInjector(IModuleReference Target, IModuleReference WashSource)
        {
            var a = Session.CreateActivity( "CleanInjector" );
            a["Target"] = Target;
            a["WashSource"] = WashSource;
            return Session.Execute(a);
        }
        /// <summary>
        /// Eleven keys are written. NeedleGap and WashPenetrationDepth are separate Quantity keys,
        /// and LeaveObjectAfterClean is a nullable bool.
        /// </summary>
        public object CleanInjector(IModuleReference Target, IModuleReference WashSource, Quantity WashVolume, Quantity NeedleGap, Quantity DispenseFlowRate, Quantity DispensePullupDelay, Quantity WashPenetrationDepth, Quantity AspirateFlowRate, Quantity AspiratePullupDelay, int? WashIndex, bool? LeaveObjectAfterClean)
        {
            var a = Session.CreateActivity( "CleanInjector" );
            a["Target"] = Target;
            a["WashSource"] = WashSource;
            a["WashVolume"] = WashVolume;
            a["NeedleGap"] = NeedleGap;
            a["DispenseFlowRate"] = DispenseFlowRate;
            a["DispensePullupDelay"] = DispensePullupDelay;
            a["WashPenetrationDepth"] = WashPenetrationDepth;
            a["AspirateFlowRate"] = AspirateFlowRate;
            a["AspiratePullupDelay"] = AspiratePullupDelay;
            a["WashIndex"] = WashIndex;
            a["LeaveObjectAfterClean"] = LeaveObjectAfterClean;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes Target and Position.
        /// </summary>
        public object MoveInjectorValve(IModuleReference Target, int? Position)
        {
            var a = Session.CreateActivity( "MoveInjectorValve" );
            a["Target"] = Target;
            a["Position"] = Position;
            return Session.Execute(a);
        }
        /// <summary>
        /// Adds the two injected-signal references, as in MoveTwoPositionNPortValve.
        /// </summary>
        public object MoveInjectorValve(IModuleReference Target, int? Position, IModuleReference InjectedSignal1, IModuleReference InjectedSignal2)
        {
            var a = Session.CreateActivity( "MoveInjectorValve" );
            a["Target"] = Target;
            a["Position"] = Position;
            a["InjectedSignal1"] = InjectedSignal1;
            a["InjectedSignal2"] = InjectedSignal2;
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs ReleaseObject with no keys written by this helper.
        /// </summary>
        public object ReleaseObject()
        {
            var a = Session.CreateActivity( "ReleaseObject" );
            return Session.Execute(a);
        }
        /// <summary>
        /// Runs GripperRelease with no keys, the counterpart of GripperGrip.
        /// </summary>
        public object GripperRelease()
        {
            var a = Session.CreateActivity( "GripperRelease" );
            return Session.Execute(a);
        }
        /// <summary>
        /// ToolAdapter is the only key. ParkToolAdapter takes no argument.
        /// </summary>
        public object PickToolAdapter(IModuleReference ToolAdapter)
        {
            var a = Session.CreateActivity( "PickToolAdapter" );
            a["ToolAdapter"] = ToolAdapter;
            return Session.Execute(a);
        }
        /// <summary>
        /// WashSource is a nullable int here, unlike CleanInjector and CleanSyringe, where the
        /// WashSource key holds a module reference.
        /// </summary>
        public object SetLcToolPosition(IModuleReference Target, int? WashSource, int? LcPosition)
        {
            var a = Session.CreateActivity( "SetLcToolPosition" );
            a["Target"] = Target;
            a["WashSource"] = WashSource;
            a["LcPosition"] = LcPosition;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object PenetrateWithLiquidLevelDetection(IModuleReference Target)
        {
            var a = Session.CreateActivity( "PenetrateWithLiquidLevelDetection" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// BlowOutRate and RetractionAfterDetection are Quantity values written after Index.
        /// </summary>
        public object PenetrateWithLiquidLevelDetection(IModuleReference Target, int? Index, Quantity BlowOutRate, Quantity RetractionAfterDetection)
        {
            var a = Session.CreateActivity( "PenetrateWithLiquidLevelDetection" );
            a["Target"] = Target;
            a["Index"] = Index;
            a["BlowOutRate"] = BlowOutRate;
            a["RetractionAfterDetection"] = RetractionAfterDetection;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only the WashSource reference.
        /// </summary>
        public object CleanSyringe(IModuleReference WashSource)
        {
            var a = Session.CreateActivity( "CleanSyringe" );
            a["WashSource"] = WashSource;
            return Session.Execute(a);
        }
        /// <summary>
        /// Twelve keys are written. The wash side (source, index, depth) and the waste side
        /// (target, index, depth) are independent, and Cycles is a nullable int stored as given.
        /// </summary>
        public object CleanSyringe(IModuleReference WashSource, int? WashIndex, Quantity WashPenetrationDepth, Quantity AspirateFlowRate, Quantity PullupDelay, IModuleReference WasteTarget, int? WasteIndex, Quantity WastePenetrationDepth, Quantity DispenseFlowRate, Quantity WashVolume, Quantity WashAirGapVolume, int? Cycles)
        {
            var a = Session.CreateActivity( "CleanSyringe" );
            a["WashSource"] = WashSource;
            a["WashIndex"] = WashIndex;
            a["WashPenetrationDepth"] = WashPenetrationDepth;
            a["AspirateFlowRate"] = AspirateFlowRate;
            a["PullupDelay"] = PullupDelay;
            a["WasteTarget"] = WasteTarget;
            a["WasteIndex"] = WasteIndex;
            a["WastePenetrationDepth"] = WastePenetrationDepth;
            a["DispenseFlowRate"] = DispenseFlowRate;
            a["WashVolume"] = WashVolume;
            a["WashAirGapVolume"] = WashAirGapVolume;
            a["Cycles"] = Cycles;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes only Target.
        /// </summary>
        public object GSTSwitchmVAPIIValve(IModuleReference Target)
        {
            var a = Session.CreateActivity( "GSTSwitchmVAPIIValve" );
            a["Target"] = Target;
            return Session.Execute(a);
        }
        /// <summary>
        /// Six valve flags are written one per key. Each is a nullable bool, so passing null for
        /// Valve3State still assigns that key while leaving the others as passed.
        /// </summary>
        public object GSTSwitchmVAPIIValve(IModuleReference Target, bool? Valve1State, bool? Valve2State, bool? Valve3State, bool? Valve4State, bool? Valve5State, bool? Valve6State)
        {
            var a = Session.CreateActivity( "GSTSwitchmVAPIIValve" );
            a["Target"] = Target;
            a["Valve1State"] = Valve1State;
            a["Valve2State"] = Valve2State;
            a["Valve3State"] = Valve3State;
            a["Valve4State"] = Valve4State;
            a["Valve5State"] = Valve5State;
            a["Valve6State"] = Valve6State;
            return Session.Execute(a);
        }
        /// <summary>
        /// Writes no keys and returns the untyped Execute result, which holds the adapter distance
        /// that the caller must cast.
        /// </summary>
        public object GenericGripperGetAdapterDistance()
        {
            var a = Session.CreateActivity( "GenericGripperGetAdapterDistance" );
            return Session.Execute(a);
        }
    }
}
