/*
 * Runs the "PTWaitForDesorbReady" scripting activity on the Purge and Trap module chosen in Target
 * and returns once ExecuteActivity returns. The scripting host exists only after SetDevice, so
 * SetDevice must precede Execute.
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
    public class PTWaitForDesorbReady : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTWaitForDesorbReady()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTWaitForDesorbReady Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTWaitForDesorbReady");
            // toModule turns the selected module name into the object the activity receives as
            // "target".
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // Error messages from the trace are merged, one per line, into a single
                // ArgumentException; an empty trace leads to a plain rethrow of the original
                // exception.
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
            // A null device fails early with MissingFieldException.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
