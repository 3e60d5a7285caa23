/*
 * Runs a "hold" motion sequence for a tube as one task of the control program, and exposes the
 * scripting host's helpers and device activities as methods of the task. The host is set by
 * ITaskForDevice.SetDevice or InitHost. Almost every member forwards to it, so it must be set
 * before anything else is used. ITask.Execute turns the four string properties into tool, vial and
 * teach-target objects. It then calls Execute, which checks the mounted tool and makes sure a
 * vacuum tip is attached. The tip state is kept in the schedule-scope session under
 * "VacuumTipAttached". After that it moves through source, torque, plunger, lift, destination and
 * leave steps. Each activity method builds one named host activity, writes its parameters by key
 * and returns the host's result.
 */
namespace TELBEZO.PALSampleControl.Tasks.SolriLin
{
    using System;
    using System.Collections.Generic;
    using Telbezo.Palplus.Integration.Driver;
    using Telbezo.Palplus.Integration.Driver.Direct;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Modules;
    using Telbezo.PALSampleControl.TaskSDK;
    using JaldaVo.Chronos.Plugin;
    using Telbezo.PalSharp;

    // Do not remove Category attribute - This attribute defines the
    // task category in the multitask command element of the control program
    [NamedTaskCategory("FlipTube", 0)]
    public class HoldFlipTubeTask : ITaskForDevice, ITask
    {
		/// <summary>
		/// Null until SetDevice or InitHost assigns it. Every wrapper below reads it through Host,
		/// so any call made before one of those two runs fails with a NullReferenceException.
		/// </summary>
		private IPALSharpScriptingHost _host = null;

		///
		/// PROTECTED -- USE HOST.XXXXXXX
		///
		protected IPAL3Services mServices;

		/// <summary>
		/// Does no setup. The host is only available after SetDevice or InitHost, so the task is
		/// not usable between construction and one of those calls.
		/// </summary>
		public HoldFlipTubeTask()
		{
		}

        /// <summary>
        /// A second way to obtain the host: it is looked up in the current AppDomain's data slots
        /// under the given key. Calling this replaces any host that SetDevice created earlier.
        /// </summary>
        internal void InitHost(string identifyer)
		{
			// AppDomain.GetData returns null for an unknown key, which leaves the task without a
			// host. If the slot holds an object of another type, the explicit cast throws
			// InvalidCastException instead.
			_host = (IPALSharpScriptingHost)AppDomain.CurrentDomain.GetData(identifyer);
		}

        /// <summary>
        /// Read-only access to the field. Every helper and activity method goes through this
        /// property rather than the field.
        /// </summary>
        internal IPALSharpScriptingHost Host
		{
			get
			{
				return _host;
			}
		}

        /// <summary>
        /// Reads and writes the host's simulation flag directly, so a change here is seen by
        /// everything else using the same host. Execute uses it to decide which tool, if any, to
        /// check.
        /// </summary>
        internal Boolean Simulating
		{
			get
			{
				return Host.Simulating;
			}
			set
			{
				Host.Simulating = value;
			}
		}

        /// <summary>
        /// Execute uses this to ask which tool is mounted on the head when the task is not
        /// simulating.
        /// </summary>
        internal IPalPlusConfigurationService Configuration
		{
			get
			{
				return Host.Configuration;
			}
		}

        /// <summary>
        /// Execute passes Session.ResourceType as the head identifier to GetMountedToolForHead.
        /// </summary>
        internal IDirectExecutionSession Session
		{
			get
			{
				return Host.Session;
			}
		}

        /// <summary>
        /// Host dictionary that is forwarded but not read by this class.
        /// </summary>
        internal IDictionary<String, Object> AppScopeSession
		{
			get
			{
				return Host.AppScopeSession;
			}
		}

        /// <summary>
        /// Execute reads and writes the "VacuumTipAttached" entry here. The tip state is therefore
        /// held by the host's dictionary, not by this task object, and outlives a single Execute
        /// call for as long as the host keeps the dictionary.
        /// </summary>
        internal IDictionary<String, Object> ScheduleScopeSession
		{
			get
			{
				return Host.ScheduleScopeSession;
			}
		}

        /// <summary>
        /// The three Range overloads forward their bounds to Host.Range unchanged. Any treatment of
        /// start, stop or step, including a zero step, is the host's.
        /// </summary>
        public IEnumerable<Int32> Range(
			Int32 stop)
		{
			return Host.Range(stop);
		}

        /// <summary>
        /// Two-bound form of Range, forwarded as is.
        /// </summary>
        public IEnumerable<Int32> Range(
			Int32 start,
			Int32 stop)
		{
			return Host.Range(start, stop);
		}

        /// <summary>
        /// Three-argument form of Range, forwarded as is.
        /// </summary>
        public IEnumerable<Int32> Range(
			Int32 start,
			Int32 stop,
			Int32 step)
		{
			return Host.Range(start, stop, step);
		}

		#region Timing

		/// <summary>
		/// Integer millisecond delay handled by the host. The activity-based Wait further down
		/// takes a Quantity instead.
		/// </summary>
		public void Sleep(Int32 miliseconds)
		{
            Host.Sleep(miliseconds);
		}

		#endregion

		#region Math

        /// <summary>
        /// Parses a quantity expression through the host. Execute builds its values with the
        /// two-argument form instead.
        /// </summary>
        public Quantity q(String quantityExpression)
		{
			return Host.q(quantityExpression);
		}

        /// <summary>
        /// Pairs a number with a unit string. For example, Execute calls q(10, "mm") for the
        /// torque-mode distance and q(0.3, "A") for its current.
        /// </summary>
        public Quantity q(Double value, String unit)
		{
			return Host.q(value, unit);
		}

		#endregion

		#region Modules

		/// <summary>
		/// Resolves a module from an expression path through the host.
		/// </summary>
		public IModule pal(String moduleExpressionPath)
		{
			return Host.pal(moduleExpressionPath);
		}

		/// <summary>
		/// Forwards the module to Host.refresh and returns whatever module the host gives back.
		/// </summary>
		public IModule refresh(IModule moduleToRefersh)
		{
			 return Host.refresh(moduleToRefersh);
		}

        /// <summary>
        /// Accepts an object that may be a reference, a module or a path, and leaves the conversion
        /// to the host.
        /// </summary>
        public IModule toModule(Object referenceOrModuleOrExpressionPath)
		{
			return Host.toModule(referenceOrModuleOrExpressionPath);
		}

		/// <summary>
		/// Converts a tray slot path to an ITray through the host.
		/// </summary>
		public ITray toTray(String traySlotPath)
		{
			return Host.toTray(traySlotPath);
		}

		/// <summary>
		/// Resolves a vial from a single path that carries tray, slot and index together.
		/// </summary>
		public IVialReference toVial(String traySlotIndexPath)
		{
			return Host.toVial(traySlotIndexPath);
		}

		/// <summary>
		/// Same as the one-path form, but with the index given separately from the tray slot path.
		/// </summary>
		public IVialReference toVial(String traySlotPath, Int32 index)
		{
			return Host.toVial(traySlotPath,index);
		}

		/// <summary>
		/// Resolves a vial from an already-resolved tray plus an index.
		/// </summary>
		public IVialReference toVial(
			ITray tray,
			Int32 index)
		{
			return Host.toVial(tray,index);
		}

		#endregion

		#region UserInterface

		/// <summary>
		/// Status text with format arguments, forwarded to the host.
		/// </summary>
		public void SetStatus(String message, params Object[] arguments)
		{
			Host.SetStatus(message, arguments);
		}

		/// <summary>
		/// Parameterless overload, forwarded as Host.SetStatus() with no arguments.
		/// </summary>
		public void SetStatus()
		{
			Host.SetStatus();
		}

		#region Debugging

		/// <summary>
		/// Formatted debug output handled by the host.
		/// </summary>
		public void DebugFormat(
			String      formatString,
			params Object[] parameters)
		{
			Host.DebugFormat(formatString,parameters);
		}

		/// <summary>
		/// Passes the parameter array to Host.Debug unchanged.
		/// </summary>
		public void Debug(params Object[] parameters)
		{
			Host.Debug(parameters);
		}

        /// <summary>
        /// Forwards the condition and message. What happens on a false condition is decided by
        /// Host.Assert.
        /// </summary>
        public void Assert(Boolean condition, String message, params Object[] parameters)
		{
			Host.Assert(condition, message, parameters);
		}

		#endregion

		#endregion


        /// <summary>
        /// Raw text from the task form. GetTool converts it with the type name "ITool", the same
        /// name given in this attribute. Execute treats an empty or unresolved value as null,
        /// meaning no tool change.
        /// </summary>
        [PAL3Driver.ModuleList("ITool")]
		public String Tool 
		{
			get;
			set;
		}

		/// <summary>
		/// Text form of the vacuum tip's vial reference. GetVacuumTipPosition converts it with a
		/// null type name.
		/// </summary>
		public String VacuumTipPosition 
		{
			get;
			set;
		}

		/// <summary>
		/// Text form of the source vial. This string, not the converted object, is what Execute
		/// writes into TaskAction.
		/// </summary>
		public String Source 
		{
			get;
			set;
		}

		/// <summary>
		/// Raw destination text, converted to an ITeachTarget by GetDestination.
		/// </summary>
		[PAL3Driver.ModuleList("ITeachTarget")]
		public String Destination
		{
			get;
			set;
		}

        /// <summary>
        /// The parameter names shadow the string properties. Inside this method, Source and
        /// Destination mean the converted objects, while this.Source and this.Destination mean the
        /// original text. Returns null on every path that finishes; failures surface as exceptions
        /// from the checks or from the host activities.
        /// </summary>
        public object Execute(ITool Tool, IVialReference VacuumTipPosition, IVialReference Source, ITeachTarget Destination)
        {
            
            // Built before any check can throw, so GetTaskAction reports this text even for a run
            // that fails. For example, Source "A" and Destination "B" give "Holding A at B".
            TaskAction = String.Format("Holding {0} at {1}", this.Source, this.Destination);

            // Passed to MovePlunger below as q(40, "mm"). It is a plain int and is not changed
            // anywhere in the method.
            var plungerTravel = 40;

            // A tool change is requested only when a tool was supplied. With no tool, whatever is
            // already mounted stays in place.
            if (Tool != null)
            {
                ChangeTool(Tool);
            }

            // This condition decides the tool check. When not simulating, the mounted tool is
            // always checked. When simulating with a tool given, the supplied tool is checked.
            // When simulating with no tool, the check is skipped entirely.
            if (!Simulating || Tool != null)
            {
                // Chooses the tool that was passed in while simulating, otherwise the tool the
                // configuration reports for this session's head. The 'as' cast yields null for any
                // tool that is not a ToolPipette1000.
                var tool = (Simulating ? Tool : Configuration.GetMountedToolForHead(Session.ResourceType)) as ToolPipette1000;

                if (tool == null)
                {
                    // Stops the task before any motion when the tool is not the 1000 µL pipette
                    // type or no tool is known.
                    throw new ArgumentException("Tool", "The currently selected tool must be a 1000 µL pipette tool.");
                }
            }

            //if vactip attached, skip to the press part
            var tip_attached = (Boolean?)ScheduleScopeSession["VacuumTipAttached"];

            // The tip is picked up only when a tip position is configured. With no position, the
            // flag read above must already be true, or the check after this block throws.
            if (VacuumTipPosition != null) 
            {
                // Lifted negation on a nullable bool: null gives null, and '?? true' turns that
                // into true. So null and false both lead to a pickup, and only an explicit true
                // skips it.
                if(!tip_attached ?? true)
                { 
                    // Picks up the tip at the configured vial with the index left null and
                    // Validate set to true.
                    PickUpTip(VacuumTipPosition, null, true);
                    // Writes the vial's index to the tray as its "CurrentIndex" parameter through
                    // the SetParameter activity.
                    SetParameter(VacuumTipPosition.Tray, "CurrentIndex", VacuumTipPosition.Index);
                    // Marks the tip as attached so that later runs sharing this schedule-scope
                    // dictionary skip the pickup.
                    ScheduleScopeSession["VacuumTipAttached"] = true;
                }
            }

            // Read again because the block above may just have set it. Without this re-read, a
            // fresh pickup would still fail the check that follows.
            tip_attached = (Boolean?)ScheduleScopeSession["VacuumTipAttached"];
            // Same null-as-false rule as above: the task continues only when the flag is
            // explicitly true.
            if (!tip_attached ?? true)
            {
	            throw new ArgumentException("The vacuum tip is not attached");
            }

			// Moves to the source with index, cut-foil and cover-plate left null and UseTouchDown
			// set to true.
			MoveToObject(Source, null, null, null, true);
			// Torque-mode move on axis 3 over 10 mm with a 0.3 A torque current. The other eight
			// MoveTorqueMode keys are sent as null.
			MoveTorqueMode(3, q(10, "mm"), q(0.3, "A"));
			// Drives the plunger by plungerTravel, 40 mm, at 50 mm/s, with IsRelativeMovement left
			// null.
			MovePlunger(q(plungerTravel, "mm"), q(50, "mm/s"));
			// Relative Z move of -120 mm with no reference point and ForceDirectMovement set to
			// true. It runs after the plunger move, so the held tube is lifted only once the
			// plunger step has completed.
			MoveRelative(null, null, null, q(-120, "mm"), null, null, true);
            // Approaches the destination with only OffsetZ set, to -3 mm. Destination is an
            // ITeachTarget here and is accepted as the IModuleReference target.
            ApproachObject(Destination, null, null, null, null, null, null, q(-3, "mm"));
			// Leaves the object with StripDistance and LeaveDrawerOpen null and WipeOff explicitly
			// false.
			LeaveObject(null, null, false );

            // ITask.Execute discards this value, so the null matters only to direct callers.
            return null;
        }

        #region ITask implementation

        /// This part is added to create variables from the plugin form and access them through the global TaskAction Variable
        internal string TaskAction { get; set; }

        #region ITaskForDevice Member

        /// <summary>
        /// Entry point the control program uses to supply the device. It replaces any host set
        /// earlier by InitHost with one created from the device's services.
        /// </summary>
        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            // A null device is rejected before any cast, with a MissingFieldException naming
            // "Autosampler".
            if (someDev == null)
            {
                throw new MissingFieldException("Autosampler");
            }
            // If the device does not implement IPAL3Services, this 'as' cast gives null and the
            // factory receives null.
            mServices = someDev as IPAL3Services; // service access for GUI
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        #endregion

        #region Parameter Access

        /// <summary>
        /// Converts the Tool string into an ITool using the "ITool" type name. Any failure is
        /// rethrown as ArgumentException with the original kept as InnerException. The message is
        /// "[Tool] Property Error!" with the inner message appended directly, with no space in
        /// between.
        /// </summary>
        private ITool GetTool()
        {
            try
            {
                return Host.ConvertToScriptPropertyValue<ITool>(Tool, "ITool");
            }
            catch (Exception ex)
            {
                throw new ArgumentException("[" + "Tool" + "] Property Error!" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Uses a null type name, unlike GetTool and GetDestination. The same wrapping rule
        /// applies, with "[VacuumTipPosition]" as the prefix.
        /// </summary>
        private IVialReference GetVacuumTipPosition()
        {
            try
            {
                return Host.ConvertToScriptPropertyValue<IVialReference>(this.VacuumTipPosition, null);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("[" + "VacuumTipPosition" + "] Property Error!" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts the Source text to a vial reference with a null type name, wrapping failures
        /// under the "[Source]" prefix.
        /// </summary>
        private IVialReference GetSource()
        {
            try
            {
                return Host.ConvertToScriptPropertyValue<IVialReference>(this.Source, null);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("[" + "Source" + "] Property Error!" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts the destination using the "ITeachTarget" type name, which matches the attribute
        /// on the Destination property.
        /// </summary>
        private ITeachTarget GetDestination()
        {
            try
            {
                return Host.ConvertToScriptPropertyValue<ITeachTarget>(Destination, "ITeachTarget");
            }
            catch (Exception ex)
            {
                throw new ArgumentException("[Destination] Property Error!" + ex.Message, ex);
            }
        }

        #endregion


        #region ITask Member

        /// <summary>
        /// Left empty: no validation happens before a run.
        /// </summary>
        void ITask.PreValidate()
        {
        }

        /// <summary>
        /// Left empty: no validation happens after a run.
        /// </summary>
        void ITask.PostValidate()
        {
        }
        /// <summary>
        /// The arguments are evaluated left to right: tool, tip position, source, destination. The
        /// first conversion that throws stops the task before Execute starts, so no device activity
        /// runs for a bad property.
        /// </summary>
        void ITask.Execute()
        {
            Execute(GetTool(), GetVacuumTipPosition(), GetSource(), GetDestination());
        }

        /// <summary>
        /// Before Execute has run, TaskAction is null, and "HoldFlipTube" is returned. After a run
        /// has started, the "Holding ..." text is returned.
        /// </summary>
        string ITask.GetTaskAction()
        {
            if (!String.IsNullOrEmpty(this.TaskAction))
            {
                return this.TaskAction;
            }
            else
            {
                return "HoldFlipTube";
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// From here on, each method follows one pattern. It creates a host activity whose name
        /// matches the method name, writes each argument under a fixed key, and returns
        /// Host.ExecuteActivity's result as an object. This one takes no arguments, so only the
        /// named activity is executed.
        /// </summary>
        public object StopSpmeAdsorb()
		{
			var activity = Host.CreateActivity("StopSpmeAdsorb");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// No parameters, so the activity goes to the host exactly as created, and its result is
		/// returned without interpretation.
		/// </summary>
		public object ResetAfterSample()
		{
			var activity = Host.CreateActivity("ResetAfterSample");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Only the agitator has no default. Every key is written even when its value is null, so
		/// an omitted argument reaches the activity as a null entry under its key rather than as a
		/// missing key.
		/// </summary>
		public object SetAgitator(IModuleReference agitator, Quantity speed = null, Boolean? state = null, Quantity onTime = null, Quantity offTime = null, Int32? timer = null)
		{
			var activity = Host.CreateActivity("SetAgitator");
			activity["Speed"] = speed;
			activity["Agitator"] = agitator;
			activity["State"] = state;
			activity["OnTime"] = onTime;
			activity["OffTime"] = offTime;
			activity["Timer"] = timer;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// MultiDispense is a nullable bool and is sent as null when the caller leaves it out.
		/// </summary>
		public object UseLiquidClass(IModuleReference liquidClass, Boolean? multiDispense = null)
		{
			var activity = Host.CreateActivity("UseLiquidClass");
			activity["LiquidClass"] = liquidClass;
			activity["MultiDispense"] = multiDispense;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The signature order is target, penetrationDepth, pressurizeTime, and differs from the
		/// order the keys are written. Positional callers must follow the signature.
		/// </summary>
		public object ApplyPressure(IModuleReference target, Quantity penetrationDepth, Quantity pressurizeTime = null, Quantity penetrationSpeed = null, Boolean? leaveObject = null)
		{
			var activity = Host.CreateActivity("ApplyPressure");
			activity["Target"] = target;
			activity["PressurizeTime"] = pressurizeTime;
			activity["PenetrationDepth"] = penetrationDepth;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["LeaveObject"] = leaveObject;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The result is returned as an untyped object. This class never inspects it, so callers
		/// must cast it themselves.
		/// </summary>
		public object GLSIsLinerCapped(IModuleReference target)
		{
			var activity = Host.CreateActivity("GLSIsLinerCapped");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Index, cover-plate state, search distance and detection current are optional and sent as
		/// null when omitted.
		/// </summary>
		public object DetectObject(IModuleReference target, Int32? index = null, Boolean? coverPlateIsOpen = null, Quantity searchDistance = null, Quantity detectionCurrent = null)
		{
			var activity = Host.CreateActivity("DetectObject");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["CoverPlateIsOpen"] = coverPlateIsOpen;
			activity["SearchDistance"] = searchDistance;
			activity["DetectionCurrent"] = detectionCurrent;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object SwitchOffHeater(IModuleReference target)
		{
			var activity = Host.CreateActivity("SwitchOffHeater");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless needle-guide activity. RetractNeedleGuide and MoveNeedleGuide below are
		/// its counterparts that take distances.
		/// </summary>
		public object LowerNeedleGuide()
		{
			var activity = Host.CreateActivity("LowerNeedleGuide");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Only the target is required. The index is nullable and defaults to null.
		/// </summary>
		public object PenetrateWithConstForce(IModuleReference target, Int32? index = null)
		{
			var activity = Host.CreateActivity("PenetrateWithConstForce");
			activity["Target"] = target;
			activity["Index"] = index;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute is the caller here, passing axis 3, a distance of 10 mm and a torque current of
		/// 0.3 A. The remaining eight keys (speed, timeout, method, the steady-impact pair,
		/// relative and both direction currents) go out as null.
		/// </summary>
		public object MoveTorqueMode(Int32? axis, Quantity distance, Quantity torqueCurrent = null, Quantity speed = null, Quantity timeout = null, Int32? method = null, Quantity steadyImpactThreshold = null, Quantity steadyImpactDuration = null, Boolean? relative = null, Quantity posDirMoveCurrent = null, Quantity negDirMoveCurrent = null)
		{
			var activity = Host.CreateActivity("MoveTorqueMode");
			activity["Axis"] = axis;
			activity["Distance"] = distance;
			activity["TorqueCurrent"] = torqueCurrent;
			activity["Speed"] = speed;
			activity["Timeout"] = timeout;
			activity["Method"] = method;
			activity["SteadyImpactThreshold"] = steadyImpactThreshold;
			activity["SteadyImpactDuration"] = steadyImpactDuration;
			activity["Relative"] = relative;
			activity["PosDirMoveCurrent"] = posDirMoveCurrent;
			activity["NegDirMoveCurrent"] = negDirMoveCurrent;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Sends a single Volume quantity.
		/// </summary>
		public object PreFillSyringe(Quantity volume)
		{
			var activity = Host.CreateActivity("PreFillSyringe");
			activity["Volume"] = volume;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The axis has no default, so callers must pass it, though null still compiles because the
		/// type is nullable.
		/// </summary>
		public object GetAxisPosition(Int32? axis)
		{
			var activity = Host.CreateActivity("GetAxisPosition");
			activity["Axis"] = axis;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Shares the Target and Index keys with GetActualVolume below and adds Volume.
		/// </summary>
		public object SetActualVolume(IModuleReference target, Int32? index, Quantity volume)
		{
			var activity = Host.CreateActivity("SetActualVolume");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Volume"] = volume;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Read counterpart of SetActualVolume. The value comes back as the activity's object
		/// result.
		/// </summary>
		public object GetActualVolume(IModuleReference target, Int32? index)
		{
			var activity = Host.CreateActivity("GetActualVolume");
			activity["Target"] = target;
			activity["Index"] = index;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Activity-based wait taking a Quantity, unlike Sleep above, which forwards an integer to
		/// Host.Sleep.
		/// </summary>
		public object Wait(Quantity time)
		{
			var activity = Host.CreateActivity("Wait");
			activity["Time"] = time;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Vial, leave-object, drawer and motion options are written under five keys. Only the vial
		/// is required.
		/// </summary>
		public object TransportVialHome(IModuleReference vial, Boolean? leaveObject = null, Boolean? leaveDrawerOpen = null, Quantity motionFactor = null, Int32? motionOption = null)
		{
			var activity = Host.CreateActivity("TransportVialHome");
			activity["Vial"] = vial;
			activity["LeaveObject"] = leaveObject;
			activity["LeaveDrawerOpen"] = leaveDrawerOpen;
			activity["MotionFactor"] = motionFactor;
			activity["MotionOption"] = motionOption;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Both the axis and the velocity have no defaults.
		/// </summary>
		public object SampleRelativeTorqueModeMoveCurrent(Int32? axis, Quantity velocity)
		{
			var activity = Host.CreateActivity("SampleRelativeTorqueModeMoveCurrent");
			activity["Axis"] = axis;
			activity["Velocity"] = velocity;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The valve position is an Int32?, not a Quantity.
		/// </summary>
		public object SwitchGasValve(IModuleReference target, Int32? position)
		{
			var activity = Host.CreateActivity("SwitchGasValve");
			activity["Target"] = target;
			activity["Position"] = position;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute is the caller, with a 40 mm movement at 50 mm/s. IsRelativeMovement stays null
		/// there, so whether the move is relative is left to the activity's own handling of a null
		/// value.
		/// </summary>
		public object MovePlunger(Quantity movement, Quantity speed = null, Boolean? isRelativeMovement = null)
		{
			var activity = Host.CreateActivity("MovePlunger");
			activity["Movement"] = movement;
			activity["Speed"] = speed;
			activity["IsRelativeMovement"] = isRelativeMovement;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same shape as MovePlunger, but with an AccelerationFactor in place of Speed.
		/// </summary>
		public object MoveNeedleGuide(Quantity movement, Quantity accelerationFactor = null, Boolean? isRelativeMovement = null)
		{
			var activity = Host.CreateActivity("MoveNeedleGuide");
			activity["Movement"] = movement;
			activity["AccelerationFactor"] = accelerationFactor;
			activity["IsRelativeMovement"] = isRelativeMovement;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless stop activity, like StopSpmeAdsorb and StopSpmeInject.
		/// </summary>
		public object StopSpmeDesorb()
		{
			var activity = Host.CreateActivity("StopSpmeDesorb");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Only the volume is required. Flow rate, overfill rate and pull-up delay default to null.
		/// </summary>
		public object AspirateSyringe(Quantity volume, Quantity flowRate = null, Quantity overfillRate = null, Quantity pullupDelay = null)
		{
			var activity = Host.CreateActivity("AspirateSyringe");
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["OverfillRate"] = overfillRate;
			activity["PullupDelay"] = pullupDelay;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Mirrors SetAgitator, with WaitForConstSpeed in place of Timer and Target as the module
		/// key.
		/// </summary>
		public object SetRotator(IModuleReference target, Quantity speed = null, Boolean? state = null, Quantity onTime = null, Quantity offTime = null, Boolean? waitForConstSpeed = null)
		{
			var activity = Host.CreateActivity("SetRotator");
			activity["Target"] = target;
			activity["Speed"] = speed;
			activity["State"] = state;
			activity["OnTime"] = onTime;
			activity["OffTime"] = offTime;
			activity["WaitForConstSpeed"] = waitForConstSpeed;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// An optional childTarget goes under its own ChildTarget key, next to Target and Index.
		/// </summary>
		public object GetObjectPosition(IModuleReference target, Int32? index = null, IModuleReference childTarget = null)
		{
			var activity = Host.CreateActivity("GetObjectPosition");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["ChildTarget"] = childTarget;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless move activity.
		/// </summary>
		public object MoveToHome()
		{
			var activity = Host.CreateActivity("MoveToHome");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Every parameter is optional. A call with no arguments still sends all seven keys, each
		/// as null.
		/// </summary>
		public object MoveAbsolute(Quantity destinationX = null, Quantity destinationY = null, Quantity destinationZ = null, Int32? part = null, Quantity accelerationFactor = null, Int32? drfOption = null, Boolean? forceDirectMovement = null)
		{
			var activity = Host.CreateActivity("MoveAbsolute");
			activity["DestinationX"] = destinationX;
			activity["DestinationY"] = destinationY;
			activity["DestinationZ"] = destinationZ;
			activity["Part"] = part;
			activity["AccelerationFactor"] = accelerationFactor;
			activity["DrfOption"] = drfOption;
			activity["ForceDirectMovement"] = forceDirectMovement;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The duration is required; the frequency defaults to null.
		/// </summary>
		public object Beep(Quantity duration, Quantity frequency = null)
		{
			var activity = Host.CreateActivity("Beep");
			activity["Duration"] = duration;
			activity["Frequency"] = frequency;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes the same "Timer" key that WaitForTimer, StartPurgeSyringe and the injection
		/// methods also use.
		/// </summary>
		public object StartTimer(Int32? timer)
		{
			var activity = Host.CreateActivity("StartTimer");
			activity["Timer"] = timer;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Only FlowRate is written, and it may be null.
		/// </summary>
		public object EmptySyringe(Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("EmptySyringe");
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute is the caller, passing the destination with only OffsetZ set to -3 mm. The seven
		/// other keys are written as null.
		/// </summary>
		public object ApproachObject(IModuleReference target, Int32? index = null, Boolean? openCoverPlate = null, Quantity motionFactor = null, Int32? motionOption = null, Quantity offsetX = null, Quantity offsetY = null, Quantity offsetZ = null)
		{
			var activity = Host.CreateActivity("ApproachObject");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["OpenCoverPlate"] = openCoverPlate;
			activity["MotionFactor"] = motionFactor;
			activity["MotionOption"] = motionOption;
			activity["OffsetX"] = offsetX;
			activity["OffsetY"] = offsetY;
			activity["OffsetZ"] = offsetZ;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless stop activity for the inject step.
		/// </summary>
		public object StopSpmeInject()
		{
			var activity = Host.CreateActivity("StopSpmeInject");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Part is optional, so a call with no arguments sends a null Part key.
		/// </summary>
		public object GetArmPosition(Int32? part = null)
		{
			var activity = Host.CreateActivity("GetArmPosition");
			activity["Part"] = part;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Five keys. Only the target is required.
		/// </summary>
		public object StartSpmeAdsorb(IModuleReference target, Int32? index = null, Quantity penetrationSpeed = null, Quantity fiberPenetrationDepth = null, Boolean? doAgitation = null)
		{
			var activity = Host.CreateActivity("StartSpmeAdsorb");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["FiberPenetrationDepth"] = fiberPenetrationDepth;
			activity["DoAgitation"] = doAgitation;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Agitator key. ResumeAgitator uses the same key.
		/// </summary>
		public object PauseAgitator(IModuleReference agitator)
		{
			var activity = Host.CreateActivity("PauseAgitator");
			activity["Agitator"] = agitator;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Depth and speed are optional Quantities, sent as null when omitted.
		/// </summary>
		public object PenetrateObject(IModuleReference target, Int32? index = null, Quantity depth = null, Quantity speed = null)
		{
			var activity = Host.CreateActivity("PenetrateObject");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Depth"] = depth;
			activity["Speed"] = speed;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// EvaluateContainerCollision is an optional nullable bool next to the detection settings.
		/// </summary>
		public object DetectObjectContainer(IModuleReference target, Int32? index = null, Quantity searchDistance = null, Quantity detectionCurrent = null, Boolean? evaluateContainerCollision = null)
		{
			var activity = Host.CreateActivity("DetectObjectContainer");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["SearchDistance"] = searchDistance;
			activity["DetectionCurrent"] = detectionCurrent;
			activity["EvaluateContainerCollision"] = evaluateContainerCollision;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Both Reset and RetractDistanceAfter are optional.
		/// </summary>
		public object GLSSetReleaseObject(Boolean? reset = null, Quantity retractDistanceAfter = null)
		{
			var activity = Host.CreateActivity("GLSSetReleaseObject");
			activity["Reset"] = reset;
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless activity named "Reset".
		/// </summary>
		public object Reset()
		{
			var activity = Host.CreateActivity("Reset");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Force and SearchDistance are Quantities; Index is an Int32?.
		/// </summary>
		public object PushObject(IModuleReference target, Int32? index = null, Quantity force = null, Quantity searchDistance = null)
		{
			var activity = Host.CreateActivity("PushObject");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Force"] = force;
			activity["SearchDistance"] = searchDistance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute is the caller, moving to the source with UseTouchDown true and the index,
		/// cut-foil and cover-plate keys null.
		/// </summary>
		public object MoveToObject(IModuleReference target, Int32? index = null, Boolean? cutFoil = null, Boolean? openCoverPlate = null, Boolean? useTouchDown = null)
		{
			var activity = Host.CreateActivity("MoveToObject");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["CutFoil"] = cutFoil;
			activity["OpenCoverPlate"] = openCoverPlate;
			activity["UseTouchDown"] = useTouchDown;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The target and the decapper are both required; decapperIndex is optional.
		/// </summary>
		public object DecapObject(IModuleReference target, IModuleReference decapper, Int32? decapperIndex = null)
		{
			var activity = Host.CreateActivity("DecapObject");
			activity["Target"] = target;
			activity["Decapper"] = decapper;
			activity["DecapperIndex"] = decapperIndex;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Usage is an optional integer.
		/// </summary>
		public object CalibrateRobotArmCurrent(Int32? usage = null)
		{
			var activity = Host.CreateActivity("CalibrateRobotArmCurrent");
			activity["Usage"] = usage;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless counterpart of UseLiquidClass.
		/// </summary>
		public object ResetLiquidClass()
		{
			var activity = Host.CreateActivity("ResetLiquidClass");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// PurgeTime and PenetrationDepth default to null.
		/// </summary>
		public object PurgeVial(IModuleReference target, Quantity purgeTime = null, Quantity penetrationDepth = null)
		{
			var activity = Host.CreateActivity("PurgeVial");
			activity["Target"] = target;
			activity["PurgeTime"] = purgeTime;
			activity["PenetrationDepth"] = penetrationDepth;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute is the caller, passing only WipeOff set to false. StripDistance and
		/// LeaveDrawerOpen stay null.
		/// </summary>
		public object LeaveObject(Quantity stripDistance = null, Boolean? leaveDrawerOpen = null, Boolean? wipeOff = null)
		{
			var activity = Host.CreateActivity("LeaveObject");
			activity["StripDistance"] = stripDistance;
			activity["LeaveDrawerOpen"] = leaveDrawerOpen;
			activity["WipeOff"] = wipeOff;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Unlike MoveRelative, the reference point is required here, and SearchDistance and
		/// UseTouchDown keys are added.
		/// </summary>
		public object MoveToPosition(IModuleReference referencePoint, Quantity movementX = null, Quantity movementY = null, Quantity movementZ = null, Quantity searchDistance = null, Quantity accelerationFactor = null, Boolean? useTouchDown = null, Boolean? forceDirectMovement = null)
		{
			var activity = Host.CreateActivity("MoveToPosition");
			activity["ReferencePoint"] = referencePoint;
			activity["MovementX"] = movementX;
			activity["MovementY"] = movementY;
			activity["MovementZ"] = movementZ;
			activity["SearchDistance"] = searchDistance;
			activity["AccelerationFactor"] = accelerationFactor;
			activity["UseTouchDown"] = useTouchDown;
			activity["ForceDirectMovement"] = forceDirectMovement;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// WipeOff is the only key written.
		/// </summary>
		public object Depenetrate(Boolean? wipeOff = null)
		{
			var activity = Host.CreateActivity("Depenetrate");
			activity["WipeOff"] = wipeOff;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The standby temperature and the commit flag are optional.
		/// </summary>
		public object SetStandbyTemperature(IModuleReference target, Quantity standbyTemperature = null, Boolean? commitImmediately = null)
		{
			var activity = Host.CreateActivity("SetStandbyTemperature");
			activity["Target"] = target;
			activity["StandbyTemperature"] = standbyTemperature;
			activity["CommitImmediately"] = commitImmediately;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The volume is required; the flow rate is optional.
		/// </summary>
		public object DispenseSyringe(Quantity volume, Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("DispenseSyringe");
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The target and the temperature are required. Tolerance, monitoring and wait are
		/// optional.
		/// </summary>
		public object SetTemperature(IModuleReference target, Quantity temperature, Quantity tolerance = null, Boolean? monitorTemperature = null, Boolean? wait = null)
		{
			var activity = Host.CreateActivity("SetTemperature");
			activity["Target"] = target;
			activity["Temperature"] = temperature;
			activity["Tolerance"] = tolerance;
			activity["MonitorTemperature"] = monitorTemperature;
			activity["Wait"] = wait;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Every parameter is optional. Execute passes only MovementZ, -120 mm, and
		/// ForceDirectMovement true, so ReferencePoint is sent as null.
		/// </summary>
		public object MoveRelative(IModuleReference referencePoint = null, Quantity movementX = null, Quantity movementY = null, Quantity movementZ = null, Quantity accelerationFactor = null, Int32? drfOption = null, Boolean? forceDirectMovement = null)
		{
			var activity = Host.CreateActivity("MoveRelative");
			activity["ReferencePoint"] = referencePoint;
			activity["MovementX"] = movementX;
			activity["MovementY"] = movementY;
			activity["MovementZ"] = movementZ;
			activity["AccelerationFactor"] = accelerationFactor;
			activity["DrfOption"] = drfOption;
			activity["ForceDirectMovement"] = forceDirectMovement;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object ValidateTemperatureControl(IModuleReference target)
		{
			var activity = Host.CreateActivity("ValidateTemperatureControl");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Like DecapObject, with an extra Dispose flag.
		/// </summary>
		public object CapObject(IModuleReference target, IModuleReference capper, Int32? capperIndex = null, Boolean? dispose = null)
		{
			var activity = Host.CreateActivity("CapObject");
			activity["Target"] = target;
			activity["Capper"] = capper;
			activity["CapperIndex"] = capperIndex;
			activity["Dispose"] = dispose;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same single Agitator key as PauseAgitator.
		/// </summary>
		public object ResumeAgitator(IModuleReference agitator)
		{
			var activity = Host.CreateActivity("ResumeAgitator");
			activity["Agitator"] = agitator;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The source and destination are required. Seven optional keys cover index, home, leave
		/// and motion settings.
		/// </summary>
		public object TransportVial(IModuleReference source, IModuleReference destination, Int32? destinationIndex = null, Int32? home = null, Boolean? leaveObject = null, Boolean? leaveDrawerOpen = null, Quantity needleTransportPenetrationDepth = null, Quantity motionFactor = null, Int32? motionOption = null)
		{
			var activity = Host.CreateActivity("TransportVial");
			activity["Source"] = source;
			activity["Destination"] = destination;
			activity["DestinationIndex"] = destinationIndex;
			activity["Home"] = home;
			activity["LeaveObject"] = leaveObject;
			activity["LeaveDrawerOpen"] = leaveDrawerOpen;
			activity["NeedleTransportPenetrationDepth"] = needleTransportPenetrationDepth;
			activity["MotionFactor"] = motionFactor;
			activity["MotionOption"] = motionOption;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The Timer key is optional, and it is the only key written.
		/// </summary>
		public object StartPurgeSyringe(Int32? timer = null)
		{
			var activity = Host.CreateActivity("StartPurgeSyringe");
			activity["Timer"] = timer;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Timer and time have no defaults; tolerance does.
		/// </summary>
		public object WaitForTimer(Int32? timer, Quantity time, Quantity tolerance = null)
		{
			var activity = Host.CreateActivity("WaitForTimer");
			activity["Timer"] = timer;
			activity["Time"] = time;
			activity["Tolerance"] = tolerance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object ResumeRotator(IModuleReference target)
		{
			var activity = Host.CreateActivity("ResumeRotator");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Type is an Int32?, Position is a module reference, and PositionIndex is optional.
		/// </summary>
		public object SetVolatilePosition(IModuleReference target, Int32? type, IModuleReference position, Int32? positionIndex = null)
		{
			var activity = Host.CreateActivity("SetVolatilePosition");
			activity["Target"] = target;
			activity["Type"] = type;
			activity["Position"] = position;
			activity["PositionIndex"] = positionIndex;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Four optional keys for reset and distances.
		/// </summary>
		public object GLSSetGrabObject(Boolean? reset = null, Quantity grabDistance = null, Quantity retractDistanceBefore = null, Quantity retractDistanceAfter = null)
		{
			var activity = Host.CreateActivity("GLSSetGrabObject");
			activity["Reset"] = reset;
			activity["GrabDistance"] = grabDistance;
			activity["RetractDistanceBefore"] = retractDistanceBefore;
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The melody name is a plain string and BeatFactor is a Double?, not a Quantity.
		/// </summary>
		public object PlayMelody(string melodyName, Double? beatFactor = null, Int32? playbackMode = null)
		{
			var activity = Host.CreateActivity("PlayMelody");
			activity["MelodyName"] = melodyName;
			activity["BeatFactor"] = beatFactor;
			activity["PlaybackMode"] = playbackMode;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute uses this to store the tip vial's index under "CurrentIndex" with ValueInt.
		/// ValueString stays null in that call.
		/// </summary>
		public object SetParameter(IModuleReference target, String name, Int32? valueInt = null, String valueString = null)
		{
			var activity = Host.CreateActivity("SetParameter");
			activity["Target"] = target;
			activity["Name"] = name;
			activity["ValueInt"] = valueInt;
			activity["ValueString"] = valueString;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Distance is optional.
		/// </summary>
		public object RetractNeedleGuide(Quantity distance = null)
		{
			var activity = Host.CreateActivity("RetractNeedleGuide");
			activity["Distance"] = distance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Only the source is required.
		/// </summary>
		public object DisposeVial(IModuleReference source, Quantity needleTransportPenetrationDepth = null)
		{
			var activity = Host.CreateActivity("DisposeVial");
			activity["Source"] = source;
			activity["NeedleTransportPenetrationDepth"] = needleTransportPenetrationDepth;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Seven keys. ExpectedBarcode is a plain string, sent as null when omitted.
		/// </summary>
		public object ReadBarcode(IModuleReference target, Int32? index = null, Int32? home = null, String expectedBarcode = null, Quantity motionFactor = null, Int32? motionOption = null, Quantity verticalClearance = null)
		{
			var activity = Host.CreateActivity("ReadBarcode");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Home"] = home;
			activity["ExpectedBarcode"] = expectedBarcode;
			activity["MotionFactor"] = motionFactor;
			activity["MotionOption"] = motionOption;
			activity["VerticalClearance"] = verticalClearance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Every one of the six parameters is optional, including the volume.
		/// </summary>
		public object FillingStrokes(Quantity volume = null, Quantity aspirateFlowRate = null, Quantity dispenseFlowRate = null, Quantity pullupDelay = null, Quantity dispenseDelay = null, Int32? count = null)
		{
			var activity = Host.CreateActivity("FillingStrokes");
			activity["Volume"] = volume;
			activity["AspirateFlowRate"] = aspirateFlowRate;
			activity["DispenseFlowRate"] = dispenseFlowRate;
			activity["PullupDelay"] = pullupDelay;
			activity["DispenseDelay"] = dispenseDelay;
			activity["Count"] = count;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Sends a EuclideanVector under Destination instead of a module reference.
		/// </summary>
		public object ObstacleAvoidanceTest(EuclideanVector destination)
		{
			var activity = Host.CreateActivity("ObstacleAvoidanceTest");
			activity["Destination"] = destination;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object PauseRotator(IModuleReference target)
		{
			var activity = Host.CreateActivity("PauseRotator");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Volume is optional.
		/// </summary>
		public object StopPurgeSyringe(Quantity volume = null)
		{
			var activity = Host.CreateActivity("StopPurgeSyringe");
			activity["Volume"] = volume;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// HeightFromBottom, Speed and SearchDistance default to null.
		/// </summary>
		public object PenetrateWithBottomSense(IModuleReference target, Int32? index = null, Quantity heightFromBottom = null, Quantity speed = null, Quantity searchDistance = null)
		{
			var activity = Host.CreateActivity("PenetrateWithBottomSense");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["HeightFromBottom"] = heightFromBottom;
			activity["Speed"] = speed;
			activity["SearchDistance"] = searchDistance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Uses the same keys as MoveInjectorValve, under a different activity name.
		/// </summary>
		public object MoveTwoPositionNPortValve(IModuleReference target, Int32? position, IModuleReference injectedSignal1 = null, IModuleReference injectedSignal2 = null)
		{
			var activity = Host.CreateActivity("MoveTwoPositionNPortValve");
			activity["Target"] = target;
			activity["Position"] = position;
			activity["InjectedSignal1"] = injectedSignal1;
			activity["InjectedSignal2"] = injectedSignal2;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same parameter set as MoveTwoPositionNPortValve above.
		/// </summary>
		public object MoveInjectorValve(IModuleReference target, Int32? position, IModuleReference injectedSignal1 = null, IModuleReference injectedSignal2 = null)
		{
			var activity = Host.CreateActivity("MoveInjectorValve");
			activity["Target"] = target;
			activity["Position"] = position;
			activity["InjectedSignal1"] = injectedSignal1;
			activity["InjectedSignal2"] = injectedSignal2;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// CheckAdapterMounted defaults to null.
		/// </summary>
		public object PickNeedleGuideAdapter(IModuleReference adapterStation, Boolean? checkAdapterMounted = null)
		{
			var activity = Host.CreateActivity("PickNeedleGuideAdapter");
			activity["AdapterStation"] = adapterStation;
			activity["CheckAdapterMounted"] = checkAdapterMounted;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless gripper activity.
		/// </summary>
		public object GripperRelease()
		{
			var activity = Host.CreateActivity("GripperRelease");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Target and index are both required.
		/// </summary>
		public object GetPwmOutputActualCurrent(IModuleReference target, Int32? index)
		{
			var activity = Host.CreateActivity("GetPwmOutputActualCurrent");
			activity["Target"] = target;
			activity["Index"] = index;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The cover position is an Int32?.
		/// </summary>
		public object OperateCentrifugeCover(IModuleReference target, Int32? position)
		{
			var activity = Host.CreateActivity("OperateCentrifugeCover");
			activity["Target"] = target;
			activity["Position"] = position;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the ToolAdapter key.
		/// </summary>
		public object PickToolAdapter(IModuleReference toolAdapter)
		{
			var activity = Host.CreateActivity("PickToolAdapter");
			activity["ToolAdapter"] = toolAdapter;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The key "NumberOfExcpectedLevelChanges" is sent exactly as spelled here.
		/// </summary>
		public object StopBubbleDetector(IModuleReference target, Int32? numberOfExcpectedLevelChanges, Int32? bubbleFilter = null, Int32? compareOption = null)
		{
			var activity = Host.CreateActivity("StopBubbleDetector");
			activity["Target"] = target;
			activity["NumberOfExcpectedLevelChanges"] = numberOfExcpectedLevelChanges;
			activity["BubbleFilter"] = bubbleFilter;
			activity["CompareOption"] = compareOption;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute calls this with the tip vial, a null index and Validate set to true. The force
		/// keys stay null.
		/// </summary>
		public object PickUpTip(IModuleReference target, Int32? index = null, Boolean? validate = null, Quantity pickUpForce = null, Quantity validationForce = null)
		{
			var activity = Host.CreateActivity("PickUpTip");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Validate"] = validate;
			activity["PickUpForce"] = pickUpForce;
			activity["ValidationForce"] = validationForce;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Sequence is an Int32?.
		/// </summary>
		public object GLSOperateLinexCDCS(IModuleReference target, Int32? sequence)
		{
			var activity = Host.CreateActivity("GLSOperateLinexCDCS");
			activity["Target"] = target;
			activity["Sequence"] = sequence;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Thirteen keys. Only the injector is required.
		/// </summary>
		public object FastInjectSampleGC(IModuleReference injector, IModuleReference injectedSignal = null, Quantity waitTime = null, Quantity timerTolerance = null, Int32? waitTimer = null, Int32? timer = null, Quantity penetrationDepth = null, Quantity volume = null, Quantity accelerationDistance = null, Quantity penetrateOverlapDistance = null, Quantity depenetrateOverlapDistance = null, Quantity plungerRetractDelay = null, Quantity depenetrationDelay = null)
		{
			var activity = Host.CreateActivity("FastInjectSampleGC");
			activity["Injector"] = injector;
			activity["InjectedSignal"] = injectedSignal;
			activity["WaitTime"] = waitTime;
			activity["TimerTolerance"] = timerTolerance;
			activity["WaitTimer"] = waitTimer;
			activity["Timer"] = timer;
			activity["PenetrationDepth"] = penetrationDepth;
			activity["Volume"] = volume;
			activity["AccelerationDistance"] = accelerationDistance;
			activity["PenetrateOverlapDistance"] = penetrateOverlapDistance;
			activity["DepenetrateOverlapDistance"] = depenetrateOverlapDistance;
			activity["PlungerRetractDelay"] = plungerRetractDelay;
			activity["DepenetrationDelay"] = depenetrationDelay;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The dilutor is required; the flow rate is optional.
		/// </summary>
		public object EmptyDilutor(IModuleReference dilutor, Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("EmptyDilutor");
			activity["Dilutor"] = dilutor;
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Position is required; Velocity is optional.
		/// </summary>
		public object MoveValveDrive(IModuleReference target, Quantity position, Quantity velocity = null)
		{
			var activity = Host.CreateActivity("MoveValveDrive");
			activity["Target"] = target;
			activity["Position"] = position;
			activity["Velocity"] = velocity;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The target and the wash source are required. Nine further keys are optional.
		/// </summary>
		public object CleanInjector(IModuleReference target, IModuleReference washSource, Quantity washVolume = null, Quantity needleGap = null, Quantity dispenseFlowRate = null, Quantity dispensePullupDelay = null, Quantity washPenetrationDepth = null, Quantity aspirateFlowRate = null, Quantity aspiratePullupDelay = null, Int32? washIndex = null, Boolean? leaveObjectAfterClean = null)
		{
			var activity = Host.CreateActivity("CleanInjector");
			activity["Target"] = target;
			activity["WashSource"] = washSource;
			activity["WashVolume"] = washVolume;
			activity["NeedleGap"] = needleGap;
			activity["DispenseFlowRate"] = dispenseFlowRate;
			activity["DispensePullupDelay"] = dispensePullupDelay;
			activity["WashPenetrationDepth"] = washPenetrationDepth;
			activity["AspirateFlowRate"] = aspirateFlowRate;
			activity["AspiratePullupDelay"] = aspiratePullupDelay;
			activity["WashIndex"] = washIndex;
			activity["LeaveObjectAfterClean"] = leaveObjectAfterClean;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Five keys, including InjectedSignalMode as an Int32?.
		/// </summary>
		public object StartSpmeInject(IModuleReference target, Quantity penetrationSpeed = null, Quantity fiberPenetrationDepth = null, IModuleReference injectedSignal = null, Int32? injectedSignalMode = null)
		{
			var activity = Host.CreateActivity("StartSpmeInject");
			activity["Target"] = target;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["FiberPenetrationDepth"] = fiberPenetrationDepth;
			activity["InjectedSignal"] = injectedSignal;
			activity["InjectedSignalMode"] = injectedSignalMode;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// WashSource here is an Int32?, unlike the module reference of the same name in
		/// CleanInjector.
		/// </summary>
		public object SetLcToolPosition(IModuleReference target, Int32? washSource, Int32? lcPosition)
		{
			var activity = Host.CreateActivity("SetLcToolPosition");
			activity["Target"] = target;
			activity["WashSource"] = washSource;
			activity["LcPosition"] = lcPosition;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Both keys are optional.
		/// </summary>
		public object GenericGripperRelease(Quantity relReleaseDistance = null, Int32? releaseDirection = null)
		{
			var activity = Host.CreateActivity("GenericGripperRelease");
			activity["RelReleaseDistance"] = relReleaseDistance;
			activity["ReleaseDirection"] = releaseDirection;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The dilutor and the volume are required.
		/// </summary>
		public object DispenseDilutor(IModuleReference dilutor, Quantity volume, Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("DispenseDilutor");
			activity["Dilutor"] = dilutor;
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Signal key.
		/// </summary>
		public object GetAnalogSignalValue(IModuleReference signal)
		{
			var activity = Host.CreateActivity("GetAnalogSignalValue");
			activity["Signal"] = signal;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Velocity and Acceleration are Double?, not Quantity. The Direction key is written before
		/// Velocity, although the signature lists velocity first.
		/// </summary>
		public object MoveStepperVelocity(IModuleReference target, Double? velocity, Int32? direction = null, Double? acceleration = null)
		{
			var activity = Host.CreateActivity("MoveStepperVelocity");
			activity["Target"] = target;
			activity["Direction"] = direction;
			activity["Velocity"] = velocity;
			activity["Acceleration"] = acceleration;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Mode is optional.
		/// </summary>
		public object SetSignal(IModuleReference signal, Int32? mode = null)
		{
			var activity = Host.CreateActivity("SetSignal");
			activity["Signal"] = signal;
			activity["Mode"] = mode;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Three optional distances.
		/// </summary>
		public object GLSGrabObject(Quantity grabDistance = null, Quantity retractDistanceBefore = null, Quantity retractDistanceAfter = null)
		{
			var activity = Host.CreateActivity("GLSGrabObject");
			activity["GrabDistance"] = grabDistance;
			activity["RetractDistanceBefore"] = retractDistanceBefore;
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			return Host.ExecuteActivity(activity);
		}
		
		/// <summary>
		/// Position, velocity and acceleration are Double?.
		/// </summary>
		public object MoveStepperRelative(IModuleReference target, Double? position, Double? velocity = null, Double? acceleration = null, Boolean? waitForTerm = null)
		{
			var activity = Host.CreateActivity("MoveStepperRelative");
			activity["Target"] = target;
			activity["Position"] = position;
			activity["Velocity"] = velocity;
			activity["Acceleration"] = acceleration;
			activity["WaitForTerm"] = waitForTerm;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Five keys. Only the target is required.
		/// </summary>
		public object SetPump(IModuleReference target, Int32? pumpIndex = null, Quantity flowRate = null, Quantity flowFactor = null, Boolean? state = null)
		{
			var activity = Host.CreateActivity("SetPump");
			activity["Target"] = target;
			activity["PumpIndex"] = pumpIndex;
			activity["FlowRate"] = flowRate;
			activity["FlowFactor"] = flowFactor;
			activity["State"] = state;
			return Host.ExecuteActivity(activity);
		}
		
		/// <summary>
		/// AttachmentState is optional.
		/// </summary>
		public object SetToolState(IModuleReference attachable, Boolean? attachmentState = null)
		{
			var activity = Host.CreateActivity("SetToolState");
			activity["Attachable"] = attachable;
			activity["AttachmentState"] = attachmentState;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object IsStepperMoving(IModuleReference target)
		{
			var activity = Host.CreateActivity("IsStepperMoving");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Cdcs is optional.
		/// </summary>
		public object GLSDecapLiner(IModuleReference source, IModuleReference cdcs = null)
		{
			var activity = Host.CreateActivity("GLSDecapLiner");
			activity["Source"] = source;
			activity["Cdcs"] = cdcs;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The g-force value is written under the lowercase key "gForce", unlike the capitalised
		/// keys elsewhere.
		/// </summary>
		public object SetCentrifuge(IModuleReference target, Quantity speed = null, Int32? gForce = null, Boolean? state = null, Boolean? waitForConstSpeed = null)
		{
			var activity = Host.CreateActivity("SetCentrifuge");
			activity["Target"] = target;
			activity["Speed"] = speed;
			activity["gForce"] = gForce;
			activity["State"] = state;
			activity["WaitForConstSpeed"] = waitForConstSpeed;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Offset is a EuclideanVector.
		/// </summary>
		public object SetAttachmentState(IModuleReference target, Boolean? state = null, Int32? mode = null, EuclideanVector offset = null)
		{
			var activity = Host.CreateActivity("SetAttachmentState");
			activity["Target"] = target;
			activity["State"] = state;
			activity["Mode"] = mode;
			activity["Offset"] = offset;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Retighten and SlipCheck are optional flags.
		/// </summary>
		public object UnscrewCap(IModuleReference target, Boolean? retighten = null, Boolean? slipCheck = null)
		{
			var activity = Host.CreateActivity("UnscrewCap");
			activity["Target"] = target;
			activity["Retighten"] = retighten;
			activity["SlipCheck"] = slipCheck;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Signal key.
		/// </summary>
		public object WaitForSyncSignal(IModuleReference signal)
		{
			var activity = Host.CreateActivity("WaitForSyncSignal");
			activity["Signal"] = signal;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless, like GripperRelease.
		/// </summary>
		public object GripperGrip()
		{
			var activity = Host.CreateActivity("GripperGrip");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The valve position is required.
		/// </summary>
		public object SwitchDilutorValve(IModuleReference dilutor, Int32? valvePosition)
		{
			var activity = Host.CreateActivity("SwitchDilutorValve");
			activity["Dilutor"] = dilutor;
			activity["ValvePosition"] = valvePosition;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Index is required; the voltage and burst values are optional.
		/// </summary>
		public object SetPwmOutput(IModuleReference target, Int32? index, Quantity voltage = null, Quantity burstVoltage = null, Quantity burstDuration = null)
		{
			var activity = Host.CreateActivity("SetPwmOutput");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Voltage"] = voltage;
			activity["BurstVoltage"] = burstVoltage;
			activity["BurstDuration"] = burstDuration;
			return Host.ExecuteActivity(activity);
		}
		
		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object DeCapperDispose(IModuleReference target)
		{
			var activity = Host.CreateActivity("DeCapperDispose");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The position is returned as the untyped activity result.
		/// </summary>
		public object GetStepperPosition(IModuleReference target)
		{
			var activity = Host.CreateActivity("GetStepperPosition");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The index is required.
		/// </summary>
		public object SwitchCentrifugePosition(IModuleReference target, Int32? index)
		{
			var activity = Host.CreateActivity("SwitchCentrifugePosition");
			activity["Target"] = target;
			activity["Index"] = index;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The slot is required here, unlike ChangeTool.
		/// </summary>
		public object PickTool(IModuleReference slot)
		{
			var activity = Host.CreateActivity("PickTool");
			activity["Slot"] = slot;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Position is an Int32?.
		/// </summary>
		public object GLSOperateLinexInjectorHead(IModuleReference target, Int32? position)
		{
			var activity = Host.CreateActivity("GLSOperateLinexInjectorHead");
			activity["Target"] = target;
			activity["Position"] = position;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Execute calls this only when a tool was supplied. The parameter defaults to null for
		/// other callers.
		/// </summary>
		public object ChangeTool(IModuleReference tool = null)
		{
			var activity = Host.CreateActivity("ChangeTool");
			activity["Tool"] = tool;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Index and UseLLD are optional; the target and the volume are required.
		/// </summary>
		public object AspirateTipWithLiquidClass(IModuleReference target, Quantity volume, Int32? index = null, Boolean? useLLD = null)
		{
			var activity = Host.CreateActivity("AspirateTipWithLiquidClass");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Volume"] = volume;
			activity["UseLLD"] = useLLD;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Three optional keys.
		/// </summary>
		public object EmptyTip(Quantity flowRate = null, Quantity dispenseDelay = null, Boolean? moveToWaste = null)
		{
			var activity = Host.CreateActivity("EmptyTip");
			activity["FlowRate"] = flowRate;
			activity["DispenseDelay"] = dispenseDelay;
			activity["MoveToWaste"] = moveToWaste;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same parameters as AspirateTipWithLiquidClass.
		/// </summary>
		public object DispenseTipWithLiquidClass(IModuleReference target, Quantity volume, Int32? index = null, Boolean? useLLD = null)
		{
			var activity = Host.CreateActivity("DispenseTipWithLiquidClass");
			activity["Target"] = target;
			activity["Index"] = index;
			activity["Volume"] = volume;
			activity["UseLLD"] = useLLD;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Signal key.
		/// </summary>
		public object GetAnalogSignalADCValue(IModuleReference signal)
		{
			var activity = Host.CreateActivity("GetAnalogSignalADCValue");
			activity["Signal"] = signal;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Counterpart of PickNeedleGuideAdapter, with the same keys.
		/// </summary>
		public object ReleaseNeedleGuideAdapter(IModuleReference adapterStation, Boolean? checkAdapterMounted = null)
		{
			var activity = Host.CreateActivity("ReleaseNeedleGuideAdapter");
			activity["AdapterStation"] = adapterStation;
			activity["CheckAdapterMounted"] = checkAdapterMounted;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Stirrer key.
		/// </summary>
		public object PauseStirrer(IModuleReference stirrer)
		{
			var activity = Host.CreateActivity("PauseStirrer");
			activity["Stirrer"] = stirrer;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Twelve keys. Only the wash source is required.
		/// </summary>
		public object CleanSyringe(IModuleReference washSource, Int32? washIndex = null, Quantity washPenetrationDepth = null, Quantity aspirateFlowRate = null, Quantity pullupDelay = null, IModuleReference wasteTarget = null, Int32? wasteIndex = null, Quantity wastePenetrationDepth = null, Quantity dispenseFlowRate = null, Quantity washVolume = null, Quantity washAirGapVolume = null, Int32? cycles = null)
		{
			var activity = Host.CreateActivity("CleanSyringe");
			activity["WashSource"] = washSource;
			activity["WashIndex"] = washIndex;
			activity["WashPenetrationDepth"] = washPenetrationDepth;
			activity["AspirateFlowRate"] = aspirateFlowRate;
			activity["PullupDelay"] = pullupDelay;
			activity["WasteTarget"] = wasteTarget;
			activity["WasteIndex"] = wasteIndex;
			activity["WastePenetrationDepth"] = wastePenetrationDepth;
			activity["DispenseFlowRate"] = dispenseFlowRate;
			activity["WashVolume"] = washVolume;
			activity["WashAirGapVolume"] = washAirGapVolume;
			activity["Cycles"] = cycles;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Four optional keys.
		/// </summary>
		public object GenericGripperReleaseObject(Quantity retractDistanceBefore = null, Quantity retractDistanceAfter = null, Quantity relReleaseDistance = null, Int32? releaseDirection = null)
		{
			var activity = Host.CreateActivity("GenericGripperReleaseObject");
			activity["RetractDistanceBefore"] = retractDistanceBefore;
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			activity["RelReleaseDistance"] = relReleaseDistance;
			activity["ReleaseDirection"] = releaseDirection;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same parameters as MoveStepperRelative, under a different activity name.
		/// </summary>
		public object MoveStepperAbsolute(IModuleReference target, Double? position, Double? velocity = null, Double? acceleration = null, Boolean? waitForTerm = null)
		{
			var activity = Host.CreateActivity("MoveStepperAbsolute");
			activity["Target"] = target;
			activity["Position"] = position;
			activity["Velocity"] = velocity;
			activity["Acceleration"] = acceleration;
			activity["WaitForTerm"] = waitForTerm;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// All nine parameters are optional.
		/// </summary>
		public object SetValveDriveSchedule(IModuleReference target1 = null, Quantity position1 = null, Quantity velocity1 = null, IModuleReference target2 = null, Quantity position2 = null, Quantity velocity2 = null, IModuleReference signal1 = null, IModuleReference signal2 = null, Quantity waitTime = null)
		{
			var activity = Host.CreateActivity("SetValveDriveSchedule");
			activity["Target1"] = target1;
			activity["Position1"] = position1;
			activity["Velocity1"] = velocity1;
			activity["Target2"] = target2;
			activity["Position2"] = position2;
			activity["Velocity2"] = velocity2;
			activity["Signal1"] = signal1;
			activity["Signal2"] = signal2;
			activity["WaitTime"] = waitTime;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Mirrors SetAgitator, without the Timer key.
		/// </summary>
		public object SetStirrer(IModuleReference stirrer, Quantity speed = null, Boolean? state = null, Quantity onTime = null, Quantity offTime = null)
		{
			var activity = Host.CreateActivity("SetStirrer");
			activity["Stirrer"] = stirrer;
			activity["Speed"] = speed;
			activity["State"] = state;
			activity["OnTime"] = onTime;
			activity["OffTime"] = offTime;
			return Host.ExecuteActivity(activity);
		}		

		/// <summary>
		/// conditioningTime comes before target in the signature, the reverse of most methods here.
		/// </summary>
		public object PulsedSpmeConditioning(Quantity conditioningTime, IModuleReference target, Quantity pulseDuration = null, Quantity pauseDuration = null, Quantity penetrationSpeed = null, Quantity fiberPenetrationDepth = null)
		{
			var activity = Host.CreateActivity("PulsedSpmeConditioning");
			activity["ConditioningTime"] = conditioningTime;
			activity["PulseDuration"] = pulseDuration;
			activity["PauseDuration"] = pauseDuration;
			activity["Target"] = target;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["FiberPenetrationDepth"] = fiberPenetrationDepth;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The Source and the VortexMixer are required.
		/// </summary>
		public object VortexVial(IModuleReference source, IModuleReference vortexMixer, Quantity vortexMixerSpeed = null, Quantity time = null, Boolean? leaveDrawerOpen = null)
		{
			var activity = Host.CreateActivity("VortexVial");
			activity["Source"] = source;
			activity["VortexMixerSpeed"] = vortexMixerSpeed;
			activity["VortexMixer"] = vortexMixer;
			activity["Time"] = time;
			activity["LeaveDrawerOpen"] = leaveDrawerOpen;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The volume is required; the other three are optional.
		/// </summary>
		public object AspirateTip(Quantity volume, Quantity flowRate = null, Quantity pullupDelay = null, Boolean? trackLiquidLevel = null)
		{
			var activity = Host.CreateActivity("AspirateTip");
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["PullupDelay"] = pullupDelay;
			activity["TrackLiquidLevel"] = trackLiquidLevel;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The two Quantities are optional.
		/// </summary>
		public object StartSpmeDesorb(IModuleReference target, Quantity penetrationSpeed = null, Quantity fiberPenetrationDepth = null)
		{
			var activity = Host.CreateActivity("StartSpmeDesorb");
			activity["Target"] = target;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["FiberPenetrationDepth"] = fiberPenetrationDepth;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Five keys. Only the dilutor is required.
		/// </summary>
		public object PrimeDilutor(IModuleReference dilutor, IModuleReference wastePosition = null, Int32? solventPort = null, Quantity volume = null, Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("PrimeDilutor");
			activity["Dilutor"] = dilutor;
			activity["WastePosition"] = wastePosition;
			activity["SolventPort"] = solventPort;
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Thirteen keys. Only the injector is required.
		/// </summary>
		public object InjectSampleGC(IModuleReference injector, IModuleReference injectedSignal = null, Quantity penetrationDepth = null, Quantity penetrationSpeed = null, Quantity volume = null, Quantity flowRate = null, Quantity preDelay = null, Quantity postDelay = null, Quantity waitTime = null, Quantity timerTolerance = null, Int32? timer = null, Int32? waitTimer = null, Int32? injectedSignalMode = null)
		{
			var activity = Host.CreateActivity("InjectSampleGC");
			activity["Injector"] = injector;
			activity["InjectedSignal"] = injectedSignal;
			activity["PenetrationDepth"] = penetrationDepth;
			activity["PenetrationSpeed"] = penetrationSpeed;
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["PreDelay"] = preDelay;
			activity["PostDelay"] = postDelay;
			activity["WaitTime"] = waitTime;
			activity["TimerTolerance"] = timerTolerance;
			activity["Timer"] = timer;
			activity["WaitTimer"] = waitTimer;
			activity["InjectedSignalMode"] = injectedSignalMode;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Seven keys, with two signal references.
		/// </summary>
		public object InjectSampleLC(IModuleReference target, IModuleReference injectedSignal1 = null, IModuleReference injectedSignal2 = null, Quantity volume = null, Quantity flowRate = null, Quantity preDelay = null, Quantity postDelay = null)
		{
			var activity = Host.CreateActivity("InjectSampleLC");
			activity["Target"] = target;
			activity["InjectedSignal1"] = injectedSignal1;
			activity["InjectedSignal2"] = injectedSignal2;
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["PreDelay"] = preDelay;
			activity["PostDelay"] = postDelay;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Velocity is a Double?.
		/// </summary>
		public object HomeStepper(IModuleReference target, Int32? direction = null, Double? velocity = null)
		{
			var activity = Host.CreateActivity("HomeStepper");
			activity["Target"] = target;
			activity["Direction"] = direction;
			activity["Velocity"] = velocity;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// RetractDistanceAfter is optional.
		/// </summary>
		public object GLSReleaseObject(Quantity retractDistanceAfter = null)
		{
			var activity = Host.CreateActivity("GLSReleaseObject");
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless activity.
		/// </summary>
		public object GrabObject()
		{
			var activity = Host.CreateActivity("GrabObject");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object CalibrateDeCapper(IModuleReference target)
		{
			var activity = Host.CreateActivity("CalibrateDeCapper");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// RelDistance is required.
		/// </summary>
		public object GenericGripperMoveAdapterRelative(Quantity relDistance)
		{
			var activity = Host.CreateActivity("GenericGripperMoveAdapterRelative");
			activity["RelDistance"] = relDistance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless gripper activity.
		/// </summary>
		public object GripperReset()
		{
			var activity = Host.CreateActivity("GripperReset");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The dilutor and the volume are required; the five others are optional.
		/// </summary>
		public object DeliverLiquidDilutor(IModuleReference dilutor, Quantity volume, Quantity aspirateFlowRate = null, Quantity aspiratePullupDelay = null, Quantity dispenseFlowRate = null, Int32? solventPort = null, Int32? deliveryPort = null)
		{
			var activity = Host.CreateActivity("DeliverLiquidDilutor");
			activity["Dilutor"] = dilutor;
			activity["Volume"] = volume;
			activity["AspirateFlowRate"] = aspirateFlowRate;
			activity["AspiratePullupDelay"] = aspiratePullupDelay;
			activity["DispenseFlowRate"] = dispenseFlowRate;
			activity["SolventPort"] = solventPort;
			activity["DeliveryPort"] = deliveryPort;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The signal and the time are required.
		/// </summary>
		public object SetScheduledSignal(IModuleReference signal, Quantity time)
		{
			var activity = Host.CreateActivity("SetScheduledSignal");
			activity["Signal"] = signal;
			activity["Time"] = time;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Counterpart of GLSDecapLiner, with the same keys.
		/// </summary>
		public object GLSCapLiner(IModuleReference source, IModuleReference cdcs = null)
		{
			var activity = Host.CreateActivity("GLSCapLiner");
			activity["Source"] = source;
			activity["Cdcs"] = cdcs;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The volume is required.
		/// </summary>
		public object AirgapTip(Quantity volume, Quantity flowRate = null)
		{
			var activity = Host.CreateActivity("AirgapTip");
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			return Host.ExecuteActivity(activity);
		}
		
		/// <summary>
		/// Parameterless activity.
		/// </summary>
		public object ParkToolAdapter()
		{
			var activity = Host.CreateActivity("ParkToolAdapter");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Seven optional keys.
		/// </summary>
		public object GenericGripperGrabObject(Quantity grabDistance = null, Quantity grabSpeed = null, Quantity retractDistanceBefore = null, Quantity retractDistanceAfter = null, Quantity absAdapterDistance = null, Quantity gripForce = null, Int32? gripDirection = null)
		{
			var activity = Host.CreateActivity("GenericGripperGrabObject");
			activity["GrabDistance"] = grabDistance;
			activity["GrabSpeed"] = grabSpeed;
			activity["RetractDistanceBefore"] = retractDistanceBefore;
			activity["RetractDistanceAfter"] = retractDistanceAfter;
			activity["AbsAdapterDistance"] = absAdapterDistance;
			activity["GripForce"] = gripForce;
			activity["GripDirection"] = gripDirection;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Three optional keys.
		/// </summary>
		public object ReturnTip(Quantity dropForce = null, Quantity stripForce = null, Boolean? emptyTipInWaste = null)
		{
			var activity = Host.CreateActivity("ReturnTip");
			activity["DropForce"] = dropForce;
			activity["StripForce"] = stripForce;
			activity["EmptyTipInWaste"] = emptyTipInWaste;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Both keys are optional.
		/// </summary>
		public object GenericGripperGrip(Quantity gripForce = null, Int32? gripDirection = null)
		{
			var activity = Host.CreateActivity("GenericGripperGrip");
			activity["GripForce"] = gripForce;
			activity["GripDirection"] = gripDirection;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Operation is required.
		/// </summary>
		public object OperateDeCapperBracket(IModuleReference target, Int32? operation)
		{
			var activity = Host.CreateActivity("OperateDeCapperBracket");
			activity["Target"] = target;
			activity["Operation"] = operation;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// All four keys are optional.
		/// </summary>
		public object ParkTool(IModuleReference slot = null, Boolean? safe = null, Boolean? shutdown = null, Boolean? releaseNdlGuideAdapter = null)
		{
			var activity = Host.CreateActivity("ParkTool");
			activity["Slot"] = slot;
			activity["Safe"] = safe;
			activity["Shutdown"] = shutdown;
			activity["ReleaseNdlGuideAdapter"] = releaseNdlGuideAdapter;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// StripForce is optional.
		/// </summary>
		public object DisposeTip(Quantity stripForce = null)
		{
			var activity = Host.CreateActivity("DisposeTip");
			activity["StripForce"] = stripForce;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Returns the adapter distance as the untyped activity result.
		/// </summary>
		public object GenericGripperGetAdapterDistance()
		{
			var activity = Host.CreateActivity("GenericGripperGetAdapterDistance");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Speed and State are optional.
		/// </summary>
		public object SetVortexMixer(IModuleReference vortexMixer, Quantity speed = null, Boolean? state = null)
		{
			var activity = Host.CreateActivity("SetVortexMixer");
			activity["Speed"] = speed;
			activity["VortexMixer"] = vortexMixer;
			activity["State"] = state;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Mirrors AspirateTip, with DispenseDelay in place of PullupDelay.
		/// </summary>
		public object DispenseTip(Quantity volume, Quantity flowRate = null, Quantity dispenseDelay = null, Boolean? trackLiquidLevel = null)
		{
			var activity = Host.CreateActivity("DispenseTip");
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["DispenseDelay"] = dispenseDelay;
			activity["TrackLiquidLevel"] = trackLiquidLevel;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// ReleaseTime is optional.
		/// </summary>
		public object ReleasePressure(IModuleReference target, Quantity releaseTime = null)
		{
			var activity = Host.CreateActivity("ReleasePressure");
			activity["Target"] = target;
			activity["ReleaseTime"] = releaseTime;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object StartBubbleDetector(IModuleReference target)
		{
			var activity = Host.CreateActivity("StartBubbleDetector");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Cycles is optional.
		/// </summary>
		public object RinseWashLiner(IModuleReference target, Int32? cycles = null)
		{
			var activity = Host.CreateActivity("RinseWashLiner");
			activity["Target"] = target;
			activity["Cycles"] = cycles;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object LeaveDeCapper(IModuleReference target)
		{
			var activity = Host.CreateActivity("LeaveDeCapper");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// AbsDistance is required.
		/// </summary>
		public object GenericGripperMoveAdapterAbsolute(Quantity absDistance)
		{
			var activity = Host.CreateActivity("GenericGripperMoveAdapterAbsolute");
			activity["AbsDistance"] = absDistance;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Same Stirrer key as PauseStirrer.
		/// </summary>
		public object ResumeStirrer(IModuleReference stirrer)
		{
			var activity = Host.CreateActivity("ResumeStirrer");
			activity["Stirrer"] = stirrer;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Offset is a EuclideanVector.
		/// </summary>
		public object SetContactState(IModuleReference target, Boolean? state = null, EuclideanVector offset = null)
		{
			var activity = Host.CreateActivity("SetContactState");
			activity["Target"] = target;
			activity["State"] = state;
			activity["Offset"] = offset;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object GetCentrifugeRotorTemperature(IModuleReference target)
		{
			var activity = Host.CreateActivity("GetCentrifugeRotorTemperature");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Parameterless activity.
		/// </summary>
		public object ReleaseObject()
		{
			var activity = Host.CreateActivity("ReleaseObject");
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Counterpart of UnscrewCap, with the height check keys.
		/// </summary>
		public object ScrewCap(IModuleReference target, Boolean? heightCheck = null, Quantity heightCheckMaxDeviation = null)
		{
			var activity = Host.CreateActivity("ScrewCap");
			activity["Target"] = target;
			activity["HeightCheck"] = heightCheck;
			activity["HeightCheckMaxDeviation"] = heightCheckMaxDeviation;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// WaitForTerm is optional.
		/// </summary>
		public object StopStepper(IModuleReference target, Boolean? waitForTerm = null)
		{
			var activity = Host.CreateActivity("StopStepper");
			activity["Target"] = target;
			activity["WaitForTerm"] = waitForTerm;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The dilutor and the volume are required.
		/// </summary>
		public object AspirateDilutor(IModuleReference dilutor, Quantity volume, Quantity flowRate = null, Quantity overfillRate = null, Quantity pullupDelay = null)
		{
			var activity = Host.CreateActivity("AspirateDilutor");
			activity["Dilutor"] = dilutor;
			activity["Volume"] = volume;
			activity["FlowRate"] = flowRate;
			activity["OverfillRate"] = overfillRate;
			activity["PullupDelay"] = pullupDelay;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Stack key.
		/// </summary>
		public object CloseOpenDrawers(IModuleReference stack)
		{
			var activity = Host.CreateActivity("CloseOpenDrawers");
			activity["Stack"] = stack;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// The destination port is an Int32?.
		/// </summary>
		public object MoveSelectorValve(IModuleReference target, Int32? destinationPort)
		{
			var activity = Host.CreateActivity("MoveSelectorValve");
			activity["Target"] = target;
			activity["DestinationPort"] = destinationPort;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Signal key.
		/// </summary>
		public object GetSignalState(IModuleReference signal)
		{
			var activity = Host.CreateActivity("GetSignalState");
			activity["Signal"] = signal;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Writes only the Target key.
		/// </summary>
		public object ParkDeCapper(IModuleReference target)
		{
			var activity = Host.CreateActivity("ParkDeCapper");
			activity["Target"] = target;
			return Host.ExecuteActivity(activity);
		}

		/// <summary>
		/// Position is a Double?, like the other stepper methods, not a Quantity.
		/// </summary>
		public object SetStepperPosition(IModuleReference target, Double? position)
		{
			var activity = Host.CreateActivity("SetStepperPosition");
			activity["Target"] = target;
			activity["Position"] = position;
			return Host.ExecuteActivity(activity);
		}
    }
}
