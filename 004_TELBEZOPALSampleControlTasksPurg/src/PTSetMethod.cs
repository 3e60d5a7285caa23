/*
 * Sends a full Purge and Trap method to one module by running the "PTSetMethod" scripting
 * activity. The constructor gives every input a default, and callers may overwrite the public
 * properties. Execute copies each input into the activity under a camel-case key before running
 * it. SetDevice must be called before Execute, since it is the only place that creates the
 * scripting host. Script errors come back as one ArgumentException that lists every error message.
 */
using System;
using System.Linq;
using System.Text;
using JaldaVo.Chronos.Plugin;
using CScripting;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.PALSampleControl.TaskSDK;
using Telbezo.PalSharp;
using PAL3Driver;

namespace TELBEZO.PALSampleControl.Tasks.PurgeAndTrap
{
    [NamedTaskCategory("Purge and Trap", 0)]
    public class PTSetMethod : ITaskForDevice
    {
        /// <summary>
        /// Created in SetDevice from the device services; Execute uses it both to build and to run
        /// the activity.
        /// </summary>
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        /// <summary>
        /// Defaults are set here so that a new task carries a complete method. Each unit string
        /// matches the DefaultUnit attribute on its property; for example, DryPurgeTime starts as 2
        /// with "min".
        /// </summary>
        public PTSetMethod()
        {
            PurgeReadyTemperature = new Quantity(35, "°C");
            PurgeReadyFlow = new Quantity(10, "mL/min");
            DryPurgeTemperature = new Quantity(35, "°C");
            DryPurgeTime = new Quantity(2, "min");
            DryPurgeFlow = new Quantity(200, "mL/min");
            DesorbPreheatTemperature = new Quantity(245, "°C");
            // Desorb preheat and vessel prepurge both default to a flow of 0 mL/min, unlike the
            // other flow inputs.
            DesorbPreheatFlow = new Quantity(0, "mL/min");
            DesorbTemperature = new Quantity(250, "°C");
            DesorbTime = new Quantity(2, "min");
            DesorbFlow = new Quantity(250, "mL/min");
            TrapBakeTemperature = new Quantity(260, "°C");
            TrapBakeTime = new Quantity(10, "min");
            TrapBakeFlow = new Quantity(400, "mL/min");
            VesselPrepurgeTemperature = new Quantity(28, "°C");
            VesselPrepurgeTime = new Quantity(0.5, "min");
            VesselPrepurgeFlow = new Quantity(0, "mL/min");
            VesselPreheatTemperature = new Quantity(40, "°C");
            VesselPreheatTime = new Quantity(3, "min");
            VesselPurgeTemperature = new Quantity(40, "°C");
            VesselPurgeTime = new Quantity(11, "min");
            VesselPurgeFlow = new Quantity(40, "mL/min");
            ValveOvenTemperature = new Quantity(130, "°C");
            GcTemperature = new Quantity(130, "°C");
            WetTrapReadyTemperature = new Quantity(50, "°C");
            WetTrapBakeTemperature = new Quantity(260, "°C");
            // Of the four switches, only AutomaticDrain starts on.
            FoamDetection = false;
            BackGasBypass = false;
            AutomaticDrain = true;
            AutomaticCycle = false;
        }

        string ITask.GetTaskAction()
        {
            return "Running PTSetMethod Task.";
        }


        void ITask.Execute()
        {
            // The activity gets one entry per input: "target" plus the 25 Quantity settings and 4
            // switches written below. Each key is spelled separately from its property, so
            // renaming a property leaves the key unchanged.
            IActivity activity = _host.CreateActivity("PTSetMethod");
            activity["target"] = _host.toModule((Target));
            // Quantity objects are stored as they are, with number and unit together; this method
            // does no unit conversion.
            activity["purgeReadyTemperature"] = PurgeReadyTemperature;
            activity["purgeReadyFlow"] = PurgeReadyFlow;
            activity["dryPurgeTemperature"] = DryPurgeTemperature;
            activity["dryPurgeTime"] = DryPurgeTime;
            activity["dryPurgeFlow"] = DryPurgeFlow;
            activity["desorbPreheatTemperature"] = DesorbPreheatTemperature;
            activity["desorbPreheatFlow"] = DesorbPreheatFlow;
            activity["desorbTemperature"] = DesorbTemperature;
            activity["desorbTime"] = DesorbTime;
            activity["desorbFlow"] = DesorbFlow;
            activity["trapBakeTemperature"] = TrapBakeTemperature;
            activity["trapBakeTime"] = TrapBakeTime;
            activity["trapBakeFlow"] = TrapBakeFlow;
            activity["vesselPrepurgeTemperature"] = VesselPrepurgeTemperature;
            activity["vesselPrepurgeTime"] = VesselPrepurgeTime;
            activity["vesselPrepurgeFlow"] = VesselPrepurgeFlow;
            activity["vesselPreheatTemperature"] = VesselPreheatTemperature;
            activity["vesselPreheatTime"] = VesselPreheatTime;
            activity["vesselPurgeTemperature"] = VesselPurgeTemperature;
            activity["vesselPurgeTime"] = VesselPurgeTime;
            activity["vesselPurgeFlow"] = VesselPurgeFlow;
            activity["valveOvenTemperature"] = ValveOvenTemperature;
            activity["gcTemperature"] = GcTemperature;
            activity["wetTrapReadyTemperature"] = WetTrapReadyTemperature;
            activity["wetTrapBakeTemperature"] = WetTrapBakeTemperature;
            // The four switches are plain bools and carry no unit attribute.
            activity["foamDetection"] = FoamDetection;
            activity["backGasBypass"] = BackGasBypass;
            activity["automaticDrain"] = AutomaticDrain;
            activity["automaticCycle"] = AutomaticCycle;
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // Errors from the script are joined one per line: two errors "X" and "Y" yield
                // "X", a newline, "Y" and a trailing newline. An empty trace rethrows the caught
                // exception with its original stack.
                if (ex.ErrorTrace.Any())
                {
                    StringBuilder errorStringBuilder = new StringBuilder();
                    foreach (ScriptError err in ex.ErrorTrace)
                    {
                        errorStringBuilder.AppendLine(err.Message);
                    }

                    throw new ArgumentException(errorStringBuilder.ToString());
                }
                else
                    throw;
            }
        }

        #region Task inputs

        /// <summary>
        /// The module name chosen here is turned into a module object by toModule inside Execute.
        /// </summary>
        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        /// <summary>
        /// Each DefaultUnit attribute names the unit for its Quantity, and the constructor defaults
        /// use the same unit. Vessel preheat has a temperature and a time but, unlike the other
        /// steps with a time, no flow input.
        /// </summary>
        [DefaultUnit("°C")]
        public Quantity PurgeReadyTemperature { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity PurgeReadyFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity DryPurgeTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity DryPurgeTime { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity DryPurgeFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity DesorbPreheatTemperature { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity DesorbPreheatFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity DesorbTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity DesorbTime { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity DesorbFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity TrapBakeTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity TrapBakeTime { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity TrapBakeFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity VesselPrepurgeTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity VesselPrepurgeTime { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity VesselPrepurgeFlow { get; set; }

        [DefaultUnit("°C")]
        public Quantity VesselPreheatTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity VesselPreheatTime { get; set; }

        [DefaultUnit("°C")]
        public Quantity VesselPurgeTemperature { get; set; }

        [DefaultUnit("min")]
        public Quantity VesselPurgeTime { get; set; }

        [DefaultUnit("mL/min")]
        public Quantity VesselPurgeFlow { get; set; }

        /// <summary>
        /// Valve oven and GC temperatures share the same 130 °C default.
        /// </summary>
        [DefaultUnit("°C")]
        public Quantity ValveOvenTemperature { get; set; }

        [DefaultUnit("°C")]
        public Quantity GcTemperature { get; set; }

        [DefaultUnit("°C")]
        public Quantity WetTrapReadyTemperature { get; set; }

        [DefaultUnit("°C")]
        public Quantity WetTrapBakeTemperature { get; set; }

        public bool FoamDetection { get; set; }

        public bool BackGasBypass { get; set; }

        public bool AutomaticDrain { get; set; }

        public bool AutomaticCycle { get; set; }

        #endregion Task inputs

        /// <summary>
        /// A null device throws MissingFieldException. Otherwise the device is cast with as, which
        /// yields null for a device that is not IPAL3Services, and that result is handed to the
        /// host factory.
        /// </summary>
        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        /// <summary>
        /// Neither validation hook checks the inputs, so any values set on the properties reach the
        /// activity unchanged.
        /// </summary>
        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
