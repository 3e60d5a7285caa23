/*
 * Runs the "PTOFlowState" script activity, with the module named by Target as its only input.
 * SetDevice must run first, because it turns the device into its IPAL3Services view and builds the
 * scripting host that Execute uses. Execute creates the activity, sets its "target" input and runs
 * it. If the script fails with trace entries, the caller gets an ArgumentException whose message
 * has one line per entry; an empty trace rethrows the original exception.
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
    public class PTOFlowState : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTOFlowState()
        {
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTOFlowState Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTOFlowState");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);

            // Only ScriptException is caught; any other exception from the activity passes
            // straight to the caller.
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    // The ScriptException is not attached as the inner exception.
                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }
        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            // Only a null device is refused here, with a MissingFieldException named
            // "Autosampler".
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
