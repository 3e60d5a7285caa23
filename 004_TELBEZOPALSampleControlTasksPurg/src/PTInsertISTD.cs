/*
 * Runs the "PTInsertISTD" script activity with the module named by Target, a reservoir number and
 * a loading time as inputs. The constructor sets the defaults to reservoir 1 and 10 s, and callers
 * may overwrite them before Execute. SetDevice has to come first, because it creates the scripting
 * host that Execute uses. A script error with trace entries becomes an ArgumentException that
 * lists each message on its own line.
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
    public class PTInsertISTD : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTInsertISTD()
        {
            // Defaults are set here and not in the property declarations, so a fresh task sends
            // reservoir 1 and 10 s unless a caller changes them.
            this.ReservoirNo = 1;
            this.LoadingTime = new Quantity(10, "s");
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTInsertISTD Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTInsertISTD");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // PreValidate is empty, so any int, including 0 or a negative number, reaches the
             // activity unchecked.
             activity["reservoirNo"] = this.ReservoirNo;
             activity["loadingTime"] = this.LoadingTime;

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                // If the trace is empty, the original ScriptException is rethrown with its stack.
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

        public int ReservoirNo { get; set; }

        [DefaultUnit("s")]
        public Quantity LoadingTime { get; set; }
        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            // The device is not stored; only the host built from its IPAL3Services cast is kept
            // for Execute.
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
