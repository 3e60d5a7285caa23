/*
 * Runs the "PTGCTime" script activity on the module named by Target, as a "Purge and Trap" task.
 * SetDevice must be called before Execute. It builds the scripting host from the device's
 * IPAL3Services view and stores it in _host, which Execute uses to create and run the activity.
 * Target is the only input. A script error with trace entries reaches the caller as an
 * ArgumentException whose message holds one line per entry.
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
    public class PTGCTime : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTGCTime()
        {
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTGCTime Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTGCTime");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // A ScriptException with no trace entries is rethrown with "throw;", so callers
                // see the original type and stack.
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    // The caller gets only the joined messages; the ScriptException is not kept as
                    // InnerException.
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
            // The "as" cast gives null for a device without IPAL3Services, and that null is passed
            // on to the factory.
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
