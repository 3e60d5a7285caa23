/*
 * Sends a reset to a Purge and Trap module by running the "PTReset" scripting activity. SetDevice
 * builds the scripting host from the device. Execute then creates the activity, fills its "target"
 * entry from Target and runs it, so SetDevice has to run first.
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
    public class PTReset : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTReset()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTReset Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTReset");
            // toModule converts the Target string into the module object that is stored under the
            // "target" key.
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // Script errors become one ArgumentException whose message holds each error
                // message on its own line; when the trace is empty, the original exception is
                // rethrown unchanged.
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
            // A null device fails here with MissingFieldException, before any host is built.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
