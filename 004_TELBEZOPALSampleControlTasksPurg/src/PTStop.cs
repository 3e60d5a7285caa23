/*
 * Stops a Purge and Trap module by running the "PTStop" scripting activity on the module named in
 * Target. SetDevice turns the device into a scripting host, and Execute uses that host to create
 * and run the activity. This is why SetDevice has to be called first.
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
    public class PTStop : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTStop()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTStop Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTStop");
            // Target is converted by toModule into the module object stored under "target".
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // A non-empty error trace is flattened into one ArgumentException with one message
                // per line; an empty trace rethrows the caught exception as it is.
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
            // A null device throws MissingFieldException and leaves the host unset.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
