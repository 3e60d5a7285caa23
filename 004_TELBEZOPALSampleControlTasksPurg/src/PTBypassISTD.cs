/*
 * Runs the "PTBypassISTD" script activity on one module as a "Purge and Trap" task. SetDevice
 * comes first and builds the scripting host kept in _host. Execute then creates the activity,
 * gives it Target as its only input and runs it. Execute needs SetDevice to have run, because
 * _host stays null until then. When a script fails with a non-empty error trace, the failure is
 * turned into an ArgumentException that lists each trace message on its own line.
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
    public class PTBypassISTD : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTBypassISTD()
        {
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTBypassISTD Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTBypassISTD");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // An empty trace gives no text to gather, so the ScriptException is rethrown as it
                // is, with its stack kept.
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    // Only the messages carry over; the ScriptException is not attached as the
                    // inner exception.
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
            // Only null is rejected here. A non-null device that does not implement IPAL3Services
            // still passes, and the "as" cast leaves mServices null.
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
