/*
 * Exposes each instrument activity as a typed C# method on the partial task class. Each method
 * asks the scripting host in _host to create an activity named after the method itself. It then
 * writes every argument into that activity under a fixed string key and hands the activity back to
 * the host to execute. Whatever object the host returns is passed straight back to the caller.
 * Optional arguments default to null and are still written under their keys, so the host receives
 * a null entry rather than a missing one. _host must be set through InitHost or
 * ITaskForDevice.SetDevice before any method here runs; otherwise the first access to it throws
 * NullReferenceException.
 */
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using System;
using System.Collections;
using System.Collections.Generic;


namespace TELBEZO.PALSampleControl.Tasks.GaldaRex
{
	public partial class DilutorMultiTransfer_PAL3Task 
	{ 

        /// <summary>
        /// Only injector is required; the other twelve arguments are optional. All thirteen keys
        /// are written on every call, with null for any argument left out. Timer, WaitTimer and
        /// InjectedSignalMode are int? values passed through without any range check here.
        /// </summary>
        public object InjectSampleGC(
                IModuleReference injector,
                IModuleReference injectedSignal = null,
                Quantity penetrationDepth = null,
                Quantity penetrationSpeed = null,
                Quantity volume = null,
                Quantity flowRate = null,
                Quantity preDelay = null,
                Quantity postDelay = null,
                Quantity waitTime = null,
                Quantity timerTolerance = null,
                int? timer = null,
                int? waitTimer = null,
                int? injectedSignalMode = null
            ) {
			IActivity act = this._host.CreateActivity("InjectSampleGC");
			act["Injector"] = injector;
			act["InjectedSignal"] = injectedSignal;
			act["PenetrationDepth"] = penetrationDepth;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["PreDelay"] = preDelay;
			act["PostDelay"] = postDelay;
			act["WaitTime"] = waitTime;
			act["TimerTolerance"] = timerTolerance;
			act["Timer"] = timer;
			act["WaitTimer"] = waitTimer;
			act["InjectedSignalMode"] = injectedSignalMode;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends the module under the key Target. PauseRotator builds the same single-key activity
		/// under its own name, so one module reference serves both calls.
		/// </summary>
		public object ResumeRotator(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("ResumeRotator");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Counterpart of PauseStirrer. Both send the module under the key Stirrer, the same key
		/// SetStirrer uses.
		/// </summary>
		public object ResumeStirrer(
                IModuleReference stirrer
            ) {
			IActivity act = this._host.CreateActivity("ResumeStirrer");
			act["Stirrer"] = stirrer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Takes no arguments, so the activity is executed with no keys set. No target is passed
		/// from here, unlike StartSpmeAdsorb, which sends one.
		/// </summary>
		public object StopSpmeAdsorb(
            ) {
			IActivity act = this._host.CreateActivity("StopSpmeAdsorb");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The single optional value goes out as an int? under Usage. Calling with no argument
		/// sends a null Usage entry, not a default number.
		/// </summary>
		public object CalibrateRobotArmCurrent(
                int? usage = null
            ) {
			IActivity act = this._host.CreateActivity("CalibrateRobotArmCurrent");
			act["Usage"] = usage;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Target is required and index optional. CloseFlipTube uses the same Target and Index
		/// keys, so one pair of values can address the same tube for both calls.
		/// </summary>
		public object OpenFlipTube(
                IModuleReference target,
                int? index = null
            ) {
			IActivity act = this._host.CreateActivity("OpenFlipTube");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only target is required. heightFromBottom, speed and searchDistance are Quantity values
		/// stored exactly as given, with no unit conversion done here.
		/// </summary>
		public object PenetrateWithBottomSense(
                IModuleReference target,
                int? index = null,
                Quantity heightFromBottom = null,
                Quantity speed = null,
                Quantity searchDistance = null
            ) {
			IActivity act = this._host.CreateActivity("PenetrateWithBottomSense");
			act["Target"] = target;
			act["Index"] = index;
			act["HeightFromBottom"] = heightFromBottom;
			act["Speed"] = speed;
			act["SearchDistance"] = searchDistance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Every argument is optional, including slot, so ParkTool() sends four null entries. Safe,
		/// Shutdown and ReleaseNdlGuideAdapter are nullable bools, so leaving one out sends null,
		/// which differs from passing false.
		/// </summary>
		public object ParkTool(
                IModuleReference slot = null,
                bool? safe = null,
                bool? shutdown = null,
                bool? releaseNdlGuideAdapter = null
            ) {
			IActivity act = this._host.CreateActivity("ParkTool");
			act["Slot"] = slot;
			act["Safe"] = safe;
			act["Shutdown"] = shutdown;
			act["ReleaseNdlGuideAdapter"] = releaseNdlGuideAdapter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Pairs with StartSpmeInject. Like the other stop calls in this class, it sends an
		/// activity with no keys.
		/// </summary>
		public object StopSpmeInject(
            ) {
			IActivity act = this._host.CreateActivity("StopSpmeInject");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// axis has no default, so callers must supply it, though the int? type still lets null
		/// through. The position comes back as the untyped object the host returns, and the caller
		/// has to cast it.
		/// </summary>
		public object GetAxisPosition(
                int? axis
            ) {
			IActivity act = this._host.CreateActivity("GetAxisPosition");
			act["Axis"] = axis;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// movement is required. Whether it is relative travels separately in the nullable
		/// IsRelativeMovement flag, which stays null unless the caller sets it.
		/// </summary>
		public object MovePlunger(
                Quantity movement,
                Quantity speed = null,
                bool? isRelativeMovement = null
            ) {
			IActivity act = this._host.CreateActivity("MovePlunger");
			act["Movement"] = movement;
			act["Speed"] = speed;
			act["IsRelativeMovement"] = isRelativeMovement;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Time is the only key. The Quantity is stored as given, so q(2, "s") and q(2000, "ms")
		/// reach the host as different Quantity objects; no unit conversion happens here.
		/// </summary>
		public object Wait(
                Quantity time
            ) {
			IActivity act = this._host.CreateActivity("Wait");
			act["Time"] = time;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// conditioningTime comes before target in the parameter list, unlike most methods here,
		/// where the module comes first. Both are required, while pulse duration, pause duration,
		/// penetration speed and fiber penetration depth are optional and sent as null when
		/// omitted.
		/// </summary>
		public object PulsedSpmeConditioning(
                Quantity conditioningTime,
                IModuleReference target,
                Quantity pulseDuration = null,
                Quantity pauseDuration = null,
                Quantity penetrationSpeed = null,
                Quantity fiberPenetrationDepth = null
            ) {
			IActivity act = this._host.CreateActivity("PulsedSpmeConditioning");
			act["ConditioningTime"] = conditioningTime;
			act["PulseDuration"] = pulseDuration;
			act["PauseDuration"] = pauseDuration;
			act["Target"] = target;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["FiberPenetrationDepth"] = fiberPenetrationDepth;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Target is required. index and childTarget are optional and go out as null when omitted.
		/// The result is the host's untyped return value.
		/// </summary>
		public object GetObjectPosition(
                IModuleReference target,
                int? index = null,
                IModuleReference childTarget = null
            ) {
			IActivity act = this._host.CreateActivity("GetObjectPosition");
			act["Target"] = target;
			act["Index"] = index;
			act["ChildTarget"] = childTarget;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only target is required. With commitImmediately left out, the CommitImmediately key
		/// carries null rather than false.
		/// </summary>
		public object SetStandbyTemperature(
                IModuleReference target,
                Quantity standbyTemperature = null,
                bool? commitImmediately = null
            ) {
			IActivity act = this._host.CreateActivity("SetStandbyTemperature");
			act["Target"] = target;
			act["StandbyTemperature"] = standbyTemperature;
			act["CommitImmediately"] = commitImmediately;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Uses the same Target and Index pair as the other penetrate calls, plus optional Depth
		/// and Speed quantities. Any of the three optional values left out is sent as null.
		/// </summary>
		public object PenetrateObject(
                IModuleReference target,
                int? index = null,
                Quantity depth = null,
                Quantity speed = null
            ) {
			IActivity act = this._host.CreateActivity("PenetrateObject");
			act["Target"] = target;
			act["Index"] = index;
			act["Depth"] = depth;
			act["Speed"] = speed;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Counterpart of PauseAgitator. Both send the module under Agitator, the same key
		/// SetAgitator uses.
		/// </summary>
		public object ResumeAgitator(
                IModuleReference agitator
            ) {
			IActivity act = this._host.CreateActivity("ResumeAgitator");
			act["Agitator"] = agitator;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All six arguments are optional, so FillingStrokes() sends an activity in which every key
		/// is null. Count is an int? passed through unchecked, so zero or a negative number reaches
		/// the host as given.
		/// </summary>
		public object FillingStrokes(
                Quantity volume = null,
                Quantity aspirateFlowRate = null,
                Quantity dispenseFlowRate = null,
                Quantity pullupDelay = null,
                Quantity dispenseDelay = null,
                int? count = null
            ) {
			IActivity act = this._host.CreateActivity("FillingStrokes");
			act["Volume"] = volume;
			act["AspirateFlowRate"] = aspirateFlowRate;
			act["DispenseFlowRate"] = dispenseFlowRate;
			act["PullupDelay"] = pullupDelay;
			act["DispenseDelay"] = dispenseDelay;
			act["Count"] = count;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends the module under the key Chromatograph. This method does no waiting of its own; it
		/// returns when the host's ExecuteActivity returns.
		/// </summary>
		public object WaitForChromatograph(
                IModuleReference chromatograph
            ) {
			IActivity act = this._host.CreateActivity("WaitForChromatograph");
			act["Chromatograph"] = chromatograph;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// No-argument partner of StartIdleDrift. Both send an activity with no keys.
		/// </summary>
		public object StopIdleDrift(
            ) {
			IActivity act = this._host.CreateActivity("StopIdleDrift");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and name are required. The value can go as ValueInt, ValueString or both. Both
		/// keys are always written, so the unused one arrives as null, and nothing here prevents a
		/// caller from setting both.
		/// </summary>
		public object SetParameter(
                IModuleReference target,
                string name,
                int? valueInt = null,
                string valueString = null
            ) {
			IActivity act = this._host.CreateActivity("SetParameter");
			act["Target"] = target;
			act["Name"] = name;
			act["ValueInt"] = valueInt;
			act["ValueString"] = valueString;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// slot is required here, whereas ParkTool lets it be null. Both methods use the same key,
		/// Slot.
		/// </summary>
		public object PickTool(
                IModuleReference slot
            ) {
			IActivity act = this._host.CreateActivity("PickTool");
			act["Slot"] = slot;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Pairs with ResumeStirrer through the shared Stirrer key. SetStirrer also writes under
		/// that key.
		/// </summary>
		public object PauseStirrer(
                IModuleReference stirrer
            ) {
			IActivity act = this._host.CreateActivity("PauseStirrer");
			act["Stirrer"] = stirrer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// melodyName is passed as a plain string with no check for an empty or unknown name.
		/// BeatFactor is a double? and PlaybackMode an int?, and both are null when omitted.
		/// </summary>
		public object PlayMelody(
                string melodyName,
                double? beatFactor = null,
                int? playbackMode = null
            ) {
			IActivity act = this._host.CreateActivity("PlayMelody");
			act["MelodyName"] = melodyName;
			act["BeatFactor"] = beatFactor;
			act["PlaybackMode"] = playbackMode;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are optional. It writes Reset alongside RetractDistanceAfter and
		/// MagnetDelay, the two keys GSTReleaseObject sends without Reset. GSTSetGrabObject uses
		/// the same Reset key.
		/// </summary>
		public object GSTSetReleaseObject(
                bool? reset = null,
                Quantity retractDistanceAfter = null,
                Quantity magnetDelay = null
            ) {
			IActivity act = this._host.CreateActivity("GSTSetReleaseObject");
			act["Reset"] = reset;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["MagnetDelay"] = magnetDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// toolTip has no default, but its int? type still accepts null. The number is sent
		/// unchecked.
		/// </summary>
		public object ActivateToolTip(
                int? toolTip
            ) {
			IActivity act = this._host.CreateActivity("ActivateToolTip");
			act["ToolTip"] = toolTip;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// FlowRate is the only key and is optional; with no argument the activity carries a null
		/// FlowRate. EmptyDilutor is the form that also names a dilutor module.
		/// </summary>
		public object EmptySyringe(
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("EmptySyringe");
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends the module under Agitator. ResumeAgitator and SetAgitator take the same module
		/// under the same key.
		/// </summary>
		public object PauseAgitator(
                IModuleReference agitator
            ) {
			IActivity act = this._host.CreateActivity("PauseAgitator");
			act["Agitator"] = agitator;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Returns whatever object the host produces for the signal, so the caller must cast it.
		/// SetSignal writes under the same Signal key.
		/// </summary>
		public object GetSignalState(
                IModuleReference signal
            ) {
			IActivity act = this._host.CreateActivity("GetSignalState");
			act["Signal"] = signal;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and decapper are both required, in that order, and decapperIndex is optional.
		/// CapObject takes the matching target, capper and capperIndex, plus a Dispose flag.
		/// </summary>
		public object DecapObject(
                IModuleReference target,
                IModuleReference decapper,
                int? decapperIndex = null
            ) {
			IActivity act = this._host.CreateActivity("DecapObject");
			act["Target"] = target;
			act["Decapper"] = decapper;
			act["DecapperIndex"] = decapperIndex;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is required. FlowRate, OverfillRate and PullupDelay are optional and go out as
		/// null when omitted. AspirateDilutor uses the same four keys plus Dilutor.
		/// </summary>
		public object AspirateSyringe(
                Quantity volume,
                Quantity flowRate = null,
                Quantity overfillRate = null,
                Quantity pullupDelay = null
            ) {
			IActivity act = this._host.CreateActivity("AspirateSyringe");
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["OverfillRate"] = overfillRate;
			act["PullupDelay"] = pullupDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// timer is required, though its int? type allows null. StartTimer and WaitForTimer use the
		/// same Timer key.
		/// </summary>
		public object GetTimerElapsedTime(
                int? timer
            ) {
			IActivity act = this._host.CreateActivity("GetTimerElapsedTime");
			act["Timer"] = timer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// mode is an optional int?. With no mode given, Signal is sent beside a null Mode entry.
		/// </summary>
		public object SetSignal(
                IModuleReference signal,
                int? mode = null
            ) {
			IActivity act = this._host.CreateActivity("SetSignal");
			act["Signal"] = signal;
			act["Mode"] = mode;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Volume is required and is the only key written.
		/// </summary>
		public object PreFillSyringe(
                Quantity volume
            ) {
			IActivity act = this._host.CreateActivity("PreFillSyringe");
			act["Volume"] = volume;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only destination is required. motionFactor and detectionCurrent are Quantity values,
		/// while motionOption is an int?. Every optional value left out is sent as null.
		/// </summary>
		public object MoveAttachedObjectOnto(
                IModuleReference destination,
                int? destinationIndex = null,
                Quantity motionFactor = null,
                int? motionOption = null,
                Quantity retractDistanceAfterTouchdown = null,
                Quantity detectionCurrent = null
            ) {
			IActivity act = this._host.CreateActivity("MoveAttachedObjectOnto");
			act["Destination"] = destination;
			act["DestinationIndex"] = destinationIndex;
			act["MotionFactor"] = motionFactor;
			act["MotionOption"] = motionOption;
			act["RetractDistanceAfterTouchdown"] = retractDistanceAfterTouchdown;
			act["DetectionCurrent"] = detectionCurrent;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Mirrors DecapObject's keys with a capper in place of the decapper and adds a Dispose
		/// flag. Left out, Dispose is sent as null rather than false.
		/// </summary>
		public object CapObject(
                IModuleReference target,
                IModuleReference capper,
                int? capperIndex = null,
                bool? dispose = null
            ) {
			IActivity act = this._host.CreateActivity("CapObject");
			act["Target"] = target;
			act["Capper"] = capper;
			act["CapperIndex"] = capperIndex;
			act["Dispose"] = dispose;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Target is required. DoAgitation is a nullable bool, so the host sees null rather than
		/// false when the caller omits it. StopSpmeAdsorb takes no arguments.
		/// </summary>
		public object StartSpmeAdsorb(
                IModuleReference target,
                int? index = null,
                Quantity penetrationSpeed = null,
                Quantity fiberPenetrationDepth = null,
                bool? doAgitation = null
            ) {
			IActivity act = this._host.CreateActivity("StartSpmeAdsorb");
			act["Target"] = target;
			act["Index"] = index;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["FiberPenetrationDepth"] = fiberPenetrationDepth;
			act["DoAgitation"] = doAgitation;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. UseLiquidClass is the call that names a liquid class.
		/// </summary>
		public object ResetLiquidClass(
            ) {
			IActivity act = this._host.CreateActivity("ResetLiquidClass");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The key is written machineObject, in lower camel case, unlike every other key in this
		/// class. Keys are matched by their string, so this spelling must stay as written.
		/// </summary>
		public object MoveToExchangePosition(
                IModuleReference machineObject
            ) {
			IActivity act = this._host.CreateActivity("MoveToExchangePosition");
			act["machineObject"] = machineObject;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are optional. StripDistance is a Quantity, while LeaveDrawerOpen and
		/// WipeOff are nullable bools sent as null when omitted.
		/// </summary>
		public object LeaveObject(
                Quantity stripDistance = null,
                bool? leaveDrawerOpen = null,
                bool? wipeOff = null
            ) {
			IActivity act = this._host.CreateActivity("LeaveObject");
			act["StripDistance"] = stripDistance;
			act["LeaveDrawerOpen"] = leaveDrawerOpen;
			act["WipeOff"] = wipeOff;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Counterpart of PickNeedleGuideAdapter. Both send AdapterStation and an optional
		/// CheckAdapterMounted flag.
		/// </summary>
		public object ReleaseNeedleGuideAdapter(
                IModuleReference adapterStation,
                bool? checkAdapterMounted = null
            ) {
			IActivity act = this._host.CreateActivity("ReleaseNeedleGuideAdapter");
			act["AdapterStation"] = adapterStation;
			act["CheckAdapterMounted"] = checkAdapterMounted;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object MoveToHome(
            ) {
			IActivity act = this._host.CreateActivity("MoveToHome");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// source is required. NeedleTransportPenetrationDepth is the same optional key
		/// TransportVial sends.
		/// </summary>
		public object DisposeVial(
                IModuleReference source,
                Quantity needleTransportPenetrationDepth = null
            ) {
			IActivity act = this._host.CreateActivity("DisposeVial");
			act["Source"] = source;
			act["NeedleTransportPenetrationDepth"] = needleTransportPenetrationDepth;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// No-key partner of StartSpmeDesorb.
		/// </summary>
		public object StopSpmeDesorb(
            ) {
			IActivity act = this._host.CreateActivity("StopSpmeDesorb");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only Target and an optional Index, the smallest of the penetrate variants here.
		/// </summary>
		public object PenetrateWithNeedleSealing(
                IModuleReference target,
                int? index = null
            ) {
			IActivity act = this._host.CreateActivity("PenetrateWithNeedleSealing");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and penetrationDepth are both required, while pressurizeTime, penetrationSpeed
		/// and leaveObject are optional. ReleasePressure takes the same target with a ReleaseTime.
		/// </summary>
		public object ApplyPressure(
                IModuleReference target,
                Quantity penetrationDepth,
                Quantity pressurizeTime = null,
                Quantity penetrationSpeed = null,
                bool? leaveObject = null
            ) {
			IActivity act = this._host.CreateActivity("ApplyPressure");
			act["Target"] = target;
			act["PressurizeTime"] = pressurizeTime;
			act["PenetrationDepth"] = penetrationDepth;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["LeaveObject"] = leaveObject;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Pairs with ReleaseNeedleGuideAdapter. Both use the same AdapterStation and
		/// CheckAdapterMounted keys.
		/// </summary>
		public object PickNeedleGuideAdapter(
                IModuleReference adapterStation,
                bool? checkAdapterMounted = null
            ) {
			IActivity act = this._host.CreateActivity("PickNeedleGuideAdapter");
			act["AdapterStation"] = adapterStation;
			act["CheckAdapterMounted"] = checkAdapterMounted;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// axis and velocity are both required. axis is an int? and velocity a Quantity, and both
		/// are sent without checks.
		/// </summary>
		public object SampleRelativeTorqueModeMoveCurrent(
                int? axis,
                Quantity velocity
            ) {
			IActivity act = this._host.CreateActivity("SampleRelativeTorqueModeMoveCurrent");
			act["Axis"] = axis;
			act["Velocity"] = velocity;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Offset is a single EuclideanVector rather than separate X, Y and Z quantities.
		/// SetAttachmentState writes the same Target, State and Offset keys plus Mode.
		/// </summary>
		public object SetContactState(
                IModuleReference target,
                bool? state = null,
                EuclideanVector offset = null
            ) {
			IActivity act = this._host.CreateActivity("SetContactState");
			act["Target"] = target;
			act["State"] = state;
			act["Offset"] = offset;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// axis and distance are required and the other nine values are optional; all eleven keys
		/// are written on every call. PosDirMoveCurrent and NegDirMoveCurrent are separate Quantity
		/// values, one for each direction.
		/// </summary>
		public object MoveTorqueMode(
                int? axis,
                Quantity distance,
                Quantity torqueCurrent = null,
                Quantity speed = null,
                Quantity timeout = null,
                int? method = null,
                Quantity steadyImpactThreshold = null,
                Quantity steadyImpactDuration = null,
                bool? relative = null,
                Quantity posDirMoveCurrent = null,
                Quantity negDirMoveCurrent = null
            ) {
			IActivity act = this._host.CreateActivity("MoveTorqueMode");
			act["Axis"] = axis;
			act["Distance"] = distance;
			act["TorqueCurrent"] = torqueCurrent;
			act["Speed"] = speed;
			act["Timeout"] = timeout;
			act["Method"] = method;
			act["SteadyImpactThreshold"] = steadyImpactThreshold;
			act["SteadyImpactDuration"] = steadyImpactDuration;
			act["Relative"] = relative;
			act["PosDirMoveCurrent"] = posDirMoveCurrent;
			act["NegDirMoveCurrent"] = negDirMoveCurrent;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// No-argument partner of StopIdleDrift. Both send an activity with no keys.
		/// </summary>
		public object StartIdleDrift(
            ) {
			IActivity act = this._host.CreateActivity("StartIdleDrift");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// timer is optional. StopPurgeSyringe is the other half of the pair and takes an optional
		/// Volume instead.
		/// </summary>
		public object StartPurgeSyringe(
                int? timer = null
            ) {
			IActivity act = this._host.CreateActivity("StartPurgeSyringe");
			act["Timer"] = timer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. index, force and searchDistance are optional and sent as null when
		/// omitted.
		/// </summary>
		public object PushObject(
                IModuleReference target,
                int? index = null,
                Quantity force = null,
                Quantity searchDistance = null
            ) {
			IActivity act = this._host.CreateActivity("PushObject");
			act["Target"] = target;
			act["Index"] = index;
			act["Force"] = force;
			act["SearchDistance"] = searchDistance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Unlike StartSpmeAdsorb, there is no Index or DoAgitation key, so the target is addressed
		/// on its own.
		/// </summary>
		public object StartSpmeDesorb(
                IModuleReference target,
                Quantity penetrationSpeed = null,
                Quantity fiberPenetrationDepth = null
            ) {
			IActivity act = this._host.CreateActivity("StartSpmeDesorb");
			act["Target"] = target;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["FiberPenetrationDepth"] = fiberPenetrationDepth;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Every argument is optional, even the reference point, so MoveRelative() sends seven null
		/// entries. Each axis is its own Quantity, so an axis left out arrives as null rather than
		/// as zero.
		/// </summary>
		public object MoveRelative(
                IModuleReference referencePoint = null,
                Quantity movementX = null,
                Quantity movementY = null,
                Quantity movementZ = null,
                Quantity accelerationFactor = null,
                int? drfOption = null,
                bool? forceDirectMovement = null
            ) {
			IActivity act = this._host.CreateActivity("MoveRelative");
			act["ReferencePoint"] = referencePoint;
			act["MovementX"] = movementX;
			act["MovementY"] = movementY;
			act["MovementZ"] = movementZ;
			act["AccelerationFactor"] = accelerationFactor;
			act["DrfOption"] = drfOption;
			act["ForceDirectMovement"] = forceDirectMovement;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. MoveNeedleGuide and RetractNeedleGuide are the variants that take a
		/// distance.
		/// </summary>
		public object LowerNeedleGuide(
            ) {
			IActivity act = this._host.CreateActivity("LowerNeedleGuide");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// agitator is required; speed, state, on and off times and timer are optional. Compared
		/// with SetStirrer, this adds a Timer key; otherwise the keys match apart from the module
		/// key name.
		/// </summary>
		public object SetAgitator(
                IModuleReference agitator,
                Quantity speed = null,
                bool? state = null,
                Quantity onTime = null,
                Quantity offTime = null,
                int? timer = null
            ) {
			IActivity act = this._host.CreateActivity("SetAgitator");
			act["Speed"] = speed;
			act["Agitator"] = agitator;
			act["State"] = state;
			act["OnTime"] = onTime;
			act["OffTime"] = offTime;
			act["Timer"] = timer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Closes with the same Target and Index keys that OpenFlipTube uses.
		/// </summary>
		public object CloseFlipTube(
                IModuleReference target,
                int? index = null
            ) {
			IActivity act = this._host.CreateActivity("CloseFlipTube");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module.
		/// </summary>
		public object ValidateTemperatureControl(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("ValidateTemperatureControl");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is required and FlowRate optional. DispenseDilutor sends the same two keys plus
		/// Dilutor.
		/// </summary>
		public object DispenseSyringe(
                Quantity volume,
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("DispenseSyringe");
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and temperature are required. Tolerance, MonitorTemperature and Wait are
		/// optional, and each one left out is sent as null.
		/// </summary>
		public object SetTemperature(
                IModuleReference target,
                Quantity temperature,
                Quantity tolerance = null,
                bool? monitorTemperature = null,
                bool? wait = null
            ) {
			IActivity act = this._host.CreateActivity("SetTemperature");
			act["Target"] = target;
			act["Temperature"] = temperature;
			act["Tolerance"] = tolerance;
			act["MonitorTemperature"] = monitorTemperature;
			act["Wait"] = wait;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// A query: the answer is the object the host returns for Target, and the caller must cast
		/// it.
		/// </summary>
		public object GLSIsLinerCapped(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("GLSIsLinerCapped");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Needs only the target. SetTemperature and SetStandbyTemperature are the calls that carry
		/// a value.
		/// </summary>
		public object SwitchOffHeater(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("SwitchOffHeater");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// function is a required int? code sent unchecked.
		/// </summary>
		public object SetSuctionCup(
                int? function
            ) {
			IActivity act = this._host.CreateActivity("SetSuctionCup");
			act["Function"] = function;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both target and index are required here, unlike most Index parameters in this class.
		/// SetActualVolume writes under the same Target and Index keys together with a Volume.
		/// </summary>
		public object GetActualVolume(
                IModuleReference target,
                int? index
            ) {
			IActivity act = this._host.CreateActivity("GetActualVolume");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// duration is required and frequency optional. A frequency left out is sent as null.
		/// </summary>
		public object Beep(
                Quantity duration,
                Quantity frequency = null
            ) {
			IActivity act = this._host.CreateActivity("Beep");
			act["Duration"] = duration;
			act["Frequency"] = frequency;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both arguments are optional, so Depenetrate() sends a null WipeOff and a null
		/// DepthReduction.
		/// </summary>
		public object Depenetrate(
                bool? wipeOff = null,
                Quantity depthReduction = null
            ) {
			IActivity act = this._host.CreateActivity("Depenetrate");
			act["WipeOff"] = wipeOff;
			act["DepthReduction"] = depthReduction;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All six arguments are optional. It writes the grab keys that GSTGrabObject sends, plus a
		/// leading Reset key.
		/// </summary>
		public object GSTSetGrabObject(
                bool? reset = null,
                Quantity grabDistance = null,
                Quantity grabSpeed = null,
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null,
                Quantity magnetDelay = null
            ) {
			IActivity act = this._host.CreateActivity("GSTSetGrabObject");
			act["Reset"] = reset;
			act["GrabDistance"] = grabDistance;
			act["GrabSpeed"] = grabSpeed;
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["MagnetDelay"] = magnetDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// part is optional; GetArmPosition() sends a null Part. The position is returned as the
		/// host's untyped object.
		/// </summary>
		public object GetArmPosition(
                int? part = null
            ) {
			IActivity act = this._host.CreateActivity("GetArmPosition");
			act["Part"] = part;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// attachable is required. AttachmentState is a nullable bool sent as null when omitted.
		/// </summary>
		public object SetToolState(
                IModuleReference attachable,
                bool? attachmentState = null
            ) {
			IActivity act = this._host.CreateActivity("SetToolState");
			act["Attachable"] = attachable;
			act["AttachmentState"] = attachmentState;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Every coordinate is optional, so an axis left out arrives as null. Where MoveRelative
		/// carries a ReferencePoint, this method carries an int? Part.
		/// </summary>
		public object MoveAbsolute(
                Quantity destinationX = null,
                Quantity destinationY = null,
                Quantity destinationZ = null,
                int? part = null,
                Quantity accelerationFactor = null,
                int? drfOption = null,
                bool? forceDirectMovement = null
            ) {
			IActivity act = this._host.CreateActivity("MoveAbsolute");
			act["DestinationX"] = destinationX;
			act["DestinationY"] = destinationY;
			act["DestinationZ"] = destinationZ;
			act["Part"] = part;
			act["AccelerationFactor"] = accelerationFactor;
			act["DrfOption"] = drfOption;
			act["ForceDirectMovement"] = forceDirectMovement;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// vial is required. The remaining flags and motion values are optional and use the same
		/// keys that TransportVial uses.
		/// </summary>
		public object TransportVialHome(
                IModuleReference vial,
                bool? leaveObject = null,
                bool? leaveDrawerOpen = null,
                Quantity motionFactor = null,
                int? motionOption = null
            ) {
			IActivity act = this._host.CreateActivity("TransportVialHome");
			act["Vial"] = vial;
			act["LeaveObject"] = leaveObject;
			act["LeaveDrawerOpen"] = leaveDrawerOpen;
			act["MotionFactor"] = motionFactor;
			act["MotionOption"] = motionOption;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Counterpart of ResumeRotator, sharing the Target key. SetRotator addresses the same
		/// module under that key.
		/// </summary>
		public object PauseRotator(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("PauseRotator");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// distance is optional; RetractNeedleGuide() sends a null Distance.
		/// </summary>
		public object RetractNeedleGuide(
                Quantity distance = null
            ) {
			IActivity act = this._host.CreateActivity("RetractNeedleGuide");
			act["Distance"] = distance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// stirrer is required. Speed, State, OnTime and OffTime are optional, and unlike
		/// SetAgitator there is no Timer key.
		/// </summary>
		public object SetStirrer(
                IModuleReference stirrer,
                Quantity speed = null,
                bool? state = null,
                Quantity onTime = null,
                Quantity offTime = null
            ) {
			IActivity act = this._host.CreateActivity("SetStirrer");
			act["Stirrer"] = stirrer;
			act["Speed"] = speed;
			act["State"] = state;
			act["OnTime"] = onTime;
			act["OffTime"] = offTime;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. InjectedSignal and InjectedSignalMode are the same optional keys
		/// used by InjectSampleGC.
		/// </summary>
		public object StartSpmeInject(
                IModuleReference target,
                Quantity penetrationSpeed = null,
                Quantity fiberPenetrationDepth = null,
                IModuleReference injectedSignal = null,
                int? injectedSignalMode = null
            ) {
			IActivity act = this._host.CreateActivity("StartSpmeInject");
			act["Target"] = target;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["FiberPenetrationDepth"] = fiberPenetrationDepth;
			act["InjectedSignal"] = injectedSignal;
			act["InjectedSignalMode"] = injectedSignalMode;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. ResetAfterSample is a separate activity with its own name.
		/// </summary>
		public object Reset(
            ) {
			IActivity act = this._host.CreateActivity("Reset");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. EvaluateContainerCollision is a nullable bool and, like the other
		/// optional values, is sent as null when omitted.
		/// </summary>
		public object DetectObjectContainer(
                IModuleReference target,
                int? index = null,
                Quantity searchDistance = null,
                Quantity detectionCurrent = null,
                bool? evaluateContainerCollision = null
            ) {
			IActivity act = this._host.CreateActivity("DetectObjectContainer");
			act["Target"] = target;
			act["Index"] = index;
			act["SearchDistance"] = searchDistance;
			act["DetectionCurrent"] = detectionCurrent;
			act["EvaluateContainerCollision"] = evaluateContainerCollision;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only injector is required. Compared with InjectSampleGC, it drops FlowRate,
		/// PenetrationSpeed, PreDelay, PostDelay and InjectedSignalMode. It adds
		/// AccelerationDistance, the two overlap distances, PlungerRetractDelay and
		/// DepenetrationDelay.
		/// </summary>
		public object FastInjectSampleGC(
                IModuleReference injector,
                IModuleReference injectedSignal = null,
                Quantity waitTime = null,
                Quantity timerTolerance = null,
                int? waitTimer = null,
                int? timer = null,
                Quantity penetrationDepth = null,
                Quantity volume = null,
                Quantity accelerationDistance = null,
                Quantity penetrateOverlapDistance = null,
                Quantity depenetrateOverlapDistance = null,
                Quantity plungerRetractDelay = null,
                Quantity depenetrationDelay = null
            ) {
			IActivity act = this._host.CreateActivity("FastInjectSampleGC");
			act["Injector"] = injector;
			act["InjectedSignal"] = injectedSignal;
			act["WaitTime"] = waitTime;
			act["TimerTolerance"] = timerTolerance;
			act["WaitTimer"] = waitTimer;
			act["Timer"] = timer;
			act["PenetrationDepth"] = penetrationDepth;
			act["Volume"] = volume;
			act["AccelerationDistance"] = accelerationDistance;
			act["PenetrateOverlapDistance"] = penetrateOverlapDistance;
			act["DepenetrateOverlapDistance"] = depenetrateOverlapDistance;
			act["PlungerRetractDelay"] = plungerRetractDelay;
			act["DepenetrationDelay"] = depenetrationDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All four arguments are optional. It writes the GLSGrabObject keys plus Reset.
		/// </summary>
		public object GLSSetGrabObject(
                bool? reset = null,
                Quantity grabDistance = null,
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null
            ) {
			IActivity act = this._host.CreateActivity("GLSSetGrabObject");
			act["Reset"] = reset;
			act["GrabDistance"] = grabDistance;
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// signal is required and is the only key.
		/// </summary>
		public object WaitForSyncSignal(
                IModuleReference signal
            ) {
			IActivity act = this._host.CreateActivity("WaitForSyncSignal");
			act["Signal"] = signal;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object ResetAfterSample(
            ) {
			IActivity act = this._host.CreateActivity("ResetAfterSample");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is optional; StopPurgeSyringe() sends a null Volume.
		/// </summary>
		public object StopPurgeSyringe(
                Quantity volume = null
            ) {
			IActivity act = this._host.CreateActivity("StopPurgeSyringe");
			act["Volume"] = volume;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. expectedBarcode is a plain string sent as null when omitted. Home is
		/// an int?, as it is in TransportVial.
		/// </summary>
		public object ReadBarcode(
                IModuleReference target,
                int? index = null,
                int? home = null,
                string expectedBarcode = null,
                Quantity motionFactor = null,
                int? motionOption = null,
                Quantity verticalClearance = null
            ) {
			IActivity act = this._host.CreateActivity("ReadBarcode");
			act["Target"] = target;
			act["Index"] = index;
			act["Home"] = home;
			act["ExpectedBarcode"] = expectedBarcode;
			act["MotionFactor"] = motionFactor;
			act["MotionOption"] = motionOption;
			act["VerticalClearance"] = verticalClearance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The activity name ends in lower-case Gc, unlike InjectSampleGC, and the string is sent
		/// as written. Only injector is required, and all seventeen keys are written on every call.
		/// Phase 2 carries only a flow rate, and phase 3 has no penetration speed.
		/// </summary>
		public object MultiStageInjectSampleGc(
                IModuleReference injector,
                IModuleReference injectedSignal = null,
                Quantity phase1Volume = null,
                Quantity phase1FlowRate = null,
                Quantity phase1PenetrationDepth = null,
                Quantity phase1PenetrationSpeed = null,
                Quantity phase2FlowRate = null,
                Quantity phase3Volume = null,
                Quantity phase3FlowRate = null,
                Quantity phase3PenetrationDepth = null,
                Quantity preDelay = null,
                Quantity postDelay = null,
                Quantity waitTime = null,
                Quantity timerTolerance = null,
                int? timer = null,
                int? waitTimer = null,
                int? injectedSignalMode = null
            ) {
			IActivity act = this._host.CreateActivity("MultiStageInjectSampleGc");
			act["Injector"] = injector;
			act["InjectedSignal"] = injectedSignal;
			act["Phase1Volume"] = phase1Volume;
			act["Phase1FlowRate"] = phase1FlowRate;
			act["Phase1PenetrationDepth"] = phase1PenetrationDepth;
			act["Phase1PenetrationSpeed"] = phase1PenetrationSpeed;
			act["Phase2FlowRate"] = phase2FlowRate;
			act["Phase3Volume"] = phase3Volume;
			act["Phase3FlowRate"] = phase3FlowRate;
			act["Phase3PenetrationDepth"] = phase3PenetrationDepth;
			act["PreDelay"] = preDelay;
			act["PostDelay"] = postDelay;
			act["WaitTime"] = waitTime;
			act["TimerTolerance"] = timerTolerance;
			act["Timer"] = timer;
			act["WaitTimer"] = waitTimer;
			act["InjectedSignalMode"] = injectedSignalMode;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target, type and position are required, with type as an int?. positionIndex and
		/// onTopOfPosition are optional.
		/// </summary>
		public object SetVolatilePosition(
                IModuleReference target,
                int? type,
                IModuleReference position,
                int? positionIndex = null,
                bool? onTopOfPosition = null
            ) {
			IActivity act = this._host.CreateActivity("SetVolatilePosition");
			act["Target"] = target;
			act["Type"] = type;
			act["Position"] = position;
			act["PositionIndex"] = positionIndex;
			act["OnTopOfPosition"] = onTopOfPosition;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// timer is required and goes out under Timer, the same key WaitForTimer and
		/// GetTimerElapsedTime use.
		/// </summary>
		public object StartTimer(
                int? timer
            ) {
			IActivity act = this._host.CreateActivity("StartTimer");
			act["Timer"] = timer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// movement is required. IsRelativeMovement and AccelerationFactor are optional and sent as
		/// null when omitted, as in MovePlunger.
		/// </summary>
		public object MoveNeedleGuide(
                Quantity movement,
                Quantity accelerationFactor = null,
                bool? isRelativeMovement = null
            ) {
			IActivity act = this._host.CreateActivity("MoveNeedleGuide");
			act["Movement"] = movement;
			act["AccelerationFactor"] = accelerationFactor;
			act["IsRelativeMovement"] = isRelativeMovement;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// liquidClass is required. MultiDispense is a nullable bool sent as null when omitted.
		/// </summary>
		public object UseLiquidClass(
                IModuleReference liquidClass,
                bool? multiDispense = null
            ) {
			IActivity act = this._host.CreateActivity("UseLiquidClass");
			act["LiquidClass"] = liquidClass;
			act["MultiDispense"] = multiDispense;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Compared with SetContactState, this adds an int? Mode. Offset is again a single
		/// EuclideanVector.
		/// </summary>
		public object SetAttachmentState(
                IModuleReference target,
                bool? state = null,
                int? mode = null,
                EuclideanVector offset = null
            ) {
			IActivity act = this._host.CreateActivity("SetAttachmentState");
			act["Target"] = target;
			act["State"] = state;
			act["Mode"] = mode;
			act["Offset"] = offset;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Unlike MoveRelative, referencePoint is required here. The three axis movements, search
		/// distance and the two flags are optional.
		/// </summary>
		public object MoveToPosition(
                IModuleReference referencePoint,
                Quantity movementX = null,
                Quantity movementY = null,
                Quantity movementZ = null,
                Quantity searchDistance = null,
                Quantity accelerationFactor = null,
                bool? useTouchDown = null,
                bool? forceDirectMovement = null
            ) {
			IActivity act = this._host.CreateActivity("MoveToPosition");
			act["ReferencePoint"] = referencePoint;
			act["MovementX"] = movementX;
			act["MovementY"] = movementY;
			act["MovementZ"] = movementZ;
			act["SearchDistance"] = searchDistance;
			act["AccelerationFactor"] = accelerationFactor;
			act["UseTouchDown"] = useTouchDown;
			act["ForceDirectMovement"] = forceDirectMovement;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are both required, with position as an int?.
		/// </summary>
		public object SwitchGasValve(
                IModuleReference target,
                int? position
            ) {
			IActivity act = this._host.CreateActivity("SwitchGasValve");
			act["Target"] = target;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// destination is a single required EuclideanVector and the only key.
		/// </summary>
		public object ObstacleAvoidanceTest(
                EuclideanVector destination
            ) {
			IActivity act = this._host.CreateActivity("ObstacleAvoidanceTest");
			act["Destination"] = destination;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// signal and time are both required.
		/// </summary>
		public object SetScheduledSignal(
                IModuleReference signal,
                Quantity time
            ) {
			IActivity act = this._host.CreateActivity("SetScheduledSignal");
			act["Signal"] = signal;
			act["Time"] = time;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only target is required. The three offsets are separate Quantity values, so an offset
		/// left out arrives as null rather than zero.
		/// </summary>
		public object ApproachObject(
                IModuleReference target,
                int? index = null,
                bool? openCoverPlate = null,
                Quantity motionFactor = null,
                int? motionOption = null,
                Quantity offsetX = null,
                Quantity offsetY = null,
                Quantity offsetZ = null,
                bool? transportAttachedObjectIntoContainer = null
            ) {
			IActivity act = this._host.CreateActivity("ApproachObject");
			act["Target"] = target;
			act["Index"] = index;
			act["OpenCoverPlate"] = openCoverPlate;
			act["MotionFactor"] = motionFactor;
			act["MotionOption"] = motionOption;
			act["OffsetX"] = offsetX;
			act["OffsetY"] = offsetY;
			act["OffsetZ"] = offsetZ;
			act["TransportAttachedObjectIntoContainer"] = transportAttachedObjectIntoContainer;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. Compared with SetStirrer, it adds a WaitForConstSpeed flag and uses
		/// Target as the module key.
		/// </summary>
		public object SetRotator(
                IModuleReference target,
                Quantity speed = null,
                bool? state = null,
                Quantity onTime = null,
                Quantity offTime = null,
                bool? waitForConstSpeed = null
            ) {
			IActivity act = this._host.CreateActivity("SetRotator");
			act["Target"] = target;
			act["Speed"] = speed;
			act["State"] = state;
			act["OnTime"] = onTime;
			act["OffTime"] = offTime;
			act["WaitForConstSpeed"] = waitForConstSpeed;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Only target is required. CutFoil, OpenCoverPlate and UseTouchDown are nullable bools
		/// sent as null when omitted.
		/// </summary>
		public object MoveToObject(
                IModuleReference target,
                int? index = null,
                bool? cutFoil = null,
                bool? openCoverPlate = null,
                bool? useTouchDown = null
            ) {
			IActivity act = this._host.CreateActivity("MoveToObject");
			act["Target"] = target;
			act["Index"] = index;
			act["CutFoil"] = cutFoil;
			act["OpenCoverPlate"] = openCoverPlate;
			act["UseTouchDown"] = useTouchDown;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. Compared with DetectObjectContainer, this has CoverPlateIsOpen in
		/// place of EvaluateContainerCollision.
		/// </summary>
		public object DetectObject(
                IModuleReference target,
                int? index = null,
                bool? coverPlateIsOpen = null,
                Quantity searchDistance = null,
                Quantity detectionCurrent = null
            ) {
			IActivity act = this._host.CreateActivity("DetectObject");
			act["Target"] = target;
			act["Index"] = index;
			act["CoverPlateIsOpen"] = coverPlateIsOpen;
			act["SearchDistance"] = searchDistance;
			act["DetectionCurrent"] = detectionCurrent;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. purgeTime and penetrationDepth are optional.
		/// </summary>
		public object PurgeVial(
                IModuleReference target,
                Quantity purgeTime = null,
                Quantity penetrationDepth = null
            ) {
			IActivity act = this._host.CreateActivity("PurgeVial");
			act["Target"] = target;
			act["PurgeTime"] = purgeTime;
			act["PenetrationDepth"] = penetrationDepth;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// timer and time are required and tolerance optional. It shares the Timer key with
		/// StartTimer and GetTimerElapsedTime.
		/// </summary>
		public object WaitForTimer(
                int? timer,
                Quantity time,
                Quantity tolerance = null
            ) {
			IActivity act = this._host.CreateActivity("WaitForTimer");
			act["Timer"] = timer;
			act["Time"] = time;
			act["Tolerance"] = tolerance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only Target and an optional Index.
		/// </summary>
		public object PenetrateWithConstForce(
                IModuleReference target,
                int? index = null
            ) {
			IActivity act = this._host.CreateActivity("PenetrateWithConstForce");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both arguments are optional. It writes the GLSReleaseObject key plus Reset.
		/// </summary>
		public object GLSSetReleaseObject(
                bool? reset = null,
                Quantity retractDistanceAfter = null
            ) {
			IActivity act = this._host.CreateActivity("GLSSetReleaseObject");
			act["Reset"] = reset;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target, index and volume are all required. GetActualVolume reads back under the same
		/// Target and Index keys.
		/// </summary>
		public object SetActualVolume(
                IModuleReference target,
                int? index,
                Quantity volume
            ) {
			IActivity act = this._host.CreateActivity("SetActualVolume");
			act["Target"] = target;
			act["Index"] = index;
			act["Volume"] = volume;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// source and destination are required. The other seven values are optional and sent as
		/// null when omitted.
		/// </summary>
		public object TransportVial(
                IModuleReference source,
                IModuleReference destination,
                int? destinationIndex = null,
                int? home = null,
                bool? leaveObject = null,
                bool? leaveDrawerOpen = null,
                Quantity needleTransportPenetrationDepth = null,
                Quantity motionFactor = null,
                int? motionOption = null
            ) {
			IActivity act = this._host.CreateActivity("TransportVial");
			act["Source"] = source;
			act["Destination"] = destination;
			act["DestinationIndex"] = destinationIndex;
			act["Home"] = home;
			act["LeaveObject"] = leaveObject;
			act["LeaveDrawerOpen"] = leaveDrawerOpen;
			act["NeedleTransportPenetrationDepth"] = needleTransportPenetrationDepth;
			act["MotionFactor"] = motionFactor;
			act["MotionOption"] = motionOption;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// tool is optional; ChangeTool() sends a null Tool entry.
		/// </summary>
		public object ChangeTool(
                IModuleReference tool = null
            ) {
			IActivity act = this._host.CreateActivity("ChangeTool");
			act["Tool"] = tool;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are required and velocity optional. Here these are Quantity values,
		/// unlike the double? values of the stepper calls.
		/// </summary>
		public object MoveValveDrive(
                IModuleReference target,
                Quantity position,
                Quantity velocity = null
            ) {
			IActivity act = this._host.CreateActivity("MoveValveDrive");
			act["Target"] = target;
			act["Position"] = position;
			act["Velocity"] = velocity;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. HeightCheck and HeightCheckMaxDeviation are optional. UnscrewCap
		/// takes the same target with different flags.
		/// </summary>
		public object ScrewCap(
                IModuleReference target,
                bool? heightCheck = null,
                Quantity heightCheckMaxDeviation = null
            ) {
			IActivity act = this._host.CreateActivity("ScrewCap");
			act["Target"] = target;
			act["HeightCheck"] = heightCheck;
			act["HeightCheckMaxDeviation"] = heightCheckMaxDeviation;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// A query whose answer is the host's untyped return value for Target.
		/// </summary>
		public object IsStepperMoving(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("IsStepperMoving");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module.
		/// </summary>
		public object CalibrateDeCapper(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("CalibrateDeCapper");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both arguments are optional. GripDirection is an int? code sent unchecked.
		/// </summary>
		public object GenericGripperGrip(
                Quantity gripForce = null,
                int? gripDirection = null
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperGrip");
			act["GripForce"] = gripForce;
			act["GripDirection"] = gripDirection;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. GenericGripperGrip is the variant that takes a force and a direction.
		/// </summary>
		public object GripperGrip(
            ) {
			IActivity act = this._host.CreateActivity("GripperGrip");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are optional. MoveToWaste is a nullable bool sent as null when
		/// omitted.
		/// </summary>
		public object EmptyTip(
                Quantity flowRate = null,
                Quantity dispenseDelay = null,
                bool? moveToWaste = null
            ) {
			IActivity act = this._host.CreateActivity("EmptyTip");
			act["FlowRate"] = flowRate;
			act["DispenseDelay"] = dispenseDelay;
			act["MoveToWaste"] = moveToWaste;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Returns the host's result for Target as an untyped object. SetStepperPosition writes a
		/// position under the same key pair.
		/// </summary>
		public object GetStepperPosition(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("GetStepperPosition");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// source is required and cdcs optional. GLSDecapLiner uses the same Source and Cdcs keys.
		/// </summary>
		public object GLSCapLiner(
                IModuleReference source,
                IModuleReference cdcs = null
            ) {
			IActivity act = this._host.CreateActivity("GLSCapLiner");
			act["Source"] = source;
			act["Cdcs"] = cdcs;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Returns the host's result for Target, which the caller has to cast.
		/// </summary>
		public object GetCentrifugeRotorTemperature(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("GetCentrifugeRotorTemperature");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All four arguments are optional. It writes the two retract distances beside the
		/// RelReleaseDistance and ReleaseDirection keys that GenericGripperRelease sends.
		/// </summary>
		public object GenericGripperReleaseObject(
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null,
                Quantity relReleaseDistance = null,
                int? releaseDirection = null
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperReleaseObject");
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["RelReleaseDistance"] = relReleaseDistance;
			act["ReleaseDirection"] = releaseDirection;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required and releaseTime optional. This is the counterpart of ApplyPressure's
		/// target.
		/// </summary>
		public object ReleasePressure(
                IModuleReference target,
                Quantity releaseTime = null
            ) {
			IActivity act = this._host.CreateActivity("ReleasePressure");
			act["Target"] = target;
			act["ReleaseTime"] = releaseTime;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object DropTip(
            ) {
			IActivity act = this._host.CreateActivity("DropTip");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are both required, with position as an int?.
		/// </summary>
		public object GSTOperatemVAPLocking(
                IModuleReference target,
                int? position
            ) {
			IActivity act = this._host.CreateActivity("GSTOperatemVAPLocking");
			act["Target"] = target;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and volume are required. index, useLLD, doDetection and checkVolume are optional
		/// and sent as null when omitted.
		/// </summary>
		public object AspirateTipWithLiquidClass(
                IModuleReference target,
                Quantity volume,
                int? index = null,
                bool? useLLD = null,
                bool? doDetection = null,
                bool? checkVolume = null
            ) {
			IActivity act = this._host.CreateActivity("AspirateTipWithLiquidClass");
			act["Target"] = target;
			act["Index"] = index;
			act["Volume"] = volume;
			act["UseLLD"] = useLLD;
			act["DoDetection"] = doDetection;
			act["CheckVolume"] = checkVolume;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// position, velocity and acceleration are plain double? values rather than Quantity, so no
		/// unit travels with them.
		/// </summary>
		public object MoveStepperRelative(
                IModuleReference target,
                double? position,
                double? velocity = null,
                double? acceleration = null,
                bool? waitForTerm = null
            ) {
			IActivity act = this._host.CreateActivity("MoveStepperRelative");
			act["Target"] = target;
			act["Position"] = position;
			act["Velocity"] = velocity;
			act["Acceleration"] = acceleration;
			act["WaitForTerm"] = waitForTerm;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// dilutor and volume are required and flowRate optional. EmptyDilutor uses the same
		/// Dilutor and FlowRate keys but no volume.
		/// </summary>
		public object DispenseDilutor(
                IModuleReference dilutor,
                Quantity volume,
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("DispenseDilutor");
			act["Dilutor"] = dilutor;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are required. position is a unitless double?, as in the other
		/// stepper calls.
		/// </summary>
		public object SetStepperPosition(
                IModuleReference target,
                double? position
            ) {
			IActivity act = this._host.CreateActivity("SetStepperPosition");
			act["Target"] = target;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is required and flowRate optional.
		/// </summary>
		public object AirgapTip(
                Quantity volume,
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("AirgapTip");
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. Retighten and SlipCheck are nullable bools sent as null when
		/// omitted.
		/// </summary>
		public object UnscrewCap(
                IModuleReference target,
                bool? retighten = null,
                bool? slipCheck = null
            ) {
			IActivity act = this._host.CreateActivity("UnscrewCap");
			act["Target"] = target;
			act["Retighten"] = retighten;
			act["SlipCheck"] = slipCheck;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. PickToolAdapter is the call that names an adapter.
		/// </summary>
		public object ParkToolAdapter(
            ) {
			IActivity act = this._host.CreateActivity("ParkToolAdapter");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All five arguments are optional. GSTSetGrabObject writes the same keys plus Reset.
		/// </summary>
		public object GSTGrabObject(
                Quantity grabDistance = null,
                Quantity grabSpeed = null,
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null,
                Quantity magnetDelay = null
            ) {
			IActivity act = this._host.CreateActivity("GSTGrabObject");
			act["GrabDistance"] = grabDistance;
			act["GrabSpeed"] = grabSpeed;
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["MagnetDelay"] = magnetDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both arguments are optional. ReleaseDirection is an int? code sent unchecked.
		/// </summary>
		public object GenericGripperRelease(
                Quantity relReleaseDistance = null,
                int? releaseDirection = null
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperRelease");
			act["RelReleaseDistance"] = relReleaseDistance;
			act["ReleaseDirection"] = releaseDirection;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are optional. Compared with GSTGrabObject, there is no GrabSpeed or
		/// MagnetDelay key.
		/// </summary>
		public object GLSGrabObject(
                Quantity grabDistance = null,
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null
            ) {
			IActivity act = this._host.CreateActivity("GLSGrabObject");
			act["GrabDistance"] = grabDistance;
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and volume are required. index and useLLD are optional and sent as null when
		/// omitted.
		/// </summary>
		public object DispenseTipWithLiquidClass(
                IModuleReference target,
                Quantity volume,
                int? index = null,
                bool? useLLD = null
            ) {
			IActivity act = this._host.CreateActivity("DispenseTipWithLiquidClass");
			act["Target"] = target;
			act["Index"] = index;
			act["Volume"] = volume;
			act["UseLLD"] = useLLD;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// thermalMixer is required. Speed, OnTime, OffTime and State are optional.
		/// </summary>
		public object SetThermalMixer(
                IModuleReference thermalMixer,
                Quantity speed = null,
                Quantity onTime = null,
                Quantity offTime = null,
                bool? state = null
            ) {
			IActivity act = this._host.CreateActivity("SetThermalMixer");
			act["ThermalMixer"] = thermalMixer;
			act["Speed"] = speed;
			act["OnTime"] = onTime;
			act["OffTime"] = offTime;
			act["State"] = state;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All four arguments are optional, so ReturnTip() sends four null entries.
		/// </summary>
		public object ReturnTip(
                Quantity dropForce = null,
                Quantity stripForce = null,
                bool? emptyTipInWaste = null,
                bool? dropInAir = null
            ) {
			IActivity act = this._host.CreateActivity("ReturnTip");
			act["DropForce"] = dropForce;
			act["StripForce"] = stripForce;
			act["EmptyTipInWaste"] = emptyTipInWaste;
			act["DropInAir"] = dropInAir;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module.
		/// </summary>
		public object ParkDeCapper(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("ParkDeCapper");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Packs a whole dilutor delivery into one activity, with optional aspirate settings,
		/// dispense rate, solvent port and delivery port. The Execute method of this task does not
		/// use it; it builds its transfer from separate SwitchDilutorValve, AspirateDilutor and
		/// EmptyDilutor calls.
		/// </summary>
		public object DeliverLiquidDilutor(
                IModuleReference dilutor,
                Quantity volume,
                Quantity aspirateFlowRate = null,
                Quantity aspiratePullupDelay = null,
                Quantity dispenseFlowRate = null,
                int? solventPort = null,
                int? deliveryPort = null
            ) {
			IActivity act = this._host.CreateActivity("DeliverLiquidDilutor");
			act["Dilutor"] = dilutor;
			act["Volume"] = volume;
			act["AspirateFlowRate"] = aspirateFlowRate;
			act["AspiratePullupDelay"] = aspiratePullupDelay;
			act["DispenseFlowRate"] = dispenseFlowRate;
			act["SolventPort"] = solventPort;
			act["DeliveryPort"] = deliveryPort;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. direction is an int? and velocity a unitless double?.
		/// </summary>
		public object HomeStepper(
                IModuleReference target,
                int? direction = null,
                double? velocity = null
            ) {
			IActivity act = this._host.CreateActivity("HomeStepper");
			act["Target"] = target;
			act["Direction"] = direction;
			act["Velocity"] = velocity;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// relDistance is required and is the only key.
		/// </summary>
		public object GenericGripperMoveAdapterRelative(
                Quantity relDistance
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperMoveAdapterRelative");
			act["RelDistance"] = relDistance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// sampleTarget, aspirateVolume and injectorTarget are required, and the other eighteen
		/// arguments are optional. The wash pumps form two groups of pump, index and time under
		/// keys ending in 1 and 2. Leaving the second group out sends three nulls.
		/// </summary>
		public object GetSampleAndCleanInjector(
                IModuleReference sampleTarget,
                Quantity aspirateVolume,
                IModuleReference injectorTarget,
                int? sampleIndex = null,
                bool? useTouchDown = null,
                bool? leaveSample = null,
                Quantity penetrationDepth = null,
                Quantity penetrationSpeed = null,
                bool? useBottomSense = null,
                Quantity heightFromBottom = null,
                Quantity aspirateRearAirGapVolume = null,
                Quantity aspirateFrontAirGapVolume = null,
                Quantity aspirateFlowRate = null,
                Quantity aspirateOverfillRate = null,
                Quantity aspiratePullupDelay = null,
                IModuleReference washPump1 = null,
                int? washPumpIndex1 = null,
                Quantity washTime1 = null,
                IModuleReference washPump2 = null,
                int? washPumpIndex2 = null,
                Quantity washTime2 = null
            ) {
			IActivity act = this._host.CreateActivity("GetSampleAndCleanInjector");
			act["SampleTarget"] = sampleTarget;
			act["SampleIndex"] = sampleIndex;
			act["UseTouchDown"] = useTouchDown;
			act["LeaveSample"] = leaveSample;
			act["PenetrationDepth"] = penetrationDepth;
			act["PenetrationSpeed"] = penetrationSpeed;
			act["UseBottomSense"] = useBottomSense;
			act["HeightFromBottom"] = heightFromBottom;
			act["AspirateVolume"] = aspirateVolume;
			act["AspirateRearAirGapVolume"] = aspirateRearAirGapVolume;
			act["AspirateFrontAirGapVolume"] = aspirateFrontAirGapVolume;
			act["AspirateFlowRate"] = aspirateFlowRate;
			act["AspirateOverfillRate"] = aspirateOverfillRate;
			act["AspiratePullupDelay"] = aspiratePullupDelay;
			act["InjectorTarget"] = injectorTarget;
			act["WashPump1"] = washPump1;
			act["WashPumpIndex1"] = washPumpIndex1;
			act["WashTime1"] = washTime1;
			act["WashPump2"] = washPump2;
			act["WashPumpIndex2"] = washPumpIndex2;
			act["WashTime2"] = washTime2;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// vortexMixer is required. Speed and State are optional.
		/// </summary>
		public object SetVortexMixer(
                IModuleReference vortexMixer,
                Quantity speed = null,
                bool? state = null
            ) {
			IActivity act = this._host.CreateActivity("SetVortexMixer");
			act["Speed"] = speed;
			act["VortexMixer"] = vortexMixer;
			act["State"] = state;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required and index optional.
		/// </summary>
		public object GSTParkmVAPHead(
                IModuleReference target,
                int? index = null
            ) {
			IActivity act = this._host.CreateActivity("GSTParkmVAPHead");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The key gForce is written in lower camel case, unlike the other keys here, and is sent
		/// exactly as written. Speed and gForce are both optional, so a call can set either, both
		/// or neither.
		/// </summary>
		public object SetCentrifuge(
                IModuleReference target,
                Quantity speed = null,
                int? gForce = null,
                bool? state = null,
                bool? waitForConstSpeed = null
            ) {
			IActivity act = this._host.CreateActivity("SetCentrifuge");
			act["Target"] = target;
			act["Speed"] = speed;
			act["gForce"] = gForce;
			act["State"] = state;
			act["WaitForConstSpeed"] = waitForConstSpeed;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// dilutor is required. wastePosition, solventPort, volume and flowRate are optional and
		/// sent as null when omitted.
		/// </summary>
		public object PrimeDilutor(
                IModuleReference dilutor,
                IModuleReference wastePosition = null,
                int? solventPort = null,
                Quantity volume = null,
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("PrimeDilutor");
			act["Dilutor"] = dilutor;
			act["WastePosition"] = wastePosition;
			act["SolventPort"] = solventPort;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Every argument is optional. Two target groups, each with a target, position and
		/// velocity, are written under keys ending in 1 and 2, together with two signals and a wait
		/// time.
		/// </summary>
		public object SetValveDriveSchedule(
                IModuleReference target1 = null,
                Quantity position1 = null,
                Quantity velocity1 = null,
                IModuleReference target2 = null,
                Quantity position2 = null,
                Quantity velocity2 = null,
                IModuleReference signal1 = null,
                IModuleReference signal2 = null,
                Quantity waitTime = null
            ) {
			IActivity act = this._host.CreateActivity("SetValveDriveSchedule");
			act["Target1"] = target1;
			act["Position1"] = position1;
			act["Velocity1"] = velocity1;
			act["Target2"] = target2;
			act["Position2"] = position2;
			act["Velocity2"] = velocity2;
			act["Signal1"] = signal1;
			act["Signal2"] = signal2;
			act["WaitTime"] = waitTime;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Returns the host's result for the signal. GetAnalogSignalADCValue is a separate activity
		/// under its own name.
		/// </summary>
		public object GetAnalogSignalValue(
                IModuleReference signal
            ) {
			IActivity act = this._host.CreateActivity("GetAnalogSignalValue");
			act["Signal"] = signal;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. pumpIndex, volume, flowRate, flowFactor, state and wait are optional
		/// and sent as null when omitted.
		/// </summary>
		public object SetPump(
                IModuleReference target,
                int? pumpIndex = null,
                Quantity volume = null,
                Quantity flowRate = null,
                Quantity flowFactor = null,
                bool? state = null,
                bool? wait = null
            ) {
			IActivity act = this._host.CreateActivity("SetPump");
			act["Target"] = target;
			act["PumpIndex"] = pumpIndex;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["FlowFactor"] = flowFactor;
			act["State"] = state;
			act["Wait"] = wait;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are both required, with position as an int?.
		/// </summary>
		public object OperateCentrifugeCover(
                IModuleReference target,
                int? position
            ) {
			IActivity act = this._host.CreateActivity("OperateCentrifugeCover");
			act["Target"] = target;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The task's Execute uses this as the dispense step. After the valve switch, it calls this
		/// with only the dilutor and DispenseFlowRate, since this activity carries no volume.
		/// </summary>
		public object EmptyDilutor(
                IModuleReference dilutor,
                Quantity flowRate = null
            ) {
			IActivity act = this._host.CreateActivity("EmptyDilutor");
			act["Dilutor"] = dilutor;
			act["FlowRate"] = flowRate;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object GripperReset(
            ) {
			IActivity act = this._host.CreateActivity("GripperReset");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. index and addDetectionCurrent are optional.
		/// </summary>
		public object GSTPositionmVAPHead(
                IModuleReference target,
                int? index = null,
                Quantity addDetectionCurrent = null
            ) {
			IActivity act = this._host.CreateActivity("GSTPositionmVAPHead");
			act["Target"] = target;
			act["Index"] = index;
			act["AddDetectionCurrent"] = addDetectionCurrent;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// absDistance is required. GenericGripperMoveAdapterRelative is the relative counterpart.
		/// </summary>
		public object GenericGripperMoveAdapterAbsolute(
                Quantity absDistance
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperMoveAdapterAbsolute");
			act["AbsDistance"] = absDistance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and index are both required. voltage, burstVoltage and burstDuration are
		/// optional.
		/// </summary>
		public object SetPwmOutput(
                IModuleReference target,
                int? index,
                Quantity voltage = null,
                Quantity burstVoltage = null,
                Quantity burstDuration = null
            ) {
			IActivity act = this._host.CreateActivity("SetPwmOutput");
			act["Target"] = target;
			act["Index"] = index;
			act["Voltage"] = voltage;
			act["BurstVoltage"] = burstVoltage;
			act["BurstDuration"] = burstDuration;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object GrabObject(
            ) {
			IActivity act = this._host.CreateActivity("GrabObject");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and index are both required.
		/// </summary>
		public object SwitchCentrifugePosition(
                IModuleReference target,
                int? index
            ) {
			IActivity act = this._host.CreateActivity("SwitchCentrifugePosition");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and operation are both required, with operation as an int? code.
		/// </summary>
		public object OperateDeCapperBracket(
                IModuleReference target,
                int? operation
            ) {
			IActivity act = this._host.CreateActivity("OperateDeCapperBracket");
			act["Target"] = target;
			act["Operation"] = operation;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. Unlike InjectSampleGC, this takes two injected signals under keys
		/// ending in 1 and 2, and has no penetration or mode keys.
		/// </summary>
		public object InjectSampleLC(
                IModuleReference target,
                IModuleReference injectedSignal1 = null,
                IModuleReference injectedSignal2 = null,
                Quantity volume = null,
                Quantity flowRate = null,
                Quantity preDelay = null,
                Quantity postDelay = null,
                int? timer = null,
                int? waitTimer = null,
                Quantity waitTime = null,
                Quantity timerTolerance = null
            ) {
			IActivity act = this._host.CreateActivity("InjectSampleLC");
			act["Target"] = target;
			act["InjectedSignal1"] = injectedSignal1;
			act["InjectedSignal2"] = injectedSignal2;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["PreDelay"] = preDelay;
			act["PostDelay"] = postDelay;
			act["Timer"] = timer;
			act["WaitTimer"] = waitTimer;
			act["WaitTime"] = waitTime;
			act["TimerTolerance"] = timerTolerance;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// source and vortexMixer are both required. Speed, Time and LeaveDrawerOpen are optional.
		/// </summary>
		public object VortexVial(
                IModuleReference source,
                IModuleReference vortexMixer,
                Quantity vortexMixerSpeed = null,
                Quantity time = null,
                bool? leaveDrawerOpen = null
            ) {
			IActivity act = this._host.CreateActivity("VortexVial");
			act["Source"] = source;
			act["VortexMixerSpeed"] = vortexMixerSpeed;
			act["VortexMixer"] = vortexMixer;
			act["Time"] = time;
			act["LeaveDrawerOpen"] = leaveDrawerOpen;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are both required.
		/// </summary>
		public object GLSOperateLinexInjectorHead(
                IModuleReference target,
                int? position
            ) {
			IActivity act = this._host.CreateActivity("GLSOperateLinexInjectorHead");
			act["Target"] = target;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is required. TrackLiquidLevel is a nullable bool sent as null when omitted.
		/// </summary>
		public object AspirateTip(
                Quantity volume,
                Quantity flowRate = null,
                Quantity pullupDelay = null,
                bool? trackLiquidLevel = null
            ) {
			IActivity act = this._host.CreateActivity("AspirateTip");
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["PullupDelay"] = pullupDelay;
			act["TrackLiquidLevel"] = trackLiquidLevel;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// retractDistanceAfter is optional and the only key.
		/// </summary>
		public object GLSReleaseObject(
                Quantity retractDistanceAfter = null
            ) {
			IActivity act = this._host.CreateActivity("GLSReleaseObject");
			act["RetractDistanceAfter"] = retractDistanceAfter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. continuationTarget, index, validate and the two forces are optional.
		/// </summary>
		public object PickUpTip(
                IModuleReference target,
                IModuleReference continuationTarget = null,
                int? index = null,
                bool? validate = null,
                Quantity pickUpForce = null,
                Quantity validationForce = null
            ) {
			IActivity act = this._host.CreateActivity("PickUpTip");
			act["Target"] = target;
			act["ContinuationTarget"] = continuationTarget;
			act["Index"] = index;
			act["Validate"] = validate;
			act["PickUpForce"] = pickUpForce;
			act["ValidationForce"] = validationForce;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All seven arguments are optional. It combines the grab distances with
		/// AbsAdapterDistance, GripForce and GripDirection.
		/// </summary>
		public object GenericGripperGrabObject(
                Quantity grabDistance = null,
                Quantity grabSpeed = null,
                Quantity retractDistanceBefore = null,
                Quantity retractDistanceAfter = null,
                Quantity absAdapterDistance = null,
                Quantity gripForce = null,
                int? gripDirection = null
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperGrabObject");
			act["GrabDistance"] = grabDistance;
			act["GrabSpeed"] = grabSpeed;
			act["RetractDistanceBefore"] = retractDistanceBefore;
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["AbsAdapterDistance"] = absAdapterDistance;
			act["GripForce"] = gripForce;
			act["GripDirection"] = gripDirection;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// source is required and cdcs optional. GLSCapLiner uses the same two keys.
		/// </summary>
		public object GLSDecapLiner(
                IModuleReference source,
                IModuleReference cdcs = null
            ) {
			IActivity act = this._host.CreateActivity("GLSDecapLiner");
			act["Source"] = source;
			act["Cdcs"] = cdcs;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The task's Execute calls this twice per transfer, first with AspiratePort and then with
		/// DispensePort. The int port becomes the int? valvePosition and is sent unchecked.
		/// </summary>
		public object SwitchDilutorValve(
                IModuleReference dilutor,
                int? valvePosition
            ) {
			IActivity act = this._host.CreateActivity("SwitchDilutorValve");
			act["Dilutor"] = dilutor;
			act["ValvePosition"] = valvePosition;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The task's Execute calls this with overfillRate q(0.0, "%") and pullupDelay q(0.5, "s"),
		/// so those two keys are always set on that path. volume and dilutor are required.
		/// </summary>
		public object AspirateDilutor(
                IModuleReference dilutor,
                Quantity volume,
                Quantity flowRate = null,
                Quantity overfillRate = null,
                Quantity pullupDelay = null
            ) {
			IActivity act = this._host.CreateActivity("AspirateDilutor");
			act["Dilutor"] = dilutor;
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["OverfillRate"] = overfillRate;
			act["PullupDelay"] = pullupDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The absolute counterpart of MoveStepperRelative, with the same unitless double?
		/// position, velocity and acceleration.
		/// </summary>
		public object MoveStepperAbsolute(
                IModuleReference target,
                double? position,
                double? velocity = null,
                double? acceleration = null,
                bool? waitForTerm = null
            ) {
			IActivity act = this._host.CreateActivity("MoveStepperAbsolute");
			act["Target"] = target;
			act["Position"] = position;
			act["Velocity"] = velocity;
			act["Acceleration"] = acceleration;
			act["WaitForTerm"] = waitForTerm;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module.
		/// </summary>
		public object DeCapperDispose(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("DeCapperDispose");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Both arguments are optional. GSTSetReleaseObject writes the same keys plus Reset.
		/// </summary>
		public object GSTReleaseObject(
                Quantity retractDistanceAfter = null,
                Quantity magnetDelay = null
            ) {
			IActivity act = this._host.CreateActivity("GSTReleaseObject");
			act["RetractDistanceAfter"] = retractDistanceAfter;
			act["MagnetDelay"] = magnetDelay;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// volume is required. FlowRate, DispenseDelay and TrackLiquidLevel are optional.
		/// </summary>
		public object DispenseTip(
                Quantity volume,
                Quantity flowRate = null,
                Quantity dispenseDelay = null,
                bool? trackLiquidLevel = null
            ) {
			IActivity act = this._host.CreateActivity("DispenseTip");
			act["Volume"] = volume;
			act["FlowRate"] = flowRate;
			act["DispenseDelay"] = dispenseDelay;
			act["TrackLiquidLevel"] = trackLiquidLevel;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// The key is spelled NumberOfExcpectedLevelChanges, exactly as the parameter is. That
		/// string is what reaches the host, so changing its spelling changes the key.
		/// </summary>
		public object StopBubbleDetector(
                IModuleReference target,
                int? numberOfExcpectedLevelChanges,
                int? bubbleFilter = null,
                int? compareOption = null
            ) {
			IActivity act = this._host.CreateActivity("StopBubbleDetector");
			act["Target"] = target;
			act["NumberOfExcpectedLevelChanges"] = numberOfExcpectedLevelChanges;
			act["BubbleFilter"] = bubbleFilter;
			act["CompareOption"] = compareOption;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module.
		/// </summary>
		public object LeaveDeCapper(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("LeaveDeCapper");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		public object GetAnalogSignalADCValue(
                IModuleReference signal
            ) {
			IActivity act = this._host.CreateActivity("GetAnalogSignalADCValue");
			act["Signal"] = signal;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and velocity are required, with velocity as a unitless double?. direction and
		/// acceleration are optional.
		/// </summary>
		public object MoveStepperVelocity(
                IModuleReference target,
                double? velocity,
                int? direction = null,
                double? acceleration = null
            ) {
			IActivity act = this._host.CreateActivity("MoveStepperVelocity");
			act["Target"] = target;
			act["Direction"] = direction;
			act["Velocity"] = velocity;
			act["Acceleration"] = acceleration;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and sequence are both required, with sequence as an int? code.
		/// </summary>
		public object GLSOperateLinexCDCS(
                IModuleReference target,
                int? sequence
            ) {
			IActivity act = this._host.CreateActivity("GLSOperateLinexCDCS");
			act["Target"] = target;
			act["Sequence"] = sequence;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and operation are required and position optional.
		/// </summary>
		public object OperateCartridgeFeeder(
                IModuleReference target,
                int? operation,
                Quantity position = null
            ) {
			IActivity act = this._host.CreateActivity("OperateCartridgeFeeder");
			act["Target"] = target;
			act["Operation"] = operation;
			act["Position"] = position;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and position are required. The two injected signals are optional and written
		/// under keys ending in 1 and 2.
		/// </summary>
		public object MoveTwoPositionNPortValve(
                IModuleReference target,
                int? position,
                IModuleReference injectedSignal1 = null,
                IModuleReference injectedSignal2 = null
            ) {
			IActivity act = this._host.CreateActivity("MoveTwoPositionNPortValve");
			act["Target"] = target;
			act["Position"] = position;
			act["InjectedSignal1"] = injectedSignal1;
			act["InjectedSignal2"] = injectedSignal2;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends only the target module. StopBubbleDetector is the call that takes the level-change
		/// settings.
		/// </summary>
		public object StartBubbleDetector(
                IModuleReference target
            ) {
			IActivity act = this._host.CreateActivity("StartBubbleDetector");
			act["Target"] = target;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and destinationPort are both required.
		/// </summary>
		public object MoveSelectorValve(
                IModuleReference target,
                int? destinationPort
            ) {
			IActivity act = this._host.CreateActivity("MoveSelectorValve");
			act["Target"] = target;
			act["DestinationPort"] = destinationPort;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. WaitForTerm is optional and sent as null when omitted.
		/// </summary>
		public object StopStepper(
                IModuleReference target,
                bool? waitForTerm = null
            ) {
			IActivity act = this._host.CreateActivity("StopStepper");
			act["Target"] = target;
			act["WaitForTerm"] = waitForTerm;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// stack is required and is the only key.
		/// </summary>
		public object CloseOpenDrawers(
                IModuleReference stack
            ) {
			IActivity act = this._host.CreateActivity("CloseOpenDrawers");
			act["Stack"] = stack;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required and cycles optional.
		/// </summary>
		public object RinseWashLiner(
                IModuleReference target,
                int? cycles = null
            ) {
			IActivity act = this._host.CreateActivity("RinseWashLiner");
			act["Target"] = target;
			act["Cycles"] = cycles;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and index are both required. The result is the host's untyped return value.
		/// </summary>
		public object GetPwmOutputActualCurrent(
                IModuleReference target,
                int? index
            ) {
			IActivity act = this._host.CreateActivity("GetPwmOutputActualCurrent");
			act["Target"] = target;
			act["Index"] = index;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are optional, so DisposeTip() sends three null entries.
		/// </summary>
		public object DisposeTip(
                IModuleReference wasteTarget = null,
                Quantity stripForce = null,
                bool? dropInAir = null
            ) {
			IActivity act = this._host.CreateActivity("DisposeTip");
			act["WasteTarget"] = wasteTarget;
			act["StripForce"] = stripForce;
			act["DropInAir"] = dropInAir;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target and washSource are required. The nine remaining wash, flow and delay settings are
		/// optional.
		/// </summary>
		public object CleanInjector(
                IModuleReference target,
                IModuleReference washSource,
                Quantity washVolume = null,
                Quantity needleGap = null,
                Quantity dispenseFlowRate = null,
                Quantity dispensePullupDelay = null,
                Quantity washPenetrationDepth = null,
                Quantity aspirateFlowRate = null,
                Quantity aspiratePullupDelay = null,
                int? washIndex = null,
                bool? leaveObjectAfterClean = null
            ) {
			IActivity act = this._host.CreateActivity("CleanInjector");
			act["Target"] = target;
			act["WashSource"] = washSource;
			act["WashVolume"] = washVolume;
			act["NeedleGap"] = needleGap;
			act["DispenseFlowRate"] = dispenseFlowRate;
			act["DispensePullupDelay"] = dispensePullupDelay;
			act["WashPenetrationDepth"] = washPenetrationDepth;
			act["AspirateFlowRate"] = aspirateFlowRate;
			act["AspiratePullupDelay"] = aspiratePullupDelay;
			act["WashIndex"] = washIndex;
			act["LeaveObjectAfterClean"] = leaveObjectAfterClean;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Has the same key set as MoveTwoPositionNPortValve under a different activity name.
		/// </summary>
		public object MoveInjectorValve(
                IModuleReference target,
                int? position,
                IModuleReference injectedSignal1 = null,
                IModuleReference injectedSignal2 = null
            ) {
			IActivity act = this._host.CreateActivity("MoveInjectorValve");
			act["Target"] = target;
			act["Position"] = position;
			act["InjectedSignal1"] = injectedSignal1;
			act["InjectedSignal2"] = injectedSignal2;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys.
		/// </summary>
		public object ReleaseObject(
            ) {
			IActivity act = this._host.CreateActivity("ReleaseObject");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. GenericGripperRelease is the variant that takes a distance and direction.
		/// </summary>
		public object GripperRelease(
            ) {
			IActivity act = this._host.CreateActivity("GripperRelease");
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// toolAdapter is required and is the only key.
		/// </summary>
		public object PickToolAdapter(
                IModuleReference toolAdapter
            ) {
			IActivity act = this._host.CreateActivity("PickToolAdapter");
			act["ToolAdapter"] = toolAdapter;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// All three arguments are required. Here WashSource is an int?, whereas CleanInjector and
		/// CleanSyringe send a module reference under the same key name.
		/// </summary>
		public object SetLcToolPosition(
                IModuleReference target,
                int? washSource,
                int? lcPosition
            ) {
			IActivity act = this._host.CreateActivity("SetLcToolPosition");
			act["Target"] = target;
			act["WashSource"] = washSource;
			act["LcPosition"] = lcPosition;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. index, blowOutRate and retractionAfterDetection are optional.
		/// </summary>
		public object PenetrateWithLiquidLevelDetection(
                IModuleReference target,
                int? index = null,
                Quantity blowOutRate = null,
                Quantity retractionAfterDetection = null
            ) {
			IActivity act = this._host.CreateActivity("PenetrateWithLiquidLevelDetection");
			act["Target"] = target;
			act["Index"] = index;
			act["BlowOutRate"] = blowOutRate;
			act["RetractionAfterDetection"] = retractionAfterDetection;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// washSource is required and the other eleven arguments are optional. The wash and waste
		/// sides each have their own module, index and penetration depth.
		/// </summary>
		public object CleanSyringe(
                IModuleReference washSource,
                int? washIndex = null,
                Quantity washPenetrationDepth = null,
                Quantity aspirateFlowRate = null,
                Quantity pullupDelay = null,
                IModuleReference wasteTarget = null,
                int? wasteIndex = null,
                Quantity wastePenetrationDepth = null,
                Quantity dispenseFlowRate = null,
                Quantity washVolume = null,
                Quantity washAirGapVolume = null,
                int? cycles = null
            ) {
			IActivity act = this._host.CreateActivity("CleanSyringe");
			act["WashSource"] = washSource;
			act["WashIndex"] = washIndex;
			act["WashPenetrationDepth"] = washPenetrationDepth;
			act["AspirateFlowRate"] = aspirateFlowRate;
			act["PullupDelay"] = pullupDelay;
			act["WasteTarget"] = wasteTarget;
			act["WasteIndex"] = wasteIndex;
			act["WastePenetrationDepth"] = wastePenetrationDepth;
			act["DispenseFlowRate"] = dispenseFlowRate;
			act["WashVolume"] = washVolume;
			act["WashAirGapVolume"] = washAirGapVolume;
			act["Cycles"] = cycles;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// target is required. The six valve flags are nullable bools, so a valve left out is sent
		/// as null rather than false.
		/// </summary>
		public object GSTSwitchmVAPIIValve(
                IModuleReference target,
                bool? valve1State = null,
                bool? valve2State = null,
                bool? valve3State = null,
                bool? valve4State = null,
                bool? valve5State = null,
                bool? valve6State = null
            ) {
			IActivity act = this._host.CreateActivity("GSTSwitchmVAPIIValve");
			act["Target"] = target;
			act["Valve1State"] = valve1State;
			act["Valve2State"] = valve2State;
			act["Valve3State"] = valve3State;
			act["Valve4State"] = valve4State;
			act["Valve5State"] = valve5State;
			act["Valve6State"] = valve6State;
			return this._host.ExecuteActivity(act);
		}

		/// <summary>
		/// Sends no keys. The distance comes back as the host's untyped return value.
		/// </summary>
		public object GenericGripperGetAdapterDistance(
            ) {
			IActivity act = this._host.CreateActivity("GenericGripperGetAdapterDistance");
			return this._host.ExecuteActivity(act);
		}
	} 
}
