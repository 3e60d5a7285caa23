/*
 * Runs the "PTGasISTD" script activity with two inputs: the module named by Target and the
 * IsISTDGasPortOpen flag. SetDevice creates the scripting host that Execute depends on, so it has
 * to run first; until then _host is null and Execute fails with a NullReferenceException. Property
 * values are read when Execute runs, so changes made after construction are what the activity
 * receives. A script error that has trace entries is rethrown as one ArgumentException with a line
 * per message.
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
    public class PTGasISTD : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTGasISTD()
        {
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTGasISTD Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTGasISTD");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // The key is a string literal, so renaming the property leaves the input name
             // unchanged.
             activity["isISTDGasPortOpen"] = this.IsISTDGasPortOpen;

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // If the trace is empty, the original ScriptException is rethrown unchanged.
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

        /// <summary>
        /// The constructor does not set this, so it starts as false.
        /// </summary>
        public bool IsISTDGasPortOpen { get; set; }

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
