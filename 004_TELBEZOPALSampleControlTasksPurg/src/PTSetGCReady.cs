/*
 * Runs the "PTSetGCReady" script activity, with the module named by Target as its only input.
 * SetDevice must be called before Execute. It casts the device to IPAL3Services and builds the
 * scripting host kept in _host, which Execute uses to create the activity, set "target" and run
 * it. A script failure whose trace has entries becomes an ArgumentException listing each message
 * on its own line, and any other ScriptException is rethrown unchanged.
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
    public class PTSetGCReady : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTSetGCReady()
        {
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTSetGCReady Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTSetGCReady");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);

            // Only ScriptException is caught; other exceptions from the activity reach the caller
            // as they are.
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
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            // A device lacking IPAL3Services is not refused; the cast leaves mServices null.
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
