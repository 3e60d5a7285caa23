/*
 * Runs the "PTWaitForPurgeReady" scripting activity for the Purge and Trap module named in Target
 * and returns when ExecuteActivity returns. Execute depends on the host that SetDevice creates
 * from the device, so SetDevice must be called first.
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
    public class PTWaitForPurgeReady : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTWaitForPurgeReady()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTWaitForPurgeReady Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTWaitForPurgeReady");
            // The activity is given the module object that toModule derives from Target.
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // If the script lists errors, their messages are written one per line into an
                // ArgumentException; otherwise the caught exception is rethrown unchanged.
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

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        #endregion Task inputs

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            // A null device throws MissingFieldException; the as-cast below yields null for any
            // device that is not IPAL3Services.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        /// <summary>
        /// Neither hook performs checks, so the task reaches Execute without validation.
        /// </summary>
        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
