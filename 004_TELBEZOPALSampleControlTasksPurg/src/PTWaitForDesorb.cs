/*
 * Runs the "PTWaitForDesorb" scripting activity on the Purge and Trap module named in Target,
 * returning when ExecuteActivity returns. SetDevice has to come first, since Execute relies on the
 * host it builds from the device services.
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
    public class PTWaitForDesorb : ITaskForDevice
    {
        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        public PTWaitForDesorb()
        {
        }

        string ITask.GetTaskAction()
        {
            return "Running PTWaitForDesorb Task.";
        }


        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTWaitForDesorb");
            // The Target string is converted by toModule and passed as the activity's only input.
            activity["target"] = _host.toModule((Target));
            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (ScriptException ex)
            {
                // Every error message in the trace goes on its own line of an ArgumentException;
                // if the trace is empty, the caught exception is rethrown with its stack.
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
            // A null device throws MissingFieldException instead of reaching the host factory.
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        void ITask.PreValidate() { }

        void ITask.PostValidate() { }
    }
}
