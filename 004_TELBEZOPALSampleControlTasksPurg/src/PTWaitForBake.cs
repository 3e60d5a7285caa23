/*
 * Waits on a Purge and Trap module by running the "PTWaitForBake" scripting activity for the
 * module named in Target. The call returns only when ExecuteActivity returns. SetDevice must run
 * before Execute, because it is the only place the scripting host is created.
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
    public class PTWaitForBake : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTWaitForBake()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTWaitForBake Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTWaitForBake");
            // toModule maps the Target name to the module object under the "target" key.
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // Script error messages are collected one per line into an ArgumentException; with
                // no recorded errors, the original ScriptException is rethrown.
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
            // A null device is refused with MissingFieldException.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
