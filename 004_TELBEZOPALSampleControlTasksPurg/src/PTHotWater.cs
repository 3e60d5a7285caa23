/*
 * Runs the "PTHotWater" script activity with three inputs: the module named by Target, a
 * temperature and an on/off flag. The constructor sets Temperature to 40 °C. IsEnabled starts
 * false, since nothing sets it. SetDevice must run before Execute, because it creates the
 * scripting host that Execute uses to create and run the activity. A script error with a non-empty
 * trace is turned into an ArgumentException built from the trace messages, one per line.
 */
using System;
using System.Linq;
using System.Text;
using Telbezo.PalSharp;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.PALSampleControl.TaskSDK;
using CScripting;
using JaldaVo.Chronos.Plugin;
using PAL3Driver;

namespace TELBEZO.PALSampleControl.Tasks.PurgeAndTrap
{
    [NamedTaskCategory("Purge and Trap")]
    public class PTHotWater : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTHotWater()
        {
            // Without this default the property would be null, and a null would be passed as the
            // "temperature" input.
            this.Temperature = new Quantity(40, "°C");
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTHotWater Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTHotWater");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // The Quantity object is handed over as it is, with its unit; this class does not
             // convert it or check its range.
             activity["temperature"] = this.Temperature;
             activity["isEnabled"] = this.IsEnabled;

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // A ScriptException with an empty trace is rethrown unchanged.
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        /// <summary>
        /// The attribute names the same unit as the constructor default.
        /// </summary>
        [DefaultUnit("°C")]
        public Quantity Temperature { get; set; }

        public bool IsEnabled { get; set; }
        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        #endregion

        #region ITask Members


        void ITask.PreValidate()
        {
        }

        void ITask.PostValidate()
        {
        }
        #endregion
    }
}
