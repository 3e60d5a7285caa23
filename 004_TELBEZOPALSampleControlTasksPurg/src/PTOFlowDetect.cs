/*
 * Runs the "PTOFlowDetect" script activity with the module named by Target and an IsEnabled flag
 * as inputs. The constructor sets IsEnabled to false. SetDevice has to come before Execute,
 * because it builds the scripting host stored in _host; without it, Execute fails with a
 * NullReferenceException. Property values are read at Execute time. A script error with a
 * non-empty trace becomes an ArgumentException that lists each trace message on its own line.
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
    public class PTOFlowDetect : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTOFlowDetect()
        {
            // This assignment sets the same value a bool property starts with, so a new task sends
            // false unless a caller sets the flag.
            this.IsEnabled = false;
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTOFlowDetect Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTOFlowDetect");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // The key is a fixed string, independent of the property name.
             activity["isEnabled"] = this.IsEnabled;

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // With no trace entries, the original ScriptException is rethrown with its stack.
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        public bool IsEnabled { get; set; }

        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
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
